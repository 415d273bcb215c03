using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Engine.ScreenManager
{
    /// <summary>
    /// One layer of the ScreenManager's stack. A screen transitions on, stays active while other
    /// screens cover it (it is still drawn under them), and transitions off when it exits.
    /// </summary>
    public abstract class GameScreen
    {
        private static Texture2D _loadingTexture;

        /// <summary>
        /// 1 is fully off, 0 fully on.
        /// </summary>
        private float _transitionPosition = 1;

        /// <summary>
        /// A popup draws over the other screens without covering them, and only one is shown at a
        /// time.
        /// </summary>
        public bool IsPopup { get; protected set; }

        public TimeSpan TransitionOnTime { get; protected set; }

        public TimeSpan TransitionOffTime { get; protected set; }

        public ScreenState ScreenState { get; protected set; }

        /// <summary>
        /// Set while the screen transitions off; the manager removes it once the transition ends.
        /// </summary>
        public bool IsExiting { get; protected internal set; }

        public ScreenManager ScreenManager { get; internal set; }

        public PlayerIndex? ControllingPlayer { get; internal set; }

        public GestureType EnabledGestures { get; protected set; }

        /// <summary>
        /// The screen's own ContentManager, given by the manager when the screen is added.
        /// </summary>
        public ContentManager Content { get; set; }

        protected bool IsLoading { get; set; }

        protected Texture2D ProgressBar { get; set; }

        /// <summary>
        /// Black backdrop drawn under the progress spinner.
        /// </summary>
        protected Texture2D LoadingTexture
        {
            get
            {
                if (_loadingTexture == null)
                {
                    _loadingTexture = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
                    _loadingTexture.SetData(new[] { Color.Black });
                }
                return _loadingTexture;
            }
        }

        protected static BlendState BlendState { get { return SpaceKitty.BlendState; } }

        protected static SamplerState SamplerState { get { return SpaceKitty.SamplerState; } }

        protected static string ResourceSuff { get { return SpaceKitty.ResourceSuff; } }

        protected static string BackgroundResourceSuff { get { return SpaceKitty.BackgroundResourceSuff; } }

        protected static string FontSuff { get { return SpaceKitty.FontSuff; } }

        public virtual void LoadContent()
        {
        }

        /// <summary>
        /// Leaves Content loaded: a screen unloads its own content, since some share theirs.
        /// </summary>
        public virtual void UnloadContent()
        {
        }

        /// <summary>
        /// Runs the transition. Screens covered by another keep their state, so they stay drawn.
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (IsExiting)
            {
                ScreenState = ScreenState.TransitionOff;
                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                {
                    ScreenManager.RemoveScreen(this);
                }
            }
            else
            {
                ScreenState = UpdateTransition(gameTime, TransitionOnTime, -1) ? ScreenState.TransitionOn : ScreenState.Active;
            }
        }

        /// <summary>
        /// Moves the transition position; false once it has reached its end. A zero time ends
        /// the transition at once.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float delta = time == TimeSpan.Zero ? 1 : (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            _transitionPosition = MathHelper.Clamp(_transitionPosition + delta * direction, 0, 1);
            return direction < 0 ? _transitionPosition > 0 : _transitionPosition < 1;
        }

        /// <summary>
        /// Called only on the top screen that has focus.
        /// </summary>
        public virtual void HandleInput(InputState input)
        {
        }

        public virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        /// The device's back key.
        /// </summary>
        public abstract void BackButton();

        /// <summary>
        /// With no off transition the screen is removed at once, otherwise it transitions off first.
        /// </summary>
        public void ExitScreen()
        {
            if (TransitionOffTime == TimeSpan.Zero)
            {
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                IsExiting = true;
            }
        }

        /// <summary>
        /// Readies a screen, new or reused, to transition on again.
        /// </summary>
        public void Clear()
        {
            ScreenState = ScreenState.TransitionOn;
            _transitionPosition = 1;
            IsExiting = false;
        }

        /// <summary>
        /// The black backdrop with the progress bar at half size in the middle, one turn every
        /// 2000 ms.
        /// </summary>
        protected void DrawProgressScreen(GameTime gameTime)
        {
            var origin = new Vector2(ProgressBar.Width / 2f, ProgressBar.Height / 2f);
            var position = new Vector2(Camera.ViewPort.Width / 2f, Camera.ViewPort.Height / 2f);
            double angle = 2.0 * Math.PI * ((gameTime.TotalGameTime.TotalMilliseconds / 2) % 1000 / 1000);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, BlendState, SamplerState, null, null, null, Camera.ScreenMatrix());
            ScreenManager.SpriteBatch.Draw(LoadingTexture, new Rectangle(0, 0, Camera.ViewPortWidth, Camera.ViewPortHeight), Color.White);
            ScreenManager.SpriteBatch.Draw(ProgressBar, position, null, Color.White, (float)angle, origin, 0.5f, SpriteEffects.None, 0);
            ScreenManager.SpriteBatch.End();
        }
    }
}
