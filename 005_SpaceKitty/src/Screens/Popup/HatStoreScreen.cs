/*
 * Runs a popup hat shop over the current screen. LoadContent builds one ordered list of UI
 * objects: a dim backdrop, frames, four hat buttons with price labels, a buy-all button, OK and
 * store links, and a coin counter. Draw, Update and HandleInput walk that list every frame. A hat
 * tap goes to BuyHat, which either passes an owned hat to HatManager or charges coins, saves
 * progress, buys and equips it; HatManager's Changed event then runs UpdateView to refresh the
 * buttons. A shortfall runs NotEnoughCoins, which reddens the counter, opens a fast-buy popup that
 * retries the last hat, and starts a fade back to white that Update drives. Closing is requested
 * through the _needBack flag, which HandleInput acts on after the UI objects have seen the input.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Color = Microsoft.Xna.Framework.Color;
using SpaceKitty.Objects.Effects;
#endregion

namespace SpaceKitty.Screens.Popup
{
    class HatStoreScreen : GameScreen
    {
        /// <summary>
        /// Parallel to HatCostList: the same index pairs a hat name with its price, so "Pirate"
        /// costs 320 and "all" costs 999. BuyHat finds the price through IndexOf, so a name missing
        /// from this list gives index -1 and an out-of-range exception.
        /// </summary>
        public static List<string> HatList = new List<string>() { "Puss", "Kitty", "Pirate", "Crown","all" };
        public static List<int> HatCostList = new List<int>() { 160,240,320,400,999 };

        /// <summary>
        /// Draw order is list order, so the backdrop added first is at the bottom and objects
        /// appended later, such as text effects and the fast-buy popup, draw on top.
        /// </summary>
        private List<IUIObject> _uiObjects;

        private UIText _countText;
        private UIText _countCoins;

        private FastBuyPopup _fastBuyPopup;

        private TutorialShopArrow _tutorialArrow;

        /// <summary>
        /// Set by the OK button, BackButton or the Enter, Space and Escape keys; HandleInput reads
        /// it and clears it when it closes the screen.
        /// </summary>
        private bool _needBack = false;
        /// <summary>
        /// True while LoadContent runs, so Draw skips drawing and Update skips the UI objects until
        /// the list and fields are all built.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Coin-pack size offered by the fast-buy popup, computed in BuyHat before the
        /// affordability check so NotEnoughCoins can read it.
        /// </summary>
        private int _needCoins;

        /// <summary>
        /// Remembered so the fast-buy popup's callback can retry the same purchase once coins have
        /// been added.
        /// </summary>
        private string _lastBuyHat;
        public bool RedToWhiteAnimation { get; set; }
        /// <summary>
        /// Counts NotEnoughCoins calls; it is checked against 4 before being incremented, so the
        /// arrow block runs on the fifth call and on every fourth call after that.
        /// </summary>
        private int _notEnoughRaiseCount;

        #region Hats
        private SimpleButton _hat1Button;
        private SimpleButton _hat2Button;
        private SimpleButton _hat3Button;
        private SimpleButton _hat4Button;
        private SimpleButton _hatAllButton;
        /// <summary>
        /// True while at least one of the four single hats is unbought; Update only ties the
        /// buy-all button to the popup state while this holds.
        /// </summary>
        private bool _needAllButton = false;

        private UIText _hat1CostText;
        private UIText _hat2CostText;
        private UIText _hat3CostText;
        private UIText _hat4CostText;

        private UIImage _hat1CostImage;
        private UIImage _hat2CostImage;
        private UIImage _hat3CostImage;
        private UIImage _hat4CostImage;
        #endregion


        /// <summary>
        /// Seconds into the red-to-white fade of the coin counter; zero means no fade is running,
        /// and NotEnoughCoins only schedules a new fade then.
        /// </summary>
        float _time;
        public HatStoreScreen()
                :
                base()
        {
            IsPopup = true;

            EnabledGestures = GestureType.Tap;

            // Zero transition times make the popup appear and vanish at once, with no fade.
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;

            _uiObjects = new List<IUIObject>();
        }

        public override void LoadContent()
        {

            _isLoading = true;

            // Shares the preloaded menu content manager, so textures loaded here come from the
            // same cache as the menus.
            Content = PreloadContentManager.Instance.PreloadMenuContent();

            base.LoadContent();

            // A 16x16 texture holds 256 pixels, each black at alpha 204 of 255, about 80 percent
            // opaque; stretched to 2000x1080, it dims whatever screen lies under the popup.
            Texture2D _backBox = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
            Color[] color = new Color[256];
            for (var i = 0; i < 256; i++)
            {
                color[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }

            _backBox.SetData(color);

            _uiObjects = new List<IUIObject>()
            {
                new UIImage(_backBox) { Align = Alignment.Center, Size = new Vector2(2000, 1080), Opacity = 1},
                new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff)) { Align = Alignment.Center, Margin = new Offset(0, 0, 0, 0), Size = new Vector2(939, 768) },
                new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff)) { Align = Alignment.Center, Margin = new Offset(0, 0, 0, 0), Size = new Vector2(939, 768) },
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/BuySelector4")) {Align = Alignment.Center, Margin = new Offset(320,-9, 0, 0)}
            };

            // The buy-all button runs BuyHat with HatList[4], "all", at the 999 price; it is muted
            // like the hat buttons.
            _hatAllButton = new SimpleButton(Content.Load<Texture2D>("Sprites/Hats/AllHalts"), () =>
            {
                BuyHat(HatList[4]);
            }) {Mute = true, Align = Alignment.Center, Margin = new Offset(17, 225, 0, 0), Size = new Vector2(495, 96), ScaleFactor = 1.05f };
            _uiObjects.Add(_hatAllButton);
            _uiObjects.AddRange(new List<IUIObject>() { 
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge")) { Align = Alignment.Center, Margin= new Offset(328,201,0,0)},
                new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/OkButton"),() =>
                {
                    _needBack = true;
                }) { Align = Alignment.Center, Margin= new Offset(314,301,0,0), Size = new Vector2(178,162), ScaleFactor = 1.2f},
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButtonEdge")) { Align = Alignment.Center, Margin= new Offset(-336,211,0,0)},
                new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButton"), () =>
                {
                    // Exits before adding the general store, so the two popups are not stacked.
                    this.ExitScreen();
                    ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen());
                }) { Align = Alignment.Center, Margin= new Offset(-277,311,0,0), Size = new Vector2(130,113), ScaleFactor = 1.2f},

            });

            var backCount = new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/CountBack"), () =>
            {
                this.ExitScreen();
                ScreenManager.CurrentInstance.AddScreen(new CoinsStoreScreen());
            })
            { Align = Alignment.Center, Margin = new Offset(0, -260, 0, 0), Size = new Vector2(230, 103) };
            _uiObjects.Add(backCount);
            // All four hat buttons follow one pattern: the button calls BuyHat with its HatList
            // index, and its preview image, price text and coin icon are kept in fields so
            // UpdateView can hide the price once that hat is owned. The textures given here are
            // replaced by UpdateView at the end of LoadContent.
            _hat1Button = new SimpleButton(Content.Load<Texture2D>("Sprites/Hats/inactive"), () =>
            {
                BuyHat(HatList[0]);
            }) { Mute = true, Align = Alignment.Center, Margin = new Offset(275, -187, 0, 0), Size = new Vector2(115, 115), ScaleFactor = 1.2f };
            _uiObjects.Add(_hat1Button);
            foreach (var obj in new List<IUIObject>()
            {
                new UIImage(Content.Load<Texture2D>("Sprites/Hats/Hats12_shop")) {Align = Alignment.Center, Size =  new Vector2(128,128), Margin = new Offset(-244,-185,0,0)},
                (_hat1CostText = new UIText(Content, "DeskNumberFont", HatCostList[0].ToString()) { Align = Alignment.Center, Foreground = Color.White, Size = new Vector2(50,150), Margin = new Offset(40,-152), Scale = new Vector2(0.8f)}),
                (_hat1CostImage = new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1")) { Align = Alignment.Center, Size =  new Vector2(72,72), Margin = new Offset(170,-182)})
            })
            {
                _uiObjects.Add(obj);
            }

            _hat2Button = new SimpleButton(Content.Load<Texture2D>("Sprites/Hats/active"), () =>
            {
                BuyHat(HatList[1]);
            }) { Mute = true, Align = Alignment.Center, Margin = new Offset(275, -80, 0, 0), Size = new Vector2(115, 115), ScaleFactor = 1.2f };
            _uiObjects.Add(_hat2Button);
            foreach (var obj in new List<IUIObject>()
            {
                new UIImage(Content.Load<Texture2D>("Sprites/Hats/Hats15_shop")) {Align = Alignment.Center, Size =  new Vector2(128,128), Margin = new Offset(-244,-78,0,0)},
                (_hat2CostText = new UIText(Content, "DeskNumberFont", HatCostList[1].ToString()) { Align = Alignment.Center, Foreground = Color.White, Size = new Vector2(50,150), Margin = new Offset(40,-45), Scale = new Vector2(0.8f)}),
                (_hat2CostImage = new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1")) { Align = Alignment.Center, Size =  new Vector2(72,72), Margin = new Offset(170,-75)})
            })
            {
                _uiObjects.Add(obj);
            }

            _hat3Button = new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuyHat(HatList[2]);
            }) { Mute = true, Align = Alignment.Center, Margin = new Offset(275, 27, 0, 0), Size = new Vector2(115, 115), ScaleFactor = 1.2f };
            _uiObjects.Add(_hat3Button);
            foreach (var obj in new List<IUIObject>()
            {
                new UIImage(Content.Load<Texture2D>("Sprites/Hats/Hats14_shop")) {Align = Alignment.Center, Size =  new Vector2(128,128), Margin = new Offset(-244,29,0,0)},
                (_hat3CostText = new UIText(Content, "DeskNumberFont", HatCostList[2].ToString()) { Align = Alignment.Center, Foreground = Color.White, Size = new Vector2(50,150), Margin = new Offset(36,62), Scale = new Vector2(0.8f)}),
                (_hat3CostImage = new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1")) { Align = Alignment.Center, Size =  new Vector2(72,72), Margin = new Offset(170,32)})
            })
            {
                _uiObjects.Add(obj);

            }

            _hat4Button = new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuyHat(HatList[3]);
            }) { Mute = true, Align = Alignment.Center, Margin = new Offset(275, 131, 0, 0), Size = new Vector2(115, 115), ScaleFactor = 1.2f };
            _uiObjects.Add(_hat4Button);
            foreach (var obj in new List<IUIObject>()
            {
                new UIImage(Content.Load<Texture2D>("Sprites/Hats/Hats8_shop")) {Align = Alignment.Center, Size =  new Vector2(128,128), Margin = new Offset(-244,136,0,0)},
                (_hat4CostText = new UIText(Content,"DeskNumberFont", HatCostList[3].ToString()) { Align = Alignment.Center, Foreground = Color.White, Size = new Vector2(50,150), Margin = new Offset(36,169), Scale = new Vector2(0.8f)}),
                (_hat4CostImage = new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1")) { Align = Alignment.Center, Size =  new Vector2(72,72), Margin = new Offset(170,139)})
            })
            {
                _uiObjects.Add(obj);
            }

            // The coin counter's margin depends on the length of its text, so ConvertMargin must
            // be applied again whenever the text changes, as UpdateCount does.
            _countCoins = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                Scale = new Vector2(0.7f)
            };
            _uiObjects.Add(_countCoins);

            // Both subscriptions are removed in UnloadContent; while the screen is loaded, a coin
            // shortfall reported by ProgressManager and any hat change reported by HatManager
            // reach this screen.
            ProgressManager.Instance.NotEnoughCoins += NotEnoughCoins;

            HatManager.Instance.Changed += UpdateView;

            // Called once by hand so the buttons match the saved hat state before the first frame.
            UpdateView(this, new EventArgs());

            _isLoading = false;
        }

        /// <summary>
        /// Runs at load and on every HatManager.Changed. Each button takes the sprite path
        /// HatManager gives for its hat, and cost text and coin icon are shown only while the hat
        /// is unbought. The buy-all button stays visible while any one of the four is unbought; for
        /// example, owning only "Puss" and "Crown" keeps it shown.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            var puss = HatList[0];
            var kitt = HatList[1];
            var pirate = HatList[2];
            var crown = HatList[3];

            _hat1Button.ChangeTexture(Content.Load<Texture2D>(HatManager.Instance.GetButtonSpritePath(puss)));
            _hat2Button.ChangeTexture(Content.Load<Texture2D>(HatManager.Instance.GetButtonSpritePath(kitt)));
            _hat3Button.ChangeTexture(Content.Load<Texture2D>(HatManager.Instance.GetButtonSpritePath(pirate)));
            _hat4Button.ChangeTexture(Content.Load<Texture2D>(HatManager.Instance.GetButtonSpritePath(crown)));

            _hat1CostText.IsEnabled = !HatManager.Instance.IsBought(puss);
            _hat1CostImage.Enabled = !HatManager.Instance.IsBought(puss);
            _hat2CostText.IsEnabled = !HatManager.Instance.IsBought(kitt);
            _hat2CostImage.Enabled = !HatManager.Instance.IsBought(kitt);
            _hat3CostText.IsEnabled = !HatManager.Instance.IsBought(pirate);
            _hat3CostImage.Enabled = !HatManager.Instance.IsBought(pirate);
            _hat4CostText.IsEnabled = !HatManager.Instance.IsBought(crown);
            _hat4CostImage.Enabled = !HatManager.Instance.IsBought(crown);

            _needAllButton = (!HatManager.Instance.IsBought(puss) || !HatManager.Instance.IsBought(kitt) || !HatManager.Instance.IsBought(pirate) || !HatManager.Instance.IsBought(crown));         

            _hatAllButton.Enabled = _needAllButton;
        }

        private void BuyHat(string hatName)
        {
            // A hat already owned costs nothing again: the tap goes to HatManager.HatShopAction
            // instead of a purchase.
            if (HatManager.Instance.IsBought(hatName))
            {
                HatManager.Instance.HatShopAction(hatName);
            }
            else
            {
                var price = HatCostList[HatList.IndexOf(hatName)];
                // Picks the first coin pack strictly larger than the price, or 0 when none is
                // larger. A price exactly equal to a pack size skips that pack.
                _needCoins = ProgressManager.CoinList.FirstOrDefault(c => price < c);
                _lastBuyHat = hatName;
                // A price equal to the balance is affordable; only a strictly larger price goes to
                // NotEnoughCoins, which returns with coins untouched.
                if (price > ProgressManager.Instance.CoinsCount)
                {
                    NotEnoughCoins(this, new EventArgs());
                    return;
                }
                // Coins are deducted and saving starts without being awaited before the counter
                // refreshes and HatManager records the hat; BuyHat on HatManager raises no
                // UpdateView here itself, so any view change comes through its Changed event.
                ProgressManager.Instance.Summary.CoinsCount -= price;
                ProgressManager.Instance.SaveSummaryProgressAsync(ProgressManager.Instance.Summary);
                UpdateCount(this, new EventArgs());
                HatManager.Instance.BuyHat(hatName);
                // Buying the "all" bundle equips "Crown", because "all" is not a wearable hat
                // name.
                if (hatName != "all")
                {
                    HatManager.Instance.Equip(hatName);
                }
                else
                {
                    HatManager.Instance.Equip("Crown");
                }
            }
        }

        /// <summary>
        /// Rewrites the counter in white with the new balance and its length-based margin. After
        /// 0.1 s, a UITextOutEffect copy of the new value is appended on top of the list.
        /// </summary>
        private void UpdateCount(object sender, EventArgs e)
        {
            _countCoins.Text = ProgressManager.Instance.CoinsCountString;
            _countCoins.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1);
            _countCoins.Foreground = Color.White;

            Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                    Scale = new Vector2(0.7f)
                });
            });
            
        }

        /// <summary>
        /// Maps a number's digit count to a margin so it stays centered. Key 1 places text at y
        /// -257, the coin counter; key 2 places it at y 238. For key 1, "240" has 3 characters and
        /// gets x -12, and "5" gets x 18. Strings of 0 or 5+ characters get x 0, and any other key
        /// gives a zero offset.
        /// </summary>
        private static Offset ConvertMargin(string str, int key)
        {
            switch (key)
            {
                case (1):
                    {
                        switch (str.Length)
                        {
                            case (1):
                                {

                                    return new Offset(18, -257, 0, 0);

                                }
                            case (2):
                                {
                                    return new Offset(4, -257, 0, 0);
                                }
                            case (3):
                                {
                                    return new Offset(-12, -257, 0, 0);
                                }
                            case (4):
                                {
                                    return new Offset(-30, -257, 0, 0);
                                }
                            default:
                                {
                                    return new Offset(0, -257, 0, 0);
                                }
                        }

                    }
                case (2):
                    {
                        switch (str.Length)
                        {
                            case (1):
                                {

                                    return new Offset(60, 238, 0, 0);

                                }
                            case (2):
                                {
                                    return new Offset(49, 238, 0, 0);
                                }
                            case (3):
                                {
                                    return new Offset(33, 238, 0, 0);
                                }
                            case (4):
                                {
                                    return new Offset(22, 238, 0, 0);
                                }
                            default:
                                {
                                    return new Offset(0, 238, 0, 0);
                                }
                        }

                    }
            }
            return new Offset(0, 0, 0, 0);
        }

        /// <summary>
        /// async void: the caller, BuyHat or the ProgressManager event, returns at the first await.
        /// The counter turns red at once, but the effect and the popup are only scheduled after the
        /// in-app price for "coins" plus _needCoins arrives.
        /// </summary>
        private async void NotEnoughCoins(object sender, EventArgs e)
        {
            _countCoins.Foreground = Color.Red;
            var priceNeedCoins = await LicenseManager.Instance.GetPriceInApp("coins" + _needCoins, true);

            // The red text-out effect uses the same margin rule as the counter, so it starts from
            // the counter's position.
            Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.Red,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                Scale = new Vector2(0.7f)
            }));


            Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                // Keeps at most one fast-buy popup in the list: an existing one is removed before
                // a new one is built with the current pack and price. Its callback retries
                // _lastBuyHat, which goes through the full BuyHat check again.
                if (_fastBuyPopup == null)
                {
                    _fastBuyPopup = new FastBuyPopup(Content, _needCoins, priceNeedCoins, () =>
                    {
                        BuyHat(_lastBuyHat);
                    });
                    _uiObjects.Add(_fastBuyPopup);
                }
                else
                {
                    _uiObjects.Remove(_fastBuyPopup);
                    _fastBuyPopup = new FastBuyPopup(Content, _needCoins, priceNeedCoins, () =>
                    {
                        BuyHat(_lastBuyHat);
                    });
                    _uiObjects.Add(_fastBuyPopup);
                }
            });

            if (_notEnoughRaiseCount == 4)
            {
                // The arrow is replaced 0.3 s later only when one already exists, so that at most
                // one arrow stays in the list.
                if (_tutorialArrow != null)
                {
                    Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), () => {
                        _uiObjects.Remove(_tutorialArrow);
                        _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Right)
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(0, 309, 414, 0)
                        };
                        _uiObjects.Add(_tutorialArrow);
                    });
                }
                _notEnoughRaiseCount = 0;
            }

            // No fade is scheduled while one is running or already counting, so repeated
            // shortfalls do not stack fades. The 1.1 s delay lets the counter stay red before
            // Update starts the fade.
            if (!RedToWhiteAnimation && _time == 0)
            {
                Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.1), () => RedToWhiteAnimation = true);
            }

            _notEnoughRaiseCount++;
        }

        public override void UnloadContent()
        {
            // A closed store neither hears the coin events nor lets its fast buy spend coins later.
            ProgressManager.Instance.NotEnoughCoins -= NotEnoughCoins;
            HatManager.Instance.Changed -= UpdateView;
            if (_fastBuyPopup != null) _fastBuyPopup.IsEnabled = false;
            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            if (_isLoading) return;
            // Deferred sort mode draws in call order, which keeps the list order as the stacking
            // order; the camera's screen matrix scales the fixed layout to the display.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

            foreach (var uiImage in _uiObjects)
            {
                uiImage.Draw(ScreenManager.SpriteBatch);
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
            bool coveredByOtherScreen)
        {
            // The fade below runs before the loading check, so it runs whatever the state of
            // _isLoading.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);



            if (RedToWhiteAnimation)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += elapsed;

                // Green and blue rise with _time while red stays 255, fading red to white over one
                // second. At _time 0.5, 255 × 0.5 = 127.5 rounds to 128.
                int colorValue = (byte)Math.Round((255 * _time));


                if (_time > 0 && _time < 1)
                {
                    _countCoins.Foreground.R = 255;
                    _countCoins.Foreground.G = (byte)colorValue;
                    _countCoins.Foreground.B = (byte)colorValue;
                }

                // Ending the fade resets _time to 0, which NotEnoughCoins reads as idle.
                if (_time >= 1)
                {
                    RedToWhiteAnimation = false;
                    _time = 0;
                }
            }

            if (_isLoading) return;

            foreach (var uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }

            // While a single hat is still unbought, the buy-all button is hidden whenever the
            // fast-buy popup is enabled, and comes back when it is closed.
            if (_needAllButton && _fastBuyPopup != null && _hatAllButton != null)
            {
                _hatAllButton.Enabled = !_fastBuyPopup.IsEnabled;
            }

        }

        public override void HandleInput(InputState input)
        {
            // Each key counts only on release, up this frame and down last frame, so holding a key
            // closes the screen once.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter) ||
               input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space) ||
               input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape))
                _needBack = true;

            foreach (var uiObject in _uiObjects)
            {

                uiObject.HandleInput(input);
            }

            // Acting on the flag after the UI objects handle input lets a button's callback set it
            // and close the screen in the same frame.
            if (_needBack)
            {
                _needBack = false;
                // There may be no level under the shop, so each use of LevelScreen.CurrentScreen
                // checks for null first.
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.ShowHUD();
                }
                ExitScreen();
                TutorialManager.Instance.NeedShopTutorial = false;
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.IsPause = false;
                    // With no hearts left and a level now on top, closing the shop sends the
                    // player to level select instead of resuming.
                    if (ProgressManager.Instance.HeartCount == 0 && ScreenManager.CurrentTopScreen is LevelScreen)
                    {
                        LevelScreen.CurrentScreen.GoToSelectLevel();
                    }
                }

                CameraDirector.Instance.Active = true;
            }

            else
            {
                // On every frame the shop stays open, the level HUD is hidden, the camera director
                // is turned off and the level is marked as paused by a click; the close branch
                // above turns these back.
                if (LevelScreen.CurrentScreen != null)
                    LevelScreen.CurrentScreen.HideHUD();

                CameraDirector.Instance.Active = false;
                LevelScreen.PauseClicked = true;
            }
        }

        /// <summary>
        /// The platform back button takes the same close path as OK and the keys, carried out in
        /// the next HandleInput.
        /// </summary>
        public override void BackButton()
        {
            _needBack = true;
        }
    }
}
