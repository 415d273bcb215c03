/*
 * Plays a looping super-skill demonstration. A finger drags a portal from above the player to the
 * right, the player fades out, reappears under the moved portal and falls onto the block row.
 * Update runs the handlers attached to _stepUpdate each frame, and each step removes itself and
 * attaches the next, directly or through a Timer.Instance delay. Unlike the video-gated tutorials,
 * it starts its first step half a second after construction. WaitEndTutorial restores every
 * changed value, which lets the sequence run again after FallPlayerStep.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.TutorialAnimation
{
    internal class SuperSkillLevelAnimation : TutorialAnimationBase
    {
        private UIImage _hand;

        private UIImage _handTap;

        private UIPortal _portal;

        private UIPlayer _player;

        private event StepUpdate _stepUpdate;

        public SuperSkillLevelAnimation(ContentManager content)
        {
            // Five blocks, at x = -200, -100, 0, 100 and 200, form the row below the player and
            // the portal's path.
            for (var i = -200; i <= 200; i += 100)
            {
                var textureBlock = content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(
                    "Sprites/LevelObjects/Block/Block1");

                var spriteBlock = new UIImage(textureBlock)
                {
                    Align = Alignment.Center,
                    Size = new Vector2(100, 100),
                    Margin = new Offset(i, 100, 0, 0)
                };

                UiObjects.Add(spriteBlock);
            }

            _portal = new UIPortal(content)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(-200, -100, 0, 0)
            };

            UiObjects.Add(_portal);

            _player = new UIPlayer(content)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(-200, 6, 0, 0)
            };

            UiObjects.Add(_player);

            _handTap = new UIImage(content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(
                "Sprites\\Tutorial\\Tap1"))
            {
                Align = Alignment.Center,
                Margin = new Offset(-114, -20, 0, 0),
                Size = new Vector2(300, 300),
                Opacity = 0
            };

            _hand = new UIImage(content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(
                "Sprites\\Tutorial\\Tap2"))
            {
                Align = Alignment.Center,
                Margin = new Offset(-114, -20, 0, 0),
                Size = new Vector2(320, 320)
            };

            UiObjects.Add(_hand);
            UiObjects.Add(_handTap);

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { _stepUpdate += WaitEndTutorial; });
        }

        /// <summary>
        /// Acts as the reset for each cycle. It restores the positions, sizes and opacities that
        /// later steps change, then starts the tap after 0.5 s.
        /// </summary>
        private void WaitEndTutorial(GameTime gametime)
        {
            _stepUpdate -= WaitEndTutorial;
            _player.Margin = new Offset(-200, 6, 0, 0);

            _portal.Opacity = 1;
            _portal.Margin = new Offset(-200, -100, 0, 0);

            _handTap.Margin = new Offset(-114, -20, 0, 0);

            _hand.Size = new Vector2(320, 320);
            _hand.Opacity = 1;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { _stepUpdate += LeftTapStep; });
        }

        private void LeftTapStep(GameTime gameTime)
        {
            if (_hand.Size.X > 300)
            {
                // At 80 units per second, the hand goes from 320 to 300 in about 0.25 s.
                var size = _hand.Size.X - 80*(float) gameTime.ElapsedGameTime.TotalSeconds;
                _hand.Size = new Vector2(size, size);
            }
            else
            {
                _hand.Opacity = 0;
                _handTap.Opacity = 1;

                _stepUpdate -= LeftTapStep;

                _stepUpdate += RightMoveStep;
            }
        }

        private void RightMoveStep(GameTime gameTime)
        {
            // The tap image and the portal move together at 300 units per second, so the drag from
            // -200 to 200 takes about 1.33 s.
            if (_portal.Margin.Left < 200)
            {
                _handTap.Margin = new Offset(_handTap.Margin.Left + 300*(float) gameTime.ElapsedGameTime.TotalSeconds, -20, 0, 0);
                _portal.Margin = new Offset(_portal.Margin.Left + 300 * (float)gameTime.ElapsedGameTime.TotalSeconds, -100, 0, 0);
            }
            else
            {
                _stepUpdate -= RightMoveStep;

                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
                {
                    _stepUpdate += TransferStep;
                    _handTap.Opacity = 0;
                });
            }
        }

        private void TransferStep(GameTime gameTime)
        {
            // While Left is negative, the player fades out at 2 per second (about 0.5 s) and is
            // then moved to (200, -100), under the portal's end position. From then on, the else
            // branch fades the player back in.
            if (_player.Margin.Left < 0)
            {
                _player.Opacity -= 2*(float) gameTime.ElapsedGameTime.TotalSeconds;
                if (_player.Opacity <= 0)
                {
                    _player.Opacity = 0;
                    _player.Margin = new Offset(200, -100, 0, 0);
                }
            }
            else
            {
                _player.Opacity += 2*(float) gameTime.ElapsedGameTime.TotalSeconds;
                if (_player.Opacity >= 1)
                {
                    _player.Opacity = 1;
                    _stepUpdate -= TransferStep;
                    _stepUpdate += FallPlayerStep;
                }
            }
        }

        private void FallPlayerStep(GameTime gameTime)
        {
            if (_player.Margin.Top < 6)
            {
                // The portal fades at 4 per second only once the player's Top is past -60, and the
                // next line clamps its opacity at 0.
                if (_player.Margin.Top > -60)
                {
                    _portal.Opacity -= 4*(float) gameTime.ElapsedGameTime.TotalSeconds;
                    _portal.Opacity = Math.Max(_portal.Opacity, 0.0f);
                }

                // Falls at 200 units per second from Top -100 to 6, which takes about 0.53 s.
                _player.Margin = new Offset(_player.Margin.Left, _player.Margin.Top + 200*(float) gameTime.ElapsedGameTime.TotalSeconds, 0, 0);
            }
            else
            {
                _stepUpdate -= FallPlayerStep;
                // Schedules the reset, which makes the demonstration loop.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { _stepUpdate += WaitEndTutorial; });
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
