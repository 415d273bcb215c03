using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI.Effects;
using Microsoft.Xna.Framework.Input;

namespace SpaceKitty.Engine.UI.Button
{
    /// <summary>
    /// A button whose only animation is the whole texture as one frame; clicks go to the delegate
    /// passed in.
    /// </summary>
    public class SimpleButton : TileButton
    {
        public const string DefaultAnimation = "default";

        /// <summary>
        /// Size of the button. Setting it also resets the input rectangle.
        /// </summary>
        public override Vector2 Size
        {
            get { return _size; }
            set
            {
                _size = value;
                // The input rectangle is local to the layout location, so it starts at 0,0 and
                // takes the truncated size.
                InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
            }
        }

        private Vector2 _size = Vector2.Zero;

        #region Public Functions

        public SimpleButton(Texture2D texture, ButtonOnClickOrTap onClick)
        {
            OnClickOrTap += onClick;

            // Define Default Animation
            Animations.Add(DefaultAnimation, new AnimationStrip(texture, texture.Width, texture.Height, DefaultAnimation));
            // The animation must be registered before it is played, since PlayAnimation ignores
            // unknown names.
            PlayAnimation(DefaultAnimation);

            Enabled = true;
        }

        /// <summary>
        /// Change Texture of the button.
        /// </summary>
        public void ChangeTexture(Texture2D texture)
        {
            // Swaps the texture on the existing strip; frame size stays at the first texture's
            // dimensions.
            Animations[DefaultAnimation].Texture = texture;
        }
       
        /// <summary>
        /// Updates UITextButton object and all children objects.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        #endregion
    }
}
