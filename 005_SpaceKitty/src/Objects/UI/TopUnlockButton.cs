/*
 * Implements a text banner that slides down from off-screen to show and back up to hide, with a
 * background image following 140 units above it. Show and Hide only flip IsShow; Update moves the
 * margin toward ShowY or HideY at ShowSpeed units per second, keeping RightOffset as the right
 * margin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;

namespace SpaceKitty.Objects.UI
{
    public class TopUnlockButton : TextButton
    {
        static public readonly Vector2 OriginalSize = new Vector2(550, 75);
        readonly UIText _statusText;
        public int RightOffset;
        public readonly int HideY = -200;
        public readonly int ShowY = -4;
        public float ShowSpeed = 800;
        public bool IsShow;
        private UIImage _background;

        /// <summary>
        /// The button's own tap action is empty.
        /// </summary>
        public TopUnlockButton(ContentManager content, string text) : base(content.Load<Texture2D>(@"Backgrounds\blank"), text, content, "SettingsScreenFont" + SpaceKitty.FontSuff,
            () => { }, false)
        {
            _background = new UIImage(content.Load<Texture2D>(@"Sprites\Buttons\TopUnlockButton"))
            {
                Align = Alignment.Top | Alignment.HorizontalCenter,
                Size = new Vector2(600, 246),
                Margin = new Offset(0, -300, 0, 0)                                               
            };
            Size = OriginalSize;
            TextControl.Foreground = Color.White;
            Margin = new Offset(0, HideY, 0, 0);
            Align = Alignment.Top | Alignment.HorizontalCenter;
            TextControl.Scale = new Vector2(.7f, .7f);
		    // A .ko font suffix gets a smaller text scale than the default 0.7.
		    if (SpaceKitty.FontSuff == ".ko")
		        TextControl.Scale = new Vector2(.6f, .6f);
            ScaleFactor = 1.05f;
            Enabled = true;
        }

        public void Show()
        {
            if (IsShow)
                return;
            IsShow = true;
        }

        public void Hide()
        {
            if (!IsShow)
                return;
            IsShow = false;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            var elapsed = (float)(gameTime.ElapsedGameTime.TotalSeconds);
            // The limit is checked before the step, so the margin can pass ShowY or HideY by up to
            // one frame's step. At 800 per second the 196-unit trip takes about 0.25 s.
            if (IsShow && Margin.Top < ShowY)
            {
                Margin = new Offset(0, Margin.Top + ShowSpeed*elapsed, RightOffset, 0);
                _background.Margin = new Offset(0, Margin.Top - 140, RightOffset, 0);
            }
            if (!IsShow && Margin.Top > HideY)
            {
                Margin = new Offset(0, Margin.Top - ShowSpeed*elapsed, RightOffset, 0);
                _background.Margin = new Offset(0, Margin.Top - 140, RightOffset, 0);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The background is drawn first so the button appears over it; until the first slide
            // its margin stays at the constructor's -300.
            _background.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }
    }
}
