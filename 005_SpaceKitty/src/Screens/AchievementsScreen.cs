/*
 * Shows the achievements list. LoadContent sets up the back button, title and list box, then fills
 * the list on a background task. That task checks each achievement's unlock state with
 * ProgressManager, lays the items out and finally clears _isLoading. Until then, Update, Draw and
 * HandleInput do nothing beyond their base work. Drawing clips the scrolling list to the area
 * below the header, and both back paths return to StartScreen.CurrentInstance.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens
{
    internal class AchievementsScreen : GameScreen
    {
        #region Fields
        private List<IUIObject> _uiObjects;
        private UIListBox _achievementList;
        public static AchievementsScreen CurrentInstance;

        /// <summary>
        /// Scissor testing lets Draw clip the list to _achievementsRect.
        /// </summary>
        private readonly RasterizerState _rasterizerState = new RasterizerState { ScissorTestEnable = true };
        private Texture2D _iconsTexture;
        /// <summary>
        /// Written by the loading task and read on the game thread; volatile makes each read see
        /// the task's latest write.
        /// </summary>
        private volatile bool _isLoading;
        private Rectangle _achievementsRect;
        #endregion

        #region Public methods

        public AchievementsScreen()
        {
            EnabledGestures = GestureType.FreeDrag | GestureType.Tap;
            CurrentInstance = this;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            _isLoading = true;

            AnalyticsTracker.Instance.TrackNavigation(GetType().Name);

            _iconsTexture = Content.Load<Texture2D>(@"Sprites\Achievements\Achievements");

            _uiObjects = new List<IUIObject>();

            var backButton = new BackButton(Content,
                BackButton);

            _uiObjects.Add(backButton);

            // 0.8015267 equals 630 / 786, the narrow list width over the wide one, so on non-wide
            // screens item height shrinks in the same proportion as the width.
            float listWidthScale = Camera.IsNotWideScreen ? 0.8015267f : 1f;

            _achievementList = new UIListBox
            {
                Size = Camera.IsNotWideScreen ? new Vector2(630, 768) : new Vector2(786, 768),
                Align = Alignment.Top | Alignment.HorizontalCenter,
                Margin = new Offset(0, 0, 0, 0),
                ContentOffset = new Offset(0, 145, 0, 0),
                IsKeyScrollEnabled = true,
                IsVerticalDragScrollEnabled = true,
                IsSmoothScroll = true,
                ScrollFactor = 1f
            };

            // Example: if ItemHeight were 200, a narrow screen gives 160.3, which the cast
            // truncates to 160.
            _achievementList.ItemHeight = (int)(_achievementList.ItemHeight * listWidthScale);

            var titleButton = new UIText(Content, "AchievementsScreenTitleFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["AchievementsTitle"])
            {
                Margin = new Offset(0, 18, 0, 0),
                Foreground = new Color(11, 176, 219),
                Align = Alignment.Top | Alignment.HorizontalCenter
            };

            _uiObjects.Add(titleButton);

            // The clip area starts 140 units down, multiplied by ResolutionScale because the
            // scissor rectangle is in screen pixels and not in the layout units of the camera
            // matrix. From there it extends by the viewport's full width and height.
            _achievementsRect = new Rectangle(0, (int)(140 * Camera.ResolutionScale), Camera.ViewPortWidth, Camera.ViewPortHeight);

            // Items are added from this task while the game thread keeps running, and _isLoading
            // stays true until the list is complete and laid out.
            Task.Factory.StartNew(() =>
            {
                List<IAchievement> achievements = AchievementsFactory.GetList();
                foreach (IAchievement achievement in achievements)
                {
                    bool isUnlock = ProgressManager.Instance.IsUnlock(achievement.Code);
                    _achievementList.Items.Add(new AchievementListButton(Content, _iconsTexture, achievement,isUnlock));
                }

                _achievementList.InitializeContainers();

                // we fake a first frame in order to have the achievement items laid out properly
                foreach (IUIObject uiObject in _uiObjects)
                {
                    uiObject.Update(new GameTime());
                }

                // The list also gets one update with an empty GameTime before loading is cleared.
                _achievementList.Update(new GameTime());

                // Cleared last, so the game thread starts touching the list only after every step
                // above has run.
                _isLoading = false;
            });
        }

        public override void UnloadContent()
        {
            Content.Unload();

            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            if (!_isLoading)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

                // Device states are saved and restored around the list draw so the header drawn
                // next isn't clipped. Immediate sort mode makes the state change apply to these
                // draws.
                RasterizerState previousRasterizerState = ScreenManager.SpriteBatch.GraphicsDevice.RasterizerState;
                Rectangle previousScissor = ScreenManager.SpriteBatch.GraphicsDevice.ScissorRectangle;
                ScreenManager.SpriteBatch.GraphicsDevice.RasterizerState = _rasterizerState;
                ScreenManager.SpriteBatch.GraphicsDevice.ScissorRectangle = _achievementsRect;
                _achievementList.Draw(ScreenManager.SpriteBatch);
                ScreenManager.SpriteBatch.GraphicsDevice.RasterizerState = previousRasterizerState;
                ScreenManager.SpriteBatch.GraphicsDevice.ScissorRectangle = previousScissor;

                // The back button and title are drawn after the list, so they appear on top of it.
                foreach (IUIObject uiObject in _uiObjects)
                {
                    uiObject.Draw(ScreenManager.SpriteBatch);
                }

                ScreenManager.SpriteBatch.End();
            }

            base.Draw(gameTime);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (_isLoading)
            {
                return;
            }

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }

            _achievementList.Update(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            if (_isLoading)
            {
                return;
            }

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }

            _achievementList.HandleInput(input);

            // Releasing the O key, down last frame and up now, calls Unlock on every
            // AchievementListButton in the list.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.O) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.O))
            {
                foreach (UIControl uiControl in _achievementList.Items)
                {
                    var achievementListButton = uiControl as AchievementListButton;
                    if (achievementListButton != null)
                    {
                        achievementListButton.Unlock();
                    }
                }
            }
        }

        /// <summary>
        /// Also wired to the on-screen back button in LoadContent, so both paths lead to the start
        /// screen.
        /// </summary>
        public override void BackButton()
        {
            ScreenManager.TryChangeTopScreen(StartScreen.CurrentInstance);
        }
        #endregion
    }
}
