/*
 * Shows a hand that repeatedly taps a target map cell, with a localized walk hint at the bottom of
 * the screen, until the player's cell equals that cell. The tap is a timer-driven loop of three
 * callbacks, OnTap, OffOutTap and OffInTap, each scheduling the next under a fixed name. Meanwhile
 * Update shrinks or grows the hand through _sizeSpeed. Reaching the target removes all three named
 * timers and finishes the scenario; the player's allowed actions are also reset on every frame.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    using global::SpaceKitty.Engine.GameTimer;
    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Objects;
    using global::SpaceKitty.Screens;

    internal class MoveTapTutorial : ITutorialScenario
    {
        private UIImage _handTapIcon, _handIcon;

        private readonly int _aimX;

        private readonly int _aimY;

        /// <summary>
        /// Added to the target cell centre in world space before Draw converts the point to screen
        /// space.
        /// </summary>
        private Vector2 _handOffset;

        private UIText _hintText;

        public bool IsFinished { get; private set; }

        private Vector2 _handSize = new Vector2(450f, 450f);

        /// <summary>
        /// Pixels per second the hand shrinks by; a negative value makes it grow.
        /// </summary>
        private float _sizeSpeed = 100f;

        public MoveTapTutorial(int aimX, int aimY, Vector2 handOffset)
        {
            _aimX = aimX;
            _aimY = aimY;
            _handOffset = handOffset;
        }

        public void Activating(ContentManager content)
        {
            IsFinished = false;

            _handTapIcon =
                new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Tap1"))
                {
                    Align = Alignment.Left | Alignment.Top,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(450f, 450f),
                    Opacity = 0
                };

                _handIcon =
                new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Tap2"))
                {
                    Align = Alignment.Left | Alignment.Top,
                Margin = new Offset(0, 0, 0, 0),
                Size = new Vector2(450f, 450f),
                Opacity = 1
            };

            _hintText = new UIText(content,"AchievementFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["TutorialWalk"])
            {
               Align = Alignment.Bottom | Alignment.HorizontalCenter, 
               TextAlign = Alignment.Center,
               Margin = new Offset(0, 0, 0, 30),
               Scale = new Vector2(1f, 1f)
            };

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OnTap, "TutorialOnTap");
        }

        /// <summary>
        /// The pressed image takes over at the hand's current size. Trace: the hand starts at 450
        /// and shrinks at 100 px/s for 0.5 s, so the pressed image appears at 400.
        /// </summary>
        private void OnTap()
        {
            _handIcon.Opacity = 0;
            _handTapIcon.Opacity = 1;
            _handTapIcon.Size = _handIcon.Size;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OffOutTap, "TutorialOffOutTap");
        }

        private void OffOutTap()
        {
            _handIcon.Opacity = 1;
            _handTapIcon.Opacity = 0;
            // Grows at 200 px/s for the 0.25 s until OffInTap, taking the hand from 400 back to
            // about 450.
            _sizeSpeed = -200f;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.25f), OffInTap, "TutorialOffInTap");
        }

        private void OffInTap()
        {
            _handIcon.Opacity = 1;
            // Snaps to exactly 450, so frame-time rounding cannot build up over many cycles.
            _handIcon.Size = _handSize;
            _handTapIcon.Opacity = 0;
            _sizeSpeed = 100f;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OnTap, "TutorialOnTap");
        }

        public void Update(GameTime gameTime)
        {
            LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight |
                                                            AvaibleAction.Fire | AvaibleAction.FlipLeft |
                                                            AvaibleAction.FlipRight;


            var pos = TileMap.GetCellByPixel(LevelScreen.CurrentLevel.Player.WorldCenter);
            if (pos == new Vector2(_aimX, _aimY))
            {
                Timer.Instance.RemoveTimer("TutorialOnTap");
                Timer.Instance.RemoveTimer("TutorialOffInTap");
                Timer.Instance.RemoveTimer("TutorialOffOutTap");
                IsFinished = true;
            }

            if (_handIcon.Opacity > 0)
            {
                var sec = (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Both axes come from Size.X, so the hand stays square. It changes only while
                // visible, so its size holds while the pressed image shows.
                _handIcon.Size = new Vector2(_handIcon.Size.X - sec * _sizeSpeed, _handIcon.Size.X - sec * _sizeSpeed);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            var pos = Camera.RotateWorldToScreen(TileMap.GetCellCenter(_aimX, _aimY) + _handOffset);
            // The image's top-left sits 80 px left of and 70 px above the target point on screen.
            var margin = new Offset(pos.X - 80, pos.Y - 70, 0, 0);
            _handTapIcon.Margin = margin;
            _handIcon.Margin = margin;

            _handTapIcon.Draw(spriteBatch);
            _handIcon.Draw(spriteBatch);
            _hintText.Draw(spriteBatch);
        }

        public bool HandleInput(InputState input)
        {
            return false;
        }
    }
}
