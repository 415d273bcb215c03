/*
 * Shows a full-screen tutorial popup over the running level and closes it on Enter, Space, the
 * back button or the OK button. LoadContent builds one list of UI objects whose order is the draw
 * order: background, the supplied animation, screen edge, OK edge and OK button. Update and Draw
 * walk that list and skip it while _isLoading is set. HandleInput walks the same list, and every
 * closing trigger only sets _needBack. The flag is acted on at the end of HandleInput, which
 * restores the HUD, unpauses the level and reactivates the camera director; until then each input
 * pass keeps them hidden, paused and off.
 */
namespace SpaceKitty.Screens.Popup
{
    using global::SpaceKitty.Engine;
    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.Engine.GameTimer;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Engine.UI.Button;
    using global::SpaceKitty.Entity.TutorialAnimation;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Objects.UI;
    using System;
    using System.Collections.Generic;

    internal class TutorialScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Later entries draw on top; the delayed arrow is appended here after loading, so it joins
        /// the Update, Draw and HandleInput loops from then on.
        /// </summary>
        private List<IUIObject> _uiObjects;

        /// <summary>
        /// Set by Enter or Space release, BackButton or SkipTutorial; read and cleared at the end
        /// of the same or next HandleInput pass.
        /// </summary>
        private bool _needBack;

        /// <summary>
        /// True only while LoadContent runs; Update and Draw return early while it is set.
        /// </summary>
        private bool _isLoading;

        private TutorialAnimationBase _animation;

        private TutorialShopArrow _tutorialArrow;

        #endregion

        #region Ctor

        public TutorialScreen(TutorialAnimationBase animation)
        {
            // Popup with zero transition times, so it appears and closes at once over the level.
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            _animation = animation;
            // Non-null empty list so the loops have something to walk before LoadContent fills it.
            _uiObjects = new List<IUIObject>();
        }

        #endregion

        #region Rendering

        public override void LoadContent()
        {
            _isLoading = true;
            // Assigned before base.LoadContent so every texture below loads through the preloaded
            // level content.
            Content = PreloadContentManager.Instance.PreloadLevelContent();
            base.LoadContent();

            _uiObjects = new List<IUIObject>
                             {
                                 new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + BackgroundResourceSuff))
                                     {
                                         Align = Alignment.Center,
                                         Margin = new Offset(0, 0, 0, 0f),
                                         Size = new Vector2(939, 768)
                                     },
                                 _animation,
                                 new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge" + BackgroundResourceSuff))
                                     {
                                         Align = Alignment.Center,
                                         Margin = new Offset(0, 0, 0, 0f),
                                         Size = new Vector2(939, 768)
                                     },
                                 new UIImage(Content.Load<Texture2D>("Sprites/Buttons/TutorialOkEdge"))
                                     {
                                         Align = Alignment.Center,
                                         Margin = new Offset(314, 194, 0, 0)
                                     },
                                 new SimpleButton(
                                     Content.Load<Texture2D>("Sprites/Buttons/TutorialOkButton"),
                                     SkipTutorial)
                                     {
                                         Align = Alignment.Center,
                                         Margin = new Offset(285, 271, 0, 0),
                                         Size = new Vector2(156, 141),
                                         ScaleFactor = 1.2f
                                     }
                             };

            // Only the two first-level animation types get the extra arrow.
            if (_animation is FirstLevelAnimationKey
                || _animation is FirstLevelAnimationTouch)
            {
                // The callback runs after two seconds, builds an arrow turned 180 degrees and
                // appends it to the list, so it appears late in the tutorial.
                Timer.Instance.AddTimer(
                    TimeSpan.FromSeconds(2),
                    () =>
                        {
                            _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Left)
                                                 {
                                                     Align = Alignment.Center,
                                                     Angle = MathHelper.ToRadians(180),
                                                     Margin = new Offset(470, 0f, 0, -279)
                                                 };

                            _uiObjects.Add(_tutorialArrow);
                        }, "");
            }

            _isLoading = false;
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            if (_isLoading)
            {
                return;
            }

            ScreenManager.SpriteBatch.Begin(
                SpriteSortMode.Immediate,
                BlendState,
                SamplerState,
                null,
                null,
                null,
                Camera.ScreenMatrix());

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Draw(ScreenManager.SpriteBatch);
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs even while loading; only the UI objects are skipped.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (_isLoading)
            {
                return;
            }

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }
        }

        public override void HandleInput(InputState input)
        {
            // Acts on release (up now, down last frame), so one press triggers once rather than
            // every held frame.
            if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter)
                 && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                || (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space)
                    && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
            {
                _needBack = true;
            }

            // Objects handle input before the flag check, so an OK tap closes the popup in this
            // same pass.
            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }

            if (_needBack)
            {
                _needBack = false;
                // Shows the HUD and exits before unpausing the level and turning the camera
                // director back on.
                LevelScreen.CurrentScreen.ShowHUD();
                ExitScreen();
                LevelScreen.CurrentScreen.IsPause = false;
                CameraDirector.Instance.Active = true;
            }
            else
            {
                // Reapplied on every input pass while open, so HUD, camera director and pause stay
                // suppressed until the popup closes.
                LevelScreen.CurrentScreen.HideHUD();
                CameraDirector.Instance.Active = false;
                LevelScreen.PauseClicked = true;
            }
        }

        public override void BackButton()
        {
            _needBack = true;
        }

        #endregion

        #region Logic

        /// <summary>
        /// Callback of the OK button; closing happens later in HandleInput, not here.
        /// </summary>
        private void SkipTutorial()
        {
            _needBack = true;
        }

        #endregion
    }
}
