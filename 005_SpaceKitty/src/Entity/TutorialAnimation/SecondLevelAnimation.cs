/*
 * Plays a looping tutorial in which a tap makes the player fire a laser across the screen. Each
 * frame, Update runs base.Update and then every handler attached to _stepUpdate. The animation is
 * a chain of steps: each step detaches itself and attaches the next, either directly or after a
 * Timer.Instance delay. The player's OnFire event and the laser's OnFly event bring the laser into
 * that chain. When the laser is removed, TapStep is scheduled again and the cycle repeats.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;

namespace SpaceKitty.Entity.TutorialAnimation
{
    internal class SecondLevelAnimation : TutorialAnimationBase
    {
        /// <summary>
        /// _hand and _handTap share the same margin, and the steps swap their opacities so that
        /// only one pose shows at a time.
        /// </summary>
        private UIImage _hand;

        private UIImage _handTap;

        private UIImage _target;

        private UIPlayer _player;

        private UILaser _laser;

        private Texture2D _laserTexture;

        /// <summary>
        /// A step added or removed while this event is being invoked takes effect on the next
        /// Update, because an invocation uses the delegate list it held when the call began.
        /// </summary>
        private event StepUpdate _stepUpdate;

        public SecondLevelAnimation(ContentManager content)
        {
            var textureBlock = content.Load<Texture2D>("Sprites/LevelObjects/Block/Block1");

            var spriteBlock = new UIImage(textureBlock)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(-200, 100, 0, 0)
            };

            UiObjects.Add(spriteBlock);

            _player = new UIPlayer(content)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(-200, 6, 0, 0)
            };

            _player.OnFire += PlayerOnOnFire;

            UiObjects.Add(_player);

            _handTap = new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\Tap1" + SpaceKitty.ResourceSuff))
            {
                Align = Alignment.Center,
                Margin = new Offset(83, -125, 0, 0),
                Size = new Vector2(300, 300),
                Opacity = 0
            };

            _hand = new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\Tap2" + SpaceKitty.ResourceSuff))
            {
                Align = Alignment.Center,
                Margin = new Offset(83, -125, 0, 0),
                Size = new Vector2(320, 320)
            };

            _target = new UIImage(content.Load<Texture2D>("Sprites\\Buttons\\Target"))
            {
                Align = Alignment.Center,
                Margin = new Offset(0, -200, 0, 0),
                Size = new Vector2(264, 264)
            };

            _laserTexture = content.Load<Texture2D>("Sprites\\Weapon\\shot");

            UiObjects.Add(_target);
            UiObjects.Add(_hand);
            UiObjects.Add(_handTap);

            _stepUpdate += WaitEndTutorial;
        }

        /// <summary>
        /// Builds a new laser each time the player fires. Adding it to UiObjects is left to
        /// AddLaser, so the list is changed from Update's step call and not inside this event
        /// handler.
        /// </summary>
        private void PlayerOnOnFire(object sender, EventArgs eventArgs)
        {
            _laser = new UILaser(_laserTexture)
            {
                Align = Alignment.Center,
                Size = new Vector2(100, 100),
                Margin = new Offset(-123, 35, 0, 0)
            };

            _laser.OnFly += FlyLaser;

            _stepUpdate += AddLaser;
        }

        private void AddLaser(GameTime gametime)
        {
            UiObjects.Add(_laser);
            _stepUpdate -= AddLaser;
        }

        private void WaitEndTutorial(GameTime gametime)
        {
            if (!VideoManager.IsVideoPlaying)
            {
                _stepUpdate -= WaitEndTutorial;

                // Half a second after the video stops, the first tap begins.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { _stepUpdate += TapStep; });
            }
        }

        private void TapStep(GameTime gameTime)
        {
            // Shrinks the hand from 320 to 300 at 40 units per second, so the press takes about
            // 0.5 s.
            if (_hand.Size.X > 300)
            {
                var size = _hand.Size.X - 40*(float) gameTime.ElapsedGameTime.TotalSeconds;
                _hand.Size = new Vector2(size, size);
            }
            else
            {
                _hand.Opacity = 0;
                _handTap.Opacity = 1;
                _target.Size = new Vector2(180, 180);
                _stepUpdate -= TapStep;
                // After one second the untapped pose returns and UnTap grows the hand back above
                // 300, so TapStep can shrink it again on the next cycle.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), () =>
                {
                    _hand.Opacity = 1;
                    _handTap.Opacity = -1;
                    _target.Size = new Vector2(200, 200);
                    _stepUpdate += UnTap;
                });
                // FireStep runs on the next Update, right as the tap pose appears.
                _stepUpdate += FireStep;
            }
        }

        private void UnTap(GameTime gametime)
        {
            // Grows at 80 units per second, so going from 300 back to 320 takes about 0.25 s.
            if (_hand.Size.X < 320)
            {
                var size = _hand.Size.X + 80*(float) gametime.ElapsedGameTime.TotalSeconds;
                _hand.Size = new Vector2(size, size);
            }
            else
            {
                _stepUpdate -= UnTap;
            }
        }

        private void FireStep(GameTime gameTime)
        {
            _player.PlayAnimation("BeforeFire");
            _stepUpdate -= FireStep;
        }

        private void FlyLaser(object sender, EventArgs e)
        {
            _stepUpdate += FlyLaserStep;
        }

        private void FlyLaserStep(GameTime gametime)
        {
            // The laser starts at Left -123 and moves 600 units per second until it reaches 350.
            // The 473-unit trip takes about 0.8 s.
            if (_laser.Margin.Left < 350)
            {
                _laser.Margin = new Offset(
                    _laser.Margin.Left + 600*(float) gametime.ElapsedGameTime.TotalSeconds,
                    35, 0, 0);
            }
            else
            {
                _stepUpdate -= FlyLaserStep;
                UiObjects.Remove(_laser);
                // Removing the laser and rescheduling TapStep closes the loop, so the
                // demonstration repeats for as long as Update is called.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { _stepUpdate += TapStep; });
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // The null check covers times when no step is attached, such as during a timer delay.
            if (_stepUpdate != null)
            {
                _stepUpdate(gameTime);
            }
        }
    }
}
