/*
 * A buy button drawn as a package icon with two localized text lines over it and a background
 * image behind it. The text lines grow to ScaleFactor while hovered and return to 1 when the
 * pointer leaves. While ShakeAnimation is on, Update rocks the button: a 2.5 s pause, then three
 * 0.5 s wiggles, then the pause again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.UI
{
    public class BuyFullButton : SimpleButton
    {
        private UIText _packageText1, _packageText2;
        private UIImage _background;

        /// <summary>
        /// Starts negative so the first wiggle begins after 2.5 s; _count holds the wiggles done in
        /// the current burst.
        /// </summary>
        private float _time = -2.5f;
        private int _count;

        public BuyFullButton(ContentManager content, ButtonOnClickOrTap onClick)
            : base(content.Load<Texture2D>("Sprites/PackageObjects/Package" + SpaceKitty.ResourceSuff), onClick)
        {
            // German text gets an extra 20 on the right margin of both lines.
            int offset = SettingsManager.CurrentLanguage == "de" ? 20 : 0;

            // The two lines differ in the second margin value, -20 and 20, which separates them
            // around the centre.
            _packageText1 = new UIText(content, "AchievementFont" + SpaceKitty.FontSuff,
                LocalizationManager.Instance["BuyFullGame1"])
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = new Offset(8,-20,offset,0),
            };

            _packageText2 = new UIText(content,"AchievementFont" + SpaceKitty.FontSuff,
                LocalizationManager.Instance["BuyFullGame2"])
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = new Offset(8, 20, offset, 0),
            };

            // The background is not a child: Update gives it this button's parent each frame and
            // Draw paints it before the button, so it sits behind.
            _background = new UIImage(content.Load<Texture2D>("Sprites/PackageObjects/BackgroundPackage"+ SpaceKitty.ResourceSuff))
                    {Align = Alignment.Right | Alignment.Top, Margin = new Offset(0, 0, -5, 0), Size = new Vector2(280, 280)};

            OnOutMouseOrTapping += () =>
            {
                _packageText1.Scale = new Vector2(1, 1);
                _packageText2.Scale = new Vector2(1, 1);
            };

            OnOverMouseOrTapping += () =>
            {
                _packageText1.Scale = new Vector2(ScaleFactor, ScaleFactor);
                _packageText2.Scale = new Vector2(ScaleFactor, ScaleFactor);
            };

            Childrens.Add(_packageText1);
            Childrens.Add(_packageText2);
            ShakeAnimation = true;
        }

        public bool ShakeAnimation { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            _background.Parent = Parent;
            _background.Update(gameTime);

            if (ShakeAnimation)
            {
                var dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += dt;

                // Within each 0.5 s wiggle the angle goes from 0 to 0.5 rad at 0.125, back to 0 at
                // 0.25, to -0.5 at 0.375 and back to 0; e.g. _time 0.1 gives 0.4 and 0.3 gives
                // -0.2. Below 0.01, including the pause, Angle is left as it was.
                if (_time > 0.01f && _time < 0.125f)
                {
                    Angle = _time * 4;
                }
                if (_time >= 0.125f && _time < 0.25f)
                {
                    Angle = (0.25f - _time) * 4;
                }
                if (_time >= 0.25f && _time < 0.375f)
                {
                    Angle = -(_time - 0.25f) * 4;
                }
                if (_time >= 0.375f && _time < 0.5f)
                {
                    Angle = -(0.5f - _time) * 4;
                }
                // Each finished wiggle counts; the first two restart at 0 and the third resets to
                // the 2.5 s pause. A long frame can jump past whole windows, since only the
                // current _time is checked.
                if (_time >= 0.5f)
                {
                    _count++;
                    if (_count < 3)
                    {
                        _time = 0;
                    }
                    else
                    {
                        _time = -2.5f;
                        _count = 0;
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            _background.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }
    }
}
