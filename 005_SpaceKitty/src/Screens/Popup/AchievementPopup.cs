/*
 * Shows a timed achievement banner that slides down from the top of the screen, rests, then slides
 * back up, while two particle controllers (one mirrored) run along its rectangle. ShowAchievement
 * loads content, builds the banner control, computes its centred position and swaps the no-op
 * update and draw delegates for ActiveUpdate and ActiveDraw. Update and Draw call whichever
 * delegate is current, but always run both particle controllers. Once the end time passes,
 * ActiveUpdate restores the no-op delegates. A tap inside the banner logs and shares the
 * achievement and cuts the end time so the banner slides away.
 */
using System;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects.AchievementsParticleSystem;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens.Popup
{
    class AchievementPopup : DrawableGameComponent
    {
        #region Properties

        /// <summary>
        /// Assigned by the constructor, so it refers to the most recently constructed popup.
        /// </summary>
        public static AchievementPopup Instance = null;
        /// <summary>
        /// Set on every active update frame and cleared when the showing time runs out.
        /// </summary>
        public static bool IsShow = false;

        #endregion

        #region Vars

        private SpriteBatch _spriteBatch;

        private Texture2D _iconsTexture;
        private UIControl _showingControl;
        /// <summary>
        /// Total display time, including the slide-in and slide-out.
        /// </summary>
        private readonly TimeSpan _showingTime = TimeSpan.FromSeconds(5);
        private DateTime _endShowTime = DateTime.Now;
        private DateTime _startTime = DateTime.Now;
        /// <summary>
        /// Length of each slide. With the 5 second showing time, the banner rests for 4.4 seconds.
        /// </summary>
        private TimeSpan _animationTime = TimeSpan.FromMilliseconds(300);
        /// <summary>
        /// Makes sure particles are thrown only once per showing, on the first frame the banner is
        /// at rest.
        /// </summary>
        private bool _isThrowingStarted;

        /// <summary>
        /// Starts as a no-op so Update never needs a null check. ShowAchievement and ActiveUpdate
        /// swap it.
        /// </summary>
        private Action<GameTime> _updateAction;
        private Action<GameTime> _drawAction;

        private readonly ParticleController _particleController = new ParticleController();
        private readonly ParticleController _mirrorParticleController = new ParticleController();
        /// <summary>
        /// Banner size in screen pixels, which is the layout size times Camera.ResolutionScale.
        /// </summary>
        private float _width;
        private float _height;
        private float _positionX;
        private float _positionY;
        /// <summary>
        /// Resting margin in unscaled layout units, unlike the pixel fields above.
        /// </summary>
        private Offset _standardOffset;
        /// <summary>
        /// Static, so it is shared by all instances. The sharing methods read it, so they need
        /// ShowAchievement to have run first.
        /// </summary>
        private static IAchievement _achievement;
        /// <summary>
        /// Screen-pixel bounds, used both as the particle route and for the tap hit test.
        /// </summary>
        private Rectangle _drawRectangle;

        #endregion

        #region Constructors

        public AchievementPopup(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            Instance = this;
            ClearActions();
        }

        #endregion

        #region Methods

        private void ClearActions()
        {
            _updateAction = delegate
            {
            };
            _drawAction = delegate
            {
            };
        }

        private void ActiveUpdate(GameTime gameTime)
        {
            IsShow = true;
            // After expiry the banner stops drawing. The particle controllers keep updating on
            // their own.
            if (DateTime.Now > _endShowTime)
            {
                _updateAction = delegate { };
                _drawAction = delegate { };
                IsShow = false;
                return;
            }
            // The margin is recomputed every frame so the slide animation follows the clock.
            _showingControl.Margin = GetAchievementPosition();
            _showingControl.Update(gameTime);
        }

        private void ActiveDraw(GameTime gameTime)
        {
            // Camera.ScreenMatrix maps the control's layout units to the screen.
            _spriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState,
                               null, null, null, Camera.ScreenMatrix());
            _showingControl.Draw(_spriteBatch);
            _spriteBatch.End();
        }

        #endregion

        #region Methods XNA

        protected override void LoadContent()
        {
            _spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            base.Update(gameTime);
            _updateAction(gameTime);
            // Runs even when no banner is active.
            _particleController.Update(gameTime);
            _mirrorParticleController.Update(gameTime);
        }

        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
            base.Draw(gameTime);
            _drawAction(gameTime);
            _particleController.Draw(_spriteBatch);
            _mirrorParticleController.Draw(_spriteBatch);
        }

        #endregion

        #region Methods Util

        public void ShowAchievement(IAchievement achievement)
        {

            _achievement = achievement;

            // Content is loaded again on every ShowAchievement call.
            var content = PreloadContentManager.Instance.PreloadLevelContent();
            _particleController.LoadContent(content);
            _mirrorParticleController.LoadContent(content);
            _iconsTexture = content.Load<Texture2D>("Sprites\\Achievements\\Achievements");
            AudioManager.PlaySound("Achieve");

            _isThrowingStarted = false;

            _showingControl = new AchievementListButton(content, _iconsTexture, achievement, true, false);
            _showingControl.Clicked += OnAchievementClicked;
            LevelScreen.AchievementListButton = _showingControl;

            _endShowTime = DateTime.Now.Add(_showingTime);
            _startTime = DateTime.Now;

            _drawAction = ActiveDraw;
            _updateAction = ActiveUpdate;

            // Example: a layout width of 400 at scale 1.5 gives 600 px. On a 1280 px viewport,
            // _positionX is 640 - 300 = 340.
            _width = _showingControl.LayoutRectangle.Width * Camera.ResolutionScale;
            _height = _showingControl.LayoutRectangle.Height * Camera.ResolutionScale;
            _positionX = (Camera.ViewPortWidth / 2f) - (_width / 2f);
            _positionY = 0;
            // Divided back by the scale because Margin is in layout units, so 340 / 1.5 ≈ 226.7.
            _standardOffset = new Offset(_positionX / Camera.ResolutionScale, _positionY / Camera.ResolutionScale, 0, 0);
            _showingControl.Margin = _standardOffset;

            _drawRectangle = new Rectangle((int)_positionX, (int)_positionY,
                (int)(_showingControl.LayoutRectangle.Width * Camera.ResolutionScale),
                (int)(_showingControl.LayoutRectangle.Height * Camera.ResolutionScale));

            _particleController.LoadRoute(new ParticlesRectangleRoute(_drawRectangle));
            _mirrorParticleController.IsMirror = true;
            // The mirrored controller gets its own copy of the same rectangle.
            _mirrorParticleController.LoadRoute(new ParticlesRectangleRoute(
                new Rectangle(
                    _drawRectangle.X,
                    _drawRectangle.Y,
                    _drawRectangle.Width,
                    _drawRectangle.Height)));
        }

        private Offset GetAchievementPosition()
        {
            // Slide-in, where the offset shrinks from _height to 0. Example: 100 ms in with a
            // height of 120 leaves 200 ms, so the offset is 120 * 200 / 300 = 80 px above the rest
            // position.
            if (DateTime.Now < _startTime.Add(_animationTime))
            {
                var offset = (float)(_height * (_startTime.Add(_animationTime) - DateTime.Now).TotalMilliseconds / _animationTime.TotalMilliseconds);
                return new Offset(_positionX / Camera.ResolutionScale, (_positionY - offset) / Camera.ResolutionScale, 0, 0);
            }

            // Slide-out, where the offset grows from 0 to _height during the last 300 ms before
            // _endShowTime.
            if (DateTime.Now > (_endShowTime.Subtract(_animationTime)))
            {
                var offset =
                    (float)(_height * (DateTime.Now - _endShowTime.Subtract(_animationTime)).TotalMilliseconds / _animationTime.TotalMilliseconds);
                return new Offset(_positionX / Camera.ResolutionScale, (_positionY - offset) / Camera.ResolutionScale, 0, 0);
            }

            if (!_isThrowingStarted)
            {
                _isThrowingStarted = true;
                _particleController.ThrowRoutedParticles();
                _mirrorParticleController.ThrowRoutedParticles();
            }

            return _standardOffset;
        }

        private void OnAchievementClicked(object sender, PositionEventArgs args)
        {
            // Positions are compared in screen pixels. Taps after the end time are ignored.
            if (_drawRectangle.Contains((int)args.Position.X, (int)args.Position.Y)
                && DateTime.Now < _endShowTime)
            {
                BadgeSharing();

                // Leaves exactly one animation length, so the slide-out branch controls the
                // banner's last 300 ms.
                _endShowTime = DateTime.Now.Add(_animationTime);
                _particleController.StopThrowing();
                _mirrorParticleController.StopThrowing();
                LevelScreen.BlockTouchInput = true;
            }
        }

        private void BadgeSharing()
        {
            // The title is logged before the share intent is launched.
            AnalyticsTracker.Instance.TrackBadgeSharing(_achievement.Title);
            SharingAchievements();
        }

        public void SharingAchievements()
        {
            // A plain-text Android send intent, started from the game's Activity.
            var intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraText, "#SpaceKitty - " + _achievement.Title + " :)");
            intent.SetType("text/plain");
            Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
        }

        #endregion
    }
}
