/*
 * Shows a pop-up offering ad removal over whichever screen is open, behind a dimmed full-screen
 * backdrop. LoadContent hides the HUD of each existing menu screen and builds the UI list, adding
 * the ads button last; _isLoading keeps Draw and Update idle until it finishes. Update checks
 * every frame whether the "noadv" in-app purchase is owned and, if it is, disables the ads button
 * and asks to close. Every way out (cancel button, Enter, Space, Escape, back button, purchase)
 * sets _needBack, which HandleInput turns into closing the popup and restoring the level HUD and
 * camera, and re-adds the score board screen when the level is on top. On every other input pass
 * it keeps the level HUD hidden and the camera stopped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using SpaceKitty.Objects.UI;
using System;
using System.Collections.Generic;

namespace SpaceKitty.Screens.Popup
{
    class RemoveAdPopup : GameScreen
    {
        private List<IUIObject> _uiObjects;
        /// <summary>
        /// Kept apart from the list so Update can disable it once the purchase is owned.
        /// </summary>
        private SimpleButton _adsButton;
        private bool _needBack;
        private bool _isLoading;
        /// <summary>
        /// Score board to push back when closing; may be null, in which case nothing is re-added.
        /// </summary>
        private ScoreBoardScreen _scoreBoardScreen;
        public RemoveAdPopup(ScoreBoardScreen scoreBoardScreen)
        {
            IsPopup = true;
            _scoreBoardScreen = scoreBoardScreen;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            // Starts empty so loops over the list work before LoadContent replaces it.
            _uiObjects = new List<IUIObject>();
        }

        public override void LoadContent()
        {
            // Each HUD is hidden only if its screen instance and HUD both exist.
            if (StartScreen.CurrentInstance != null && StartScreen.CurrentInstance.Hud != null)
            {
                StartScreen.CurrentInstance.Hud.OnOut();
            }
            if (SelectChapterScreen.CurrentInstance != null && SelectChapterScreen.CurrentInstance.Hud != null)
            {
                SelectChapterScreen.CurrentInstance.Hud.OnOut();
            }
            if (SelectLevelScreen.CurrentInstance != null && SelectLevelScreen.CurrentInstance.Hud != null)
            {
                SelectLevelScreen.CurrentInstance.Hud.OnOut();
            }
            _isLoading = true;
            Content = PreloadContentManager.Instance.PreloadMenuContent();
            base.LoadContent();

            // A 16×16 texture filled with black at alpha (byte)(255 * 0.8f) = 204, stretched to
            // 2000×1080 below to dim everything under the popup.
            var tex = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
            var data = new Color[256];
            for (var i = 0; i < 256; i++) data[i] = Color.FromNonPremultiplied(0, 0, 0, (byte)(255 * 0.8f));
            tex.SetData(data);

            _uiObjects = new List<IUIObject>()
            {
                new UIImage(tex)
                {
                    Align = Alignment.Center,
                    Size = new Vector2(2000, 1080),
                    Opacity = 1,
                },
                new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(939, 768)
                },
                new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(939, 768)
                },
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(328, 201, 0, 0)
                },
                new SimpleButton(
                    Content.Load<Texture2D>("Sprites/GeneralStore/CancelButton"),
                    new ButtonOnClickOrTap(() => _needBack = true))
                {
                    // Cancel only sets _needBack; HandleInput does the closing.
                    Align = Alignment.Center,
                    Margin = new Offset(314, 301, 0, 0),
                    Size = new Vector2(178, 162),
                    ScaleFactor = 1.2f,
                    
                },
                new UIText(Content,"AchievementTitleFont" + SpaceKitty.FontSuff, LocalizationManager.Instance.GetLocalizedString("AntiAdPopup"), new Rectangle(0,0,600, 100),Alignment.Center)
                {
                    Margin = new Offset(0, -75, 0, 0),
                    TextAlign = Alignment.Center,
                    Align = Alignment.Center,
                },
            };

            // The click only hides the banner; closing after a purchase comes from the check in
            // Update.
            _adsButton = new SimpleButton(Content.Load<Texture2D>("Sprites/GeneralStore/AdsButton"),
                new ButtonOnClickOrTap(() =>
                {
                    AdsManager.Instance.HideBanner();
                }))
            {
                Align = Alignment.Center,
                Margin = new Offset(0, 75, 0, 0),
                Size = new Vector2(311, 145),
                ScaleFactor = 1.2f,
            };
            _uiObjects.Add(_adsButton);
            _isLoading = false;
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }


        public override void Draw(GameTime gameTime)
        {
            // Nothing is drawn until LoadContent has built the list.
            if (_isLoading)
            {
                return;
            }
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate,
                SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null,
                Camera.ScreenMatrix());

            foreach (var uiObject in _uiObjects)
            {
                uiObject.Draw(ScreenManager.SpriteBatch);
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // base.Update still runs during loading; only the UI updates and the purchase check
            // are skipped.
            if (_isLoading)
            {
                return;
            }
            foreach (var uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }

            // Once the purchase is owned, this sets _needBack on every frame, and the next
            // HandleInput closes the popup.
            if (LicenseManager.Instance.GetInappPurchased("noadv"))
            {
                if (_adsButton != null)
                {
                    _adsButton.Enabled = false;
                    _needBack = true;
                }
            }
        }

        public override void HandleInput(InputState input)
        {
            // Each key counts on release, from keyboard state index 0 only.
            if (

                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                    ||
                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space))
                    ||
                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Keys.Escape))
                    )
            {
                _needBack = true;
            }
            foreach (var uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }
            if (_needBack)
            {
                // Cleared first so the closing steps run once per request.
                _needBack = false;
                LeftAdIcon.RestartAnimation = true;

                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.ShowHUD();
                }
                ExitScreen();
                TutorialManager.Instance.NeedShopTutorial = false;

                // The score board is added back only when one was given, a level exists, and the
                // top screen is a LevelScreen.
                if (_scoreBoardScreen != null && LevelScreen.CurrentScreen != null && ScreenManager.CurrentTopScreen is LevelScreen)
                {
                    ScreenManager.CurrentInstance.AddScreen(_scoreBoardScreen);
                }

                //Resume game play                	   
                CameraDirector.Instance.Active = true;
            }
            else
            {
                // Runs on every input pass while the popup stays open, so the level HUD stays
                // hidden, the camera stays stopped and PauseClicked is set again each time.
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.HideHUD();
                }
                CameraDirector.Instance.Active = false; //Pause the game		        	
                LevelScreen.PauseClicked = true;
            }
        }

        /// <summary>
        /// Back closes the popup the same way as cancel.
        /// </summary>
        public override void BackButton()
        {
            _needBack = true;
        }
    }
}
