/*
 * Shows a modal store hub over whatever screen is current, with a dimmed backdrop, three buttons
 * that each open a specific store screen, an OK button, an optional ads button, item count labels
 * and a shop tutorial arrow. LoadContent builds everything into one list of UI objects, and
 * Update, Draw and HandleInput each walk that list in order. Closing is deferred: the OK button,
 * the Enter, Space and Escape keys, and BackButton only set a flag. HandleInput acts on that flag
 * after the objects have seen input, restoring the level HUD, unpausing and possibly leaving the
 * level. LoadContent subscribes to the super skill count change event and UnloadContent
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens.Popup
{
    internal class GeneralStoreScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Drawn in list order, so the dimming backdrop is first and later entries (labels, arrows,
        /// out effects) appear on top of it.
        /// </summary>
        private List<IUIObject> _uiObjects;
        private UIText _countHeart;
        private UIText _countSuperSkill;
        private UIText _countCoins;
        private SimpleButton _adsButton;
        private TutorialShopArrow _tutorialArrow;
        /// <summary>
        /// Close request set by the OK button, the keys or BackButton; HandleInput clears it and
        /// performs the actual exit in the same call.
        /// </summary>
        private bool _needBack;
        /// <summary>
        /// Draw and Update return early while this is true.
        /// </summary>
        private bool _isLoading;

        #endregion

        public GeneralStoreScreen()
        {
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            // Zero transition times make the popup appear and disappear in a single frame.
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            _uiObjects = new List<IUIObject>();
        }

        public override void LoadContent()
        {
            // Each menu screen that currently exists and has a HUD gets it hidden; any of them may
            // be null.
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
            // A 16x16 texture filled with black at alpha 204 of 255 (about 80% opacity), later
            // stretched to 2000x1080 to dim everything behind the popup.
            Texture2D bgTexture = new Texture2D(Engine.ScreenManager.ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
            Color[] colors = new Color[16 * 16];
            for (int i = 0; i < 16 * 16; i++)
            {
                colors[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }
            bgTexture.SetData(colors);

            _uiObjects = new List<IUIObject>
            {
                new UIImage(bgTexture) { Align = Alignment.Center, Size = new Vector2(2000, 1080), Opacity = 1f },
                new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff)) { Align = Alignment.Center, Margin = new Offset(0f, 0f, 0f, 0f), Size = new Vector2(939, 768) },
                new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff)) { Align = Alignment.Center, Margin = new Offset(0f, 0f, 0f, 0f), Size = new Vector2(939, 768) },
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge")) { Align = Alignment.Center, Margin = new Offset(328f, 201f, 0f, 0f) },
                new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/OkButton"), 
                    () =>
                    {
                        // Only requests closing; HandleInput performs the exit so the level-state
                        // restore runs in one place.
                        _needBack = true;
                    })
                    { Align = Alignment.Center, Margin = new Offset(314f, 301f, 0f, 0f), Size = new Vector2(178, 162), ScaleFactor = 1.2f },
                new SimpleButton(Content.Load<Texture2D>("Sprites/GeneralStore/SuperSkillButton"), 
                    () =>
                    {
                        // The store buttons close this popup and push their own screen directly,
                        // bypassing the _needBack path, so the level is not unpaused and its HUD
                        // is not restored here.
                        ExitScreen();
                        Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new SuperSkillStoreScreen());
                    })
                    { Align = Alignment.Center, Margin = new Offset(0f, 20f, 0f, 0f), Size = new Vector2(207, 237), ScaleFactor = 1.2f },
                new SimpleButton(Content.Load<Texture2D>("Sprites/GeneralStore/CoinsButton"), 
                    () =>
                    {
                        ExitScreen();
                        Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new CoinsStoreScreen());
                    })
                    { Align = Alignment.Center, Margin = new Offset(220f, 20f, 0f, 0f), Size = new Vector2(207, 237), ScaleFactor = 1.2f },
                new SimpleButton(Content.Load<Texture2D>("Sprites/GeneralStore/HeartButton"), 
                    () =>
                    {
                        ExitScreen();
                        Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new HeartStoreScreen());
                    })
                    { Align = Alignment.Center, Margin = new Offset(-220f, 20f, 0f, 0f), Size = new Vector2(207, 237), ScaleFactor = 1.2f },
                new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/HUD")){ Align = Alignment.Center, Margin = new Offset(-3f, -256f, 0f, 0f), Size = new Vector2(586, 113) }
            };

            // The ads button is only created while "noadv" is not purchased; Update disables it if
            // that purchase completes while the popup is open.
            if (!LicenseManager.Instance.GetInappPurchased("noadv"))
            {
                
                _adsButton = new SimpleButton(Content.Load<Texture2D>("Sprites/GeneralStore/AdsButton"),
                    () =>
                    {
                        AdsManager.Instance.HideBanner(false);
                    })
                { Align = Alignment.Center, Margin = new Offset(0f, 215f, 0f, 0f), Size = new Vector2(311, 145), ScaleFactor = 1.2f };
                _uiObjects.Add(_adsButton);
            }

            // Each label gets its offset from ConvertMargin, based on the text length. A count
            // equal to Int32.MaxValue is drawn rotated by PI/2. Coins have no such rotation case.
            _countHeart = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString) { Align = Alignment.Center, Foreground = Color.White, Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1), Scale = new Vector2(0.8f, 0.8f), Angel = (ProgressManager.Instance.HeartCount == Int32.MaxValue ? (float)(Math.PI/2) : 0f) };
            _countSuperSkill = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString) { Align = Alignment.Center, Foreground = Color.White, Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2), Scale = new Vector2(0.8f, 0.8f), Angel = (ProgressManager.Instance.SuperSkillCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0f) };
            _countCoins = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString) { Align = Alignment.Center, Foreground = Color.White, Margin =  ConvertMargin(ProgressManager.Instance.CoinsCountString, 3), Scale = new Vector2(0.8f, 0.8f) };
            _uiObjects.Add(_countHeart);
            _uiObjects.Add(_countSuperSkill);
            _uiObjects.Add(_countCoins);

            // With zero hearts, the three checks overlap. Under 70 coins, only the left arrow is
            // added. Between 70 and 139 coins, only the third block runs. At 140 or more, both the
            // first and third blocks run, so two right arrows with the same margin are added and
            // _tutorialArrow references the second one.
            if (TutorialManager.Instance.NeedShopTutorial)
            {
                if (ProgressManager.Instance.HeartCount == 0 && ProgressManager.Instance.CoinsCount >= 140)
                {
                    _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Right)
                    {
                        Angle = 0f,
                        Align = Alignment.Center,
                        Margin = new Offset(0, 15, 395, 0)
                    };
                    _uiObjects.Add(_tutorialArrow);
                }
                if (ProgressManager.Instance.HeartCount == 0 && ProgressManager.Instance.CoinsCount < 70 && TutorialManager.Instance.NeedShopTutorial)
                {
                    _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Left)
                    {
                        Angle = (float) Math.PI,
                        Align = Alignment.Center,
                        Margin = new Offset(395, 15, 0, 0)
                    };
                    _uiObjects.Add(_tutorialArrow);
                }
                if (ProgressManager.Instance.HeartCount == 0 && ProgressManager.Instance.CoinsCount >= 70 && TutorialManager.Instance.NeedShopTutorial)
                {
                    _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Right)
                    {
                        Align = Alignment.Center,
                        Margin = new Offset(0, 15, 395, 0)
                    };
                    _uiObjects.Add(_tutorialArrow);
                }
            }

            // The handler holds a reference to this screen, so it must be removed in
            // UnloadContent.
            ProgressManager.Instance.ChangeSuperSkillCount += UpdateSuperSkillCount;

            _isLoading = false;
        }

        /// <summary>
        /// Refreshes the super skill label's text, offset and rotation the same way LoadContent set
        /// them. After 0.1 seconds the timer appends a text-out effect at a fixed offset. These
        /// effects are added to _uiObjects and nothing in this class removes them.
        /// </summary>
        private void UpdateSuperSkillCount(object sender, EventArgs e)
        {
            _countSuperSkill.Text = ProgressManager.Instance.SuperSkillCountString;
            _countSuperSkill.Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2);
            _countSuperSkill.Angel = (ProgressManager.Instance.SuperSkillCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0f);
            Timer.Instance.AddTimer(
                TimeSpan.FromSeconds(0.1f),
                () =>
                {
                    _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString) { Align = Alignment.Center, Foreground = Color.White, Margin = new Offset(52, 238, 0, 0), Scale = new Vector2(0.7f, 0.7f), Angel = (ProgressManager.Instance.SuperSkillCount == Int32.MaxValue?(float)(Math.PI / 2):0f)  });
                },
                "");
        }

        /// <summary>
        /// Removes the handler added in LoadContent so later count changes no longer touch this
        /// screen's labels.
        /// </summary>
        public override void UnloadContent()
        {
            ProgressManager.Instance.ChangeSuperSkillCount -= UpdateSuperSkillCount;
            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            if (_isLoading)
            {
                return;
            }

            // Immediate sort mode draws each object as it is submitted, which keeps list order as
            // the layering. Camera.ScreenMatrix applies the shared screen transform.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            foreach (var obj in _uiObjects)
            {
                obj.Draw(ScreenManager.SpriteBatch);
            }
            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs before the loading check so the screen's own state advances
            // even while content is loading.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (_isLoading)
            {
                return;
            }

            foreach (var obj in _uiObjects)
            {
                obj.Update(gameTime);
            }

            // Checked every frame so the ads button stops working as soon as the purchase is
            // recorded.
            if (LicenseManager.Instance.GetInappPurchased("noadv"))
            {
                if (_adsButton != null)
                {
                    _adsButton.Enabled = false;
                }
            }
        }

        public override void HandleInput(InputState input)
        {
            // Each key triggers on release: it must be up now and down in the previous state. Only
            // the first keyboard state is read.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter) ||
                input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space) ||
                input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape)
                )
            {
                _needBack = true;
            }

            // Objects receive input before the flag is checked, so an OK tap closes the popup in
            // the same call.
            foreach (var obj in _uiObjects)
            {
                obj.HandleInput(input);
            }

            // Order matters on close. The level HUD is shown, the popup exits, and the shop
            // tutorial is switched off. If a level exists, it is unpaused and, with zero hearts
            // and a LevelScreen on top, sent back to level selection. The camera director is
            // re-enabled last.
            if (_needBack)
            {
                _needBack = false;
                if (LevelScreen.CurrentScreen != null)
                    LevelScreen.CurrentScreen.ShowHUD();
                ExitScreen();
                TutorialManager.Instance.NeedShopTutorial = false;

                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.IsPause = false;

                    if (ProgressManager.Instance.HeartCount == 0 && ScreenManager.CurrentTopScreen is LevelScreen)
                    {
                        LevelScreen.CurrentScreen.GoToSelectLevel();
                    }
                }
                CameraDirector.Instance.Active = true;
            }
            else
            {
                // While the popup stays open, every call re-hides the level HUD, disables the
                // camera director and sets PauseClicked, keeping the level paused underneath.
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.HideHUD();
                }
                CameraDirector.Instance.Active = false;
                LevelScreen.PauseClicked = true;
            }
        }

        /// <summary>
        /// Like the OK button and the keys, only requests closing; HandleInput performs it.
        /// </summary>
        public override void BackButton()
        {
            _needBack = true;
        }


        /// <summary>
        /// Picks a label offset from the item number (1 heart, 2 super skill, 3 coins, 4 also keyed
        /// to HeartCount) and the string length. For example, a coin count of "25" has length 2 and
        /// returns (145, -250). A heart count at Int32.MaxValue returns (-220, -253), ignoring the
        /// length. Lengths beyond the listed cases fall back to an x of 0, and an unknown number
        /// returns (0, -223).
        /// </summary>
        private static Offset ConvertMargin(string str, int numButton)
        {
            switch (numButton)
            {
                case 1:
                    if (ProgressManager.Instance.HeartCount == Int32.MaxValue)
                    {
                        return new Offset(-220, -253, 0, 0);
                    }
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(-210, -250, 0, 0);
                        case 2:
                            return new Offset(-229, -250, 0, 0);
                        default:
                            return new Offset(0, -250, 0, 0);
                    }
                case 2:
                    if (ProgressManager.Instance.SuperSkillCount == Int32.MaxValue)
                    {
                        return new Offset(-64, -253, 0, 0);
                    }
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(-56, -250, 0, 0);
                        case 2:
                            return new Offset(-71, -250, 0, 0);
                        case 3:
                            return new Offset(-90, -250, 0, 0);
                        default:
                            return new Offset(0, -253, 0, 0);
                    }
                case 3:
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(171, -250, 0, 0);
                        case 2:
                            return new Offset(145, -250, 0, 0);
                        case 3:
                            return new Offset(130, -250, 0, 0);
                        case 4:
                            return new Offset(115, -250, 0, 0);
                        default:
                            return new Offset(0, -250, 0, 0);
                    }
                case 4:
                    if (ProgressManager.Instance.HeartCount == Int32.MaxValue)
                    {
                        return new Offset(-170, -253, 0, 0);
                    }
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(-145, -250, 0, 0);
                        case 2:
                            return new Offset(-164, -250, 0, 0);
                        default:
                            return new Offset(0, -250, 0, 0);
                    }
                default:
                    return new Offset(0, -223, 0, 0);
            }
        } 
    }
}
