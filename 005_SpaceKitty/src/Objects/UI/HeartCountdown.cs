/*
 * Shows how long until the next heart is restored, as a gray heart tile with a colored heart drawn
 * over it and a countdown label. Each Update reads the remaining seconds and label text from
 * ProgressManager. The colored heart's frame width, origin and size then grow in proportion to the
 * elapsed share of 420 seconds, so the heart fills as the countdown runs out. Hover events set a
 * flag that keeps that image 1.2 times larger. On the "LevelScreen" screen a tap opens the heart
 * store.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.UI
{
    public class HeartCountdown : TileButton
    {
        private readonly UIText _countdownLifeText;
        private readonly UIImage _countdownProgres;
        private bool _onOver;

        public HeartCountdown(
            ContentManager content,
            string screen)
        {
            Size = new Vector2(95, 95);
            Margin = new Offset(0, -3, 123, 0);
            Align = Alignment.Right | Alignment.Top;

            var texture = content.Load<Texture2D>("Sprites/BuyDialog/GrayHeart");
            Animations.Add("default", new Engine.Graphics.AnimationStrip(texture, texture.Width, texture.Height, "default"));
            PlayAnimation("default");

            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);

            // The tap handler is attached only when the screen name is exactly "LevelScreen"; on
            // other screens the tile still reacts to hover but a tap opens nothing.
            if (screen == "LevelScreen")
            {
                OnClickOrTap += ShowShop;
            }

            OnOverMouseOrTapping += CountOnOver;
            OnOutMouseOrTapping += CountOnOut;

            _countdownProgres = new UIImage(content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
            {
                Size = new Vector2(95, 95),
                Align = Alignment.Left | Alignment.Top
            };

            _countdownLifeText = new UIText(
                content,
                "DeskNumberFont",
                ProgressManager.Instance.RemaingNextRestoreHeartString,
                new Rectangle(0, 0, 64, 64),
                Alignment.Left)
            {
                Foreground = Color.White,
                Align = Alignment.Center,
                Size = new Vector2(95, 95),
                Scale = new Vector2(0.3f, 0.3f),
                Margin = new Offset(-14, -4, 0, 0)
            };

            Childrens.Add(_countdownProgres);
            Childrens.Add(_countdownLifeText);
        }

        private void ShowShop()
        {
            // While the achievement popup is showing, a tap does nothing, so the heart store never
            // opens on top of it.
            if (Screens.Popup.AchievementPopup.IsShow)
                return;

            Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new Screens.Popup.HeartStoreScreen());
        }

        public override void Update(GameTime gameTime)
        {
            _countdownLifeText.Text = ProgressManager.Instance.RemaingNextRestoreHeartString;

            // Elapsed share of 420 seconds: with 210 seconds remaining proc is 0.5, giving
            // FrameWidth 39 + 91 = 130, origin X 19 + 45.5 = 64.5 and width 14 + 34 = 48.
            var proc = (420 - ProgressManager.Instance.RemaingNextRestoreHeartSecond()) / 420f;
            _countdownProgres.Animations["default"].FrameWidth = 39 + (int)(proc * 182);
            _countdownProgres.Origin = new Vector2(19 + proc * 91, 127);
            _countdownProgres.Size = new Vector2(14 + 68 * proc, 95);

            // Size was just rebuilt from proc, so the hover enlargement has to be reapplied every
            // frame rather than relying on the one-time scaling in CountOnOver.
            if (_onOver)
            {
                _countdownProgres.Size *= 1.2f;
            }

            base.Update(gameTime);
        }

        private void CountOnOver()
        {
            _countdownProgres.Size *= 1.2f;
            _onOver = true;
        }

        private void CountOnOut()
        {
            _countdownProgres.Size /= 1.2f;
            _onOver = false;
        }
    }
}
