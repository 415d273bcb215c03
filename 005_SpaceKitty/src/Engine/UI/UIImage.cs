using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Engine.UI
{
    public class UIImage : UISpriteControl
    {
        #region Constants

        /// <summary>
        /// Const string used to hold a key to the default animation.
        /// </summary>
        public const string DefaultAnimation = "default";

        #endregion

        #region Public Functions

        /// <summary>
        /// Shows the whole texture as one frame and sizes the control to it, with no margin.
        /// </summary>
        public UIImage(Texture2D texture)
        {
            // Define Default Animation
            Animations.Add(DefaultAnimation, new AnimationStrip(texture, texture.Width, texture.Height,
                                                                DefaultAnimation));
            PlayAnimation(DefaultAnimation);

            // Size is taken from default animation.
            Size = new Vector2(texture.Width, texture.Height);
            Margin = new Offset(0, 0, 0, 0);

            Enabled = true;
        }

        #endregion
    }
}
