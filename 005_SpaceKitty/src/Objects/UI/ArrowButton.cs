/*
 * A 39x39 tile button showing a left or right arrow, whose Active property switches between the
 * normal and greyed arrow textures. The click handler is attached regardless of Active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;

namespace SpaceKitty.Objects.UI
{
    public class ArrowButton : TileButton
    {
        private bool _active;

        public ArrowButton(ContentManager content, ArrowButtonType type, ButtonOnClickOrTap onClick)
        {
            Size = new Vector2(39, 39);

            OnClickOrTap += onClick;

            // Any type other than Right gets the left arrow textures.
            if (type == ArrowButtonType.Right)
            {
                var tr = content.Load<Texture2D>("Sprites\\Buttons\\ArrowButton\\ArrowRight"+ SpaceKitty.ResourceSuff);
                var tri = content.Load<Texture2D>("Sprites\\Buttons\\ArrowButton\\InactiveArrowRight" + SpaceKitty.ResourceSuff);

                // Each strip uses its whole texture as a single frame.
                Animations.Add("Idle", new AnimationStrip(tr, tr.Width, tr.Height, "Idle"));
                Animations.Add("Inactive", new AnimationStrip(tri, tri.Width, tri.Height, "Inactive"));
            }
            else
            {
                var tr = content.Load<Texture2D>("Sprites\\Buttons\\ArrowButton\\ArrowLeft" + SpaceKitty.ResourceSuff);
                var tri = content.Load<Texture2D>("Sprites\\Buttons\\ArrowButton\\InactiveArrowLeft" + SpaceKitty.ResourceSuff);

                Animations.Add("Idle", new AnimationStrip(tr, tr.Width, tr.Height, "Idle"));
                Animations.Add("Inactive", new AnimationStrip(tri, tri.Width, tri.Height, "Inactive"));
            }

            // The hit area matches the full 39x39 size.
            InputRectangle = new Rectangle(0, 0, (int) Size.X, (int) Size.Y);
            Enabled = true;

            // Set through the property so the Idle strip starts playing.
            Active = true;
        }

        public bool Active
        {
            get { return _active; }
            set
            {
                // Every assignment restarts the matching strip, even when the value is unchanged.
                _active = value;

                PlayAnimation(_active ? "Idle" : "Inactive");
            }
        }
    }
}
