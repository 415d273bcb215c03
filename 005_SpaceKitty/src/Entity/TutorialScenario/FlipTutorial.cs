/*
 * Teaches a swipe to flip: a hand icon fades in, slides horizontally along the bottom right of the
 * screen, fades out, pauses half a second and repeats, while a localized hint stays on screen.
 * Update runs this as a small state machine over _isFading, _isBreak and the sign of _outingSpeed,
 * and a Timer callback ends each pause. Once the player's Flipped state equals the requested
 * direction, the scenario queues a position waiter and a rotate tutorial in the TutorialManager
 * and finishes.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    using global::SpaceKitty.Engine.GameTimer;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Screens;

    internal class FlipTutorial : ITutorialScenario
    {
        private const int BottomBound = 0;

        private UIImage _handIcon;

        private bool _isBreak;

        private bool _isFading;

        private bool _needLeft;

        private readonly bool _looping;

        private UIText _hintText;

        public bool IsFinished { get; private set; }

        /// <summary>
        /// Right-margin bounds of the slide in pixels; with looping both drop by 120, to 220 and
        /// 70.
        /// </summary>
        private int LeftBound = 340;

        private int RightBound = 190;

        /// <summary>
        /// Opacity change per second: positive while fading in, negative while fading out; its sign
        /// flips at the end of each fade.
        /// </summary>
        private float _outingSpeed = 6f;

        public FlipTutorial(bool needLeft, bool looping)
        {
            _needLeft = needLeft;
            _looping = looping;
            if (_looping)
            {
                LeftBound -= 120;
                RightBound -= 120;
            }
        }

        public void Activating(ContentManager content)
        {
            IsFinished = false;
            _handIcon = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Tap2"))
            {
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0, 0, !_needLeft ? LeftBound : RightBound, 0),
                Size = new Vector2(450f, 450f),
                Opacity = 0
            };

            _isFading = true;

            _hintText = new UIText(content, "AchievementFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["TutorialSwipe"])
            {
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                TextAlign = Alignment.Center,
                Margin = new Offset(100, 0, 0, 30),
                Scale = new Vector2(1f, 1f)
            };
        }

        public void Update(GameTime gameTime)
        {
            if (LevelScreen.CurrentLevel.Player.Flipped == _needLeft)
            {
                // Without looping, the same pair is queued here and again below, four scenarios in
                // total; with looping, only the pair below is queued.
                if (!_looping)
                {
                    TutorialManager.Instance.AddTutorialScenario(new PositionWaiter(new Vector2(11, 9)));
                    TutorialManager.Instance.AddTutorialScenario(new RotateTouchTutorial(1));
                }

                TutorialManager.Instance.AddTutorialScenario(new PositionWaiter(new Vector2(11, 9)));
                TutorialManager.Instance.AddTutorialScenario(new RotateTouchTutorial(1));
                IsFinished = true;
            }

            if (_isBreak)
            {
                return;
            }

            if (_isFading)
            {
                _handIcon.Opacity += _outingSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Fade-out done: hide the hand for 0.5 s, then move it back to its start margin
                // and flip the speed so the next pass fades in. _isBreak makes later frames return
                // early, so this timer is added only once per pass.
                if (_handIcon.Opacity < float.Epsilon)
                {
                    _isBreak = true;
                    Timer.Instance.AddTimer(
                        System.TimeSpan.FromSeconds(0.5f), 
                        () =>
                            {
                                _handIcon.Margin = new Offset(0, 0, !_needLeft ? LeftBound : RightBound, 0);
                                _isBreak = false;
                                _outingSpeed = -1f * _outingSpeed;
                                return;
                            });
                }

                // Fade-in done: clamp to 1, stop fading and make the speed negative, so the next
                // fade, after the slide, goes out.
                if (_handIcon.Opacity > 1)
                {
                    _isFading = false;
                    _outingSpeed = -1f * _outingSpeed;
                    _handIcon.Opacity = 1;
                }

                return;
            }

            _handIcon.Update(gameTime);
            // Slides 300 px per second: the right margin falls when heading for the right bound
            // and rises when _needLeft. Example, not looping and not _needLeft: going from 340 to
            // below 190 takes about 0.5 s.
            var toMargin = (float)(_handIcon.Margin.Right - gameTime.ElapsedGameTime.TotalSeconds * (_needLeft ? -300 : 300));

            if (toMargin < this.RightBound && !_needLeft || toMargin > this.LeftBound && _needLeft)
            {
                _isFading = true;
            }

            _handIcon.Margin = new Offset(0, 0, toMargin, 0);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            _hintText.Draw(spriteBatch);

            if (_isBreak)
            {
                return;
            }

            _handIcon.Draw(spriteBatch);
        }

        public bool HandleInput(InputState input)
        {
            return false;
        }
    }
}
