using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI.Button
{
    public class TextButton : SimpleButton
    {
        #region Fields

        /// <summary>
        /// The label is a child control, centred on the button in black with no margin.
        /// </summary>
        public UIText TextControl;
        public UIImage Underline;
        private readonly bool _isUnderline;
        #endregion

        #region Public Functions

        public TextButton(Texture2D texture, string text, ContentManager content, string fontName, ButtonOnClickOrTap onClick, bool isUnderline = false)
            : base(texture, onClick)
        {
            _isUnderline = isUnderline;
            TextControl = new UIText(content, fontName, text)
            {
                Align = Alignment.Center,
                Foreground = Color.Black,
                Margin = new Offset(0, 0, 0, 0)
            };

            // Add text control as a child.
            Childrens.Add(TextControl);
            // Hover multiplies the label scale and leaving divides it; each is applied only once
            // per hover so the scale does not drift.
            var labelScaled = false;
            OnOverMouseOrTapping += () => { if (labelScaled) return; labelScaled = true; TextControl.Scale = TextControl.Scale * ScaleFactor; };
            OnOutMouseOrTapping += () => { if (!labelScaled) return; labelScaled = false; TextControl.Scale = TextControl.Scale / ScaleFactor; };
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
