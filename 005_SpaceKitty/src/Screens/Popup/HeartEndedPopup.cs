using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.UI;
using Microsoft.Xna.Framework.Input;
using Math = System.Math;
#if NETFX_CORE
using Windows.System.Profile;
#endif
using SpaceKitty.Engine.GameTimer;


namespace SpaceKitty.Screens.Popup
{
    class HeartEndedPopup : GameScreen
    {
        private List<IUIObject> _uiObjects;
        private bool _needBack;
        private bool _isLoading;
        private UIText _countText;
        private UIText _countCoins;
        private UIText _countHeart;
        private UIText _countSuperSkill;
        private UIText _waitText;
        private UIText _firstString, _secondString, _thirdString;
        private TutorialShopArrow _tutorialArrow;
        private int _needCoins = 0;
        private int _lastBuyCount;
        private int _notEnoughRaiseCount;
        private float _time = 0f;
        private float _heartTime = 0f;

        public HeartEndedPopup()
        {
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            _uiObjects = new List<IUIObject>();
            RedToWhiteAnimation = false;
        }
        #region IScreen

        public override void LoadContent()
        {
            _isLoading = true;
            Content = PreloadContentManager.Instance.PreloadMenuContent();

            base.LoadContent();

            var blackTexture = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);

            Color[] data = new Color[256];
            for (var i = 0; i < 256; i++)
                data[i] = Color.FromNonPremultiplied(0, 0, 0, 204);//получили 80% шторку

            blackTexture.SetData(data);

            _uiObjects = new List<IUIObject>
                             {
                                 new UIImage(blackTexture) { Align = Alignment.Center, Size = new Vector2(2000, 1080), Opacity = 1},
                                 new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground"+SpaceKitty.BackgroundResourceSuff))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(0f, 0f, 0f, 0f),
                                     Size = new Vector2(939, 768)
                                 },
                                 new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge"+SpaceKitty.BackgroundResourceSuff))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(0f, 0f, 0f, 0f),
                                     Size = new Vector2(939, 768)
                                 },
                                 new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge"))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(328f, 201 , 0f, 0f)
                                 },
                                 new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/OkButton"), () => { _needBack = true; })
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(314f, 301f, 0f, 0f),
                                     Size = new Vector2(178, 162),
                                     ScaleFactor = 1.2f
                                 },
                                 new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButtonEdge"))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(-336f, 211, 0f, 0f)
                                 },
                                 new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButton"), () => { ExitScreen(); ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen()); })
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(-277f, 311f, 0f, 0f),
                                     Size = new Vector2(130, 113),
                                     ScaleFactor = 1.2f
                                 },
                                 new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/HUD"))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(-3f, -256f, 0f, 0f),
                                     Size = new Vector2(586, 113),
                                 }
                             };

            _countHeart = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1),
                Scale = new Vector2(0.8f, 0.8f),
                Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0
            };

            _countSuperSkill = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2),
                Scale = new Vector2(0.8f, 0.8f),
                Angel = ProgressManager.Instance.SuperSkillCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0
            };

            _countCoins = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 3),
                Scale = new Vector2(0.8f, 0.8f)
            };

            _uiObjects.Add(_countHeart);
            _uiObjects.Add(_countSuperSkill);
            _uiObjects.Add(_countCoins);


            _firstString = new UIText(Content, "SettingsScreenFont"+SpaceKitty.FontSuff, LocalizationManager.Instance["LostLifeLine1"])
            {
                Align = Alignment.Center,
                TextAlign = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(600, 150),
                Margin = new Offset(0, -155, 0, 0),
            };
            _uiObjects.Add(_firstString);
            _secondString = new UIText(Content, "SettingsScreenFont"+SpaceKitty.FontSuff, LocalizationManager.Instance["LostLifeLine2"])
            {
                Align = Alignment.Center,
                TextAlign = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(600, 150),
                Margin = new Offset(-80, -100, 0, 0),
            };
            _uiObjects.Add(_secondString);
            _waitText = new UIText(Content, "SettingsScreenFont"+SpaceKitty.FontSuff, ProgressManager.Instance.RemaingNextRestoreHeartString)
            {
                Align = Alignment.Center,
                TextAlign = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(600, 150),
                Margin = new Offset(0, -100, 0, 0),
            };
            _uiObjects.Add(_waitText);
            _thirdString = new UIText(Content, "SettingsScreenFont"+SpaceKitty.FontSuff, LocalizationManager.Instance["LostLifeLine3"])
            {
                Align = Alignment.Center,
                TextAlign = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(600, 150),
                Margin = new Offset(0, -45, 0, 0),
            };
            _uiObjects.Add(_thirdString);

            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuyHeart(ProgressManager.HeartList[0]);
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(275f, 27f, 0f, 0f),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-126f, 29f, 0, 0)
            });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", "+" + ProgressManager.HeartList[0])
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-276f, 62, 0, 0),
                Scale = new Vector2(0.8f, 0.8f),
            });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.HeartCostList[0].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(77, 62, 0, 0),
                Scale = new Vector2(0.8f, 0.8f),
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170f, 32f, 0, 0)
            });

            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuyHeart(ProgressManager.HeartList[3]);
            })
            {
                Mute = true,
                Align = Alignment.Center,
                Margin = new Offset(275f, 131f, 0f, 0f),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-126f, 136f, 0, 0)
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Infinity"))
            {
                Align = Alignment.Center,
                Margin = new Offset(-273, 134, 0, 0)
            });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.HeartCostList[3].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(41, 169, 0, 0),
                Scale = new Vector2(0.8f, 0.8f),
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170f, 139f, 0, 0)
            });
            ProgressManager.Instance.ChangeHeartCount += UpdateCount;
            ProgressManager.Instance.NotEnoughCoins += NotEnoughCoins;
            if (ProgressManager.Instance.HeartCount == 0 && TutorialManager.Instance.NeedShopTutorial)
            {
                _countHeart.Foreground = Color.Red;
                _heartTime = 0f;
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.5), () => _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
                {
                    Align = Alignment.Center,
                    Foreground = Color.Red,
                    Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1),
                    Scale = new Vector2(0.7f, 0.7f),
                    Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0
                }));
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(2.5), () => HeartRedToWhiteAnimation = true);
            }
            _isLoading = false;
        }

        private void UpdateCount(object sender, EventArgs eventArgs)
        {
            _countHeart.Text = ProgressManager.Instance.HeartCountString;
            _countHeart.Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1);
            _countHeart.Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0;

            _countCoins.Text = ProgressManager.Instance.CoinsCountString;
            _countCoins.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 3);
            _countCoins.Foreground = Color.White;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 3),
                Scale = new Vector2(0.7f, 0.7f),
            }));
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1),
                Scale = new Vector2(0.7f, 0.7f),
                Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? (float)(Math.PI / 2) : 0
            }));
        }

        private async void NotEnoughCoins(object sender, EventArgs eventArgs)
        {
            _countCoins.Foreground = Color.Red;
            _time = 0f;
            AudioManager.PlaySound("Click");

            var priceNeedCoins = await LicenseManager.Instance.GetPriceInApp("coins" + _needCoins, true);
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.Red,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 3),
                Scale = new Vector2(0.8f, 0.8f),
            }));

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Add(new FastBuyPopup(Content, _needCoins, priceNeedCoins, () =>
            {
                BuyHeart(_lastBuyCount);
            })));

            if (!RedToWhiteAnimation && _time == 0)
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.1), () => RedToWhiteAnimation = true);
            _notEnoughRaiseCount++;
        }

        private void BuyHeart(int count)
        {
            _lastBuyCount = count;
            if (count == 7) _needCoins = 210;
            if (count == Int32.MaxValue) _needCoins = 2000;

            ProgressManager.Instance.AddHeart(count);
        }

        public override void UnloadContent()
        {
            // A closed popup neither hears the coin events nor lets its fast buy spend coins later.
            ProgressManager.Instance.ChangeHeartCount -= UpdateCount;
            ProgressManager.Instance.NotEnoughCoins -= NotEnoughCoins;
            foreach (var item in _uiObjects)
                if (item is FastBuyPopup) ((FastBuyPopup)item).IsEnabled = false;
            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            if (_isLoading)
                return;

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

            foreach (var item in _uiObjects)
                item.Draw(ScreenManager.SpriteBatch);

            ScreenManager.SpriteBatch.End();
        }

        public Boolean RedToWhiteAnimation { get; set; }
        public Boolean HeartRedToWhiteAnimation { get; set; }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            _waitText.Text = ProgressManager.Instance.RemaingNextRestoreHeartString;
            _waitText.Size = new Vector2(50, 150);
            _waitText.Margin = new Offset(80, -100, 0, 0);

            if (ProgressManager.Instance.HeartCount > 0)
            {
                _waitText.Text = "";

                _firstString.Text = "";
                _secondString.Text = "";
                _thirdString.Text = "";
            }

            if (RedToWhiteAnimation)
            {
                var t = (float)gameTime.ElapsedGameTime.TotalSeconds;

                _time += t;

                var newScale = (byte)Math.Round(255 * _time);

                if (_time > 0 && _time < 1)
                {
                    _countCoins.Foreground.R = 255;
                    _countCoins.Foreground.G = newScale;
                    _countCoins.Foreground.B = newScale;
                }

                if (_time >= 1f)
                {
                    RedToWhiteAnimation = false;
                    _time = 0f;
                }
            }

            if (HeartRedToWhiteAnimation)
            {
                var t = (float)gameTime.ElapsedGameTime.TotalSeconds;

                _heartTime += t;

                var newScale = (byte)Math.Round(255 * _heartTime);

                if (_heartTime > 0 && _heartTime < 1)
                {
                    _countHeart.Foreground.R = 255;
                    _countHeart.Foreground.G = newScale;
                    _countHeart.Foreground.B = newScale;
                }

                if (_heartTime >= 1f)
                {
                    HeartRedToWhiteAnimation = false;
                    _heartTime = 0f;
                }
            }

            if (_isLoading)
                return;

            foreach (var item in _uiObjects)
                item.Update(gameTime);
        }
        public override void HandleInput(InputState input)
        {            
            if (input.CurrentKeyboardStates[(int)PlayerIndex.One].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[(int)PlayerIndex.One].IsKeyDown(Keys.Enter) ||
                input.CurrentKeyboardStates[(int)PlayerIndex.One].IsKeyUp(Keys.Space) && input.LastKeyboardStates[(int)PlayerIndex.One].IsKeyDown(Keys.Space) ||
                input.CurrentKeyboardStates[(int)PlayerIndex.One].IsKeyUp(Keys.Escape) && input.LastKeyboardStates[(int)PlayerIndex.One].IsKeyDown(Keys.Escape))
            {
                _needBack = true;
            }

            foreach (var item in _uiObjects)
                item.HandleInput(input);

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
                if (LevelScreen.CurrentScreen != null)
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

        #region Help Methods

        private static Offset ConvertMargin(string str, int key)
        {
            switch (key)
            {
                case 1:
                    if (ProgressManager.Instance.HeartCount == Int32.MaxValue)
                        return new Offset(-220, -253, 0, 0);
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
                        return new Offset(-64, -253, 0, 0);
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
                default:
                    return new Offset(0, -223, 0, 0);
            }
        }
        #endregion
    }
}
