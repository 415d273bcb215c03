/*
 * A buy-item button drawn over a 180x180 background image, with the same periodic shake as
 * BuyFullButton: a 2.5 s pause followed by three 0.5 s wiggles that tilt it up to 0.5 rad each
 * way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;

namespace SpaceKitty.Objects.UI
{
    internal class BuySuperSkillButton : SimpleButton
    {
        private UIImage _background;

        /// <summary>
        /// The negative start is the 2.5 s wait before the first wiggle; _count tracks wiggles done
        /// in the current burst.
        /// </summary>
        private float _time = -2.5f;
        private int _count;

        public BuySuperSkillButton(ContentManager content, ButtonOnClickOrTap onClick)
            : base(content.Load<Texture2D>("Sprites/BuyDialog/BuyItem"), onClick)
        {
            _background = new UIImage(content.Load<Texture2D>("Sprites/PackageObjects/BackgroundPackage"+ SpaceKitty.ResourceSuff))
                    {Align = Alignment.Right | Alignment.Top, Margin = new Offset(0, 0, -5, 0), Size = new Vector2(180, 180)};

            ShakeAnimation = true;
        }

        public bool ShakeAnimation { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The background is drawn by hand rather than as a child, so it is given this button's
            // parent each frame to lay out in the same container.
            _background.Parent = Parent;
            _background.Update(gameTime);

            if (ShakeAnimation)
            {
                var dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += dt;

                // Angle rises linearly to 0.5 rad at 0.125 s, falls to 0 at 0.25, reaches -0.5 at
                // 0.375 and returns to 0 at 0.5; e.g. _time 0.2 gives (0.25 - 0.2) x 4 = 0.2.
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
                // After the third wiggle _time drops back to -2.5 and the count clears.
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
            // Background first so the button paints on top of it.
            _background.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }
    }
}
