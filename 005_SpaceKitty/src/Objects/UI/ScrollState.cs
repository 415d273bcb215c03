/*
 * A row of page-indicator marks, one per item, with the focused mark drawn from the On texture.
 * Moving focus swaps the On image into the new slot and re-lays every mark by its list position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
    class ScrollState : UIControl
    {
        private int _focus;
        private Vector2 _markSize = new Vector2(30, 30);
        private float MarkOffset = 10;

        public ScrollState(ContentManager content, int count, int focus)
        {
            // Narrower screens use tighter 5-unit spacing instead of 10.
            if (Camera.IsNotWideScreen)
            {
                MarkOffset = 5;
            }
            _focus = focus;
            for (int i = 0; i < count; i++)
            {
                Childrens.Add(new UIImage(
                    focus == i?
                    content.Load<Texture2D>("Sprites/Scroll/ScrollMarkOn" + SpaceKitty.ResourceSuff)
                    : content.Load<Texture2D>("Sprites/Scroll/ScrollMarkOff" + SpaceKitty.ResourceSuff)) 
                    { 
                         Margin = new Offset((_markSize.X + MarkOffset) * i, 0, 0, 0),
                         Size = _markSize
                    });
            }
            // The width leaves off the trailing gap. For example, 3 marks at a 10 spacing give
            // 3*40 - 10 = 110.
            Size = new Vector2((_markSize.X + MarkOffset) * (count) - MarkOffset, _markSize.Y);
        }

        /// <summary>
        /// focus must be a valid mark index. Swapping moves the On image into the new slot and the
        /// Off image into the old one. The same index leaves the list unchanged.
        /// </summary>
        public void SetMark(int focus)
        {
            var swap = Childrens[focus];
            Childrens[focus] = Childrens[_focus];
            Childrens[_focus] = swap;
            for (int i = 0; i < Childrens.Count; i++)
            {
                Childrens[i].Margin = new Offset((_markSize.X + MarkOffset)*i, 0, 0, 0);
            }
            _focus = focus;
        }
    }
}
