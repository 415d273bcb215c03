/*
 * Shows a looping swipe hint. Once the video stops, a hand fades in and sweeps right and left
 * above the player, and the player is flipped to match each swipe. Update invokes the handlers
 * attached to _stepUpdate, and each step detaches itself and schedules the next through
 * Timer.Instance. RightSwipe and LeftSwipe schedule each other, so the back-and-forth never stops
 * on its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using System;

namespace SpaceKitty.Entity.TutorialAnimation
{
    internal class ThirdLevelAnimation : TutorialAnimationBase
    {
        private UIImage _hand;

        private UIPlayer _player;

        private event StepUpdate _stepUpdate;

        public ThirdLevelAnimation(ContentManager content)
        {
            // Three blocks, at x = -100, 0 and 100, sit under the player, who is placed at (0,
            // 56).
            for (var i = -100; i <= 100; i += 100)
            {
                var textureBlock = content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(
                    "Sprites/LevelObjects/Block/Block1");

                var spriteBlock = new UIImage(textureBlock)
                {
                    Align = Alignment.Center,
                    Size = new Vector2(100, 100),
                    Margin = new Offset(i, 150, 0, 0)
                };

                UiObjects.Add(spriteBlock);
            }

            _player = new UIPlayer(content)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(0, 56, 0, 0),
                Flipped = true
            };

            UiObjects.Add(_player);

            _hand = new UIImage(content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(
                "Sprites\\Tutorial\\Tap2"))
            {
                Align = Alignment.Center,
                Margin = new Offset(-24, -100, 0, 0),
                Size = new Vector2(300, 300),
                Opacity = 0
            };

            UiObjects.Add(_hand);

            _stepUpdate += WaitEndTutorial;
        }

        private void WaitEndTutorial(GameTime gametime)
        {
            if (!VideoManager.IsVideoPlaying)
            {
                _stepUpdate -= WaitEndTutorial;

                // The fade-in and the one-second wait before the first swipe run at the same time.
                _stepUpdate += OpacityUp;

                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), () => { _stepUpdate += RightSwipe; });
            }
        }

        private void OpacityUp(GameTime gametime)
        {
            // Raises opacity at 4 per second, about 0.25 s from 0. It snaps to 1 once the current
            // value is within 0.05 of full.
            if (_hand.Opacity + 0.05f < 1.0f)
            {
                _hand.Opacity += 4 * (float)gametime.ElapsedGameTime.TotalSeconds;
            }
            else
            {
                _hand.Opacity = 1;
                _stepUpdate -= OpacityUp;
            }
        }

        private void RightSwipe(GameTime gametime)
        {
            // The hand travels from -24 to 176 at 600 units per second, about 0.33 s. Reaching the
            // end unflips the player.
            if (_hand.Margin.Left < 176)
            {
                _hand.Margin = new Offset(_hand.Margin.Left + 600*(float) gametime.ElapsedGameTime.TotalSeconds, -100, 0, 0);
            }
            else
            {
                _stepUpdate -= RightSwipe;
                _player.Flipped = false;

                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), () => { _stepUpdate += LeftSwipe; });
            }
        }

        private void LeftSwipe(GameTime gametime)
        {
            if (_hand.Margin.Left > -24)
            {
                _hand.Margin = new Offset(_hand.Margin.Left - 600*(float) gametime.ElapsedGameTime.TotalSeconds, -100, 0, 0);
            }
            else
            {
                _stepUpdate -= LeftSwipe;
                // Back at -24, the player is flipped again and the right swipe is queued, which
                // restarts the loop.
                _player.Flipped = true;

                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), () => { _stepUpdate += RightSwipe; });
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (_stepUpdate != null)
            {
                _stepUpdate(gameTime);
            }
        }
    }
}
