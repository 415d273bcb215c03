/*
 * Grows a button by ScaleFactor while it is hovered or pressed and restores it afterwards. It
 * shifts the margin on each aligned side by half the growth, so the button grows around its centre
 * instead of toward one edge.
 */
using SpaceKitty.Engine.Audio;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Engine.UI.Button
    {
    public class TileButton : UIButton
        {
        /// <summary>
        /// These hold the size and margin from before the hover, so OnOut can restore them.
        /// </summary>
        Vector2 _sourceSize;
        Offset _sourceOffset;
        public float ScaleFactor = 1.2F;
        public Vector2 ExtraSourceSize = Vector2.Zero;
        public bool _onOver;
        public bool BlockTap;
        public TileButton ()
            {
            OnOverMouseOrTapping += OnOver;
            OnOutMouseOrTapping += OnOut;
            }

        public virtual void OnOver ()
            {
            // The guard keeps repeated hover events from compounding the scale.
            if (_onOver == true || BlockTap) { return; }
            _onOver = true;
            _sourceSize = Size;
            _sourceOffset = Margin;
            // Example: 100x50 at 1.2 becomes 120x60, so scaledSize is 20x10. With Right alignment,
            // Margin.Right drops by 10, so the button's left edge moves 10 left while it grows 20
            // wider.
            Size = Size * ScaleFactor;
            // The hit area is kept 1% larger than the scaled size.
            InputRectangle = new Rectangle(0, 0, (int)(Size.X * 1.01), (int)(Size.Y * 1.01));
            var scaledSize = Size - _sourceSize;
            if (Align.HasFlag(Alignment.Right) == true) { Margin = new Offset(Margin.Left, Margin.Top, Margin.Right - (scaledSize.X / 2F), Margin.Bottom); }
            if (Align.HasFlag(Alignment.Bottom) == true) { Margin = new Offset(Margin.Left, Margin.Top, Margin.Right, Margin.Bottom - (scaledSize.Y / 2F)); }
            if (Align.HasFlag(Alignment.Top) == true) { Margin = new Offset(Margin.Left, Margin.Top - (scaledSize.Y / 2F), Margin.Right, Margin.Bottom); }
            if (Align.HasFlag(Alignment.Left) == true) { Margin = new Offset(Margin.Left - (scaledSize.X / 2F), Margin.Top, Margin.Right, Margin.Bottom); }
            }
        
        public virtual void OnOut ()
            {
            if (_onOver == false) { return; }
            _onOver = false;
            Size = _sourceSize;
            if(ExtraSourceSize != Vector2.Zero)
                {
                // ExtraSourceSize, when non-zero, replaces the saved size on restore.
                Size = ExtraSourceSize;
                }
            Margin = _sourceOffset;
            InputRectangle = new Rectangle(0,0, (int)Size.X, (int)Size.Y);
            }
        }
    }
