/*
 * Shows a modal heart shop over the current level: a dimmed overlay, four fixed heart packs that
 * cost coins, live coin and heart counters, and buttons that lead to the general store or the coin
 * store. LoadContent builds every widget into one ordered list, and Draw, Update and HandleInput
 * then walk that list. Purchases go through BuyHeart to ProgressManager, and the screen reacts
 * through two ProgressManager events that it subscribes to on load and drops on unload. When coins
 * are short, a fast-buy popup offers a coin pack and retries the last purchase. The coin counter
 * and heart counter fade from red back to white, driven by timers and per-frame updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace SpaceKitty.Screens.Popup
{
    /// <summary>
    /// Popup screen. While it is open, HandleInput hides the level HUD and turns the camera
    /// director off every frame, and it undoes both when the screen closes.
    /// </summary>
    class HeartStoreScreen : GameScreen
    {

        /// <summary>
        /// Draw and input order for every widget. Later entries are drawn on top, and timers append
        /// effects, arrows and the fast-buy popup to this list while the screen runs.
        /// </summary>
        private List<IUIObject> _uiObjects;
        /// <summary>
        /// Heart counter text. UpdateCount and the heart fade in Update change its text, margin,
        /// angle and colour.
        /// </summary>
        private UIText _countText;
        /// <summary>
        /// Coin counter text. It turns red in NotEnoughCoins and is faded back to white by the
        /// RedToWhiteAnimation branch of Update.
        /// </summary>
        private UIText _countCoins;
        private TutorialShopArrow _tutorialArrow;
        /// <summary>
        /// Close request set by the OK button, BackButton or the Enter, Space and Escape keys.
        /// HandleInput acts on it and clears it after the widgets have seen input.
        /// </summary>
        private bool _needBack;
        /// <summary>
        /// True while LoadContent builds the list, so that Draw and the widget loop in Update skip
        /// a half-built screen.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Coin pack size chosen by BuyHeart. NotEnoughCoins uses it for the store product id and
        /// for the fast-buy popup.
        /// </summary>
        private int _needCoins;
        /// <summary>
        /// Heart amount of the most recent purchase attempt, kept so that the fast-buy popup can
        /// repeat it.
        /// </summary>
        private int _lastBuyCount;
        private FastBuyPopup _fastBuyPopup;
        /// <summary>
        /// Counts NotEnoughCoins calls since the last arrow swap. It starts at 0, so the first swap
        /// comes on the fifth call and later swaps come every fourth call.
        /// </summary>
        private int _notEnoughRaiseCount;

        public HeartStoreScreen()
        {
            // Marks the screen as a popup, so it is layered over the level beneath. Zero
            // transition times make it appear and vanish at once.
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            _uiObjects = new List<IUIObject>();
            RedToWhiteAnimation = false;
        }

        public override void LoadContent()
        {
            _isLoading = true;
            // Uses the shared preloaded menu content rather than a new ContentManager, so assets
            // such as the fonts that UIText loads are already available.
            Content = PreloadContentManager.Instance.PreloadMenuContent();
            base.LoadContent();

            //Background
            var fullScreenBack = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16, false,
                                               SurfaceFormat.Color);
            var backData = new Color[256];
            for (var i = 0; i < 256; i++)
            {
                backData[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }
            fullScreenBack.SetData(backData);
            // The list is replaced here, not added to, so the overlay is drawn first. The blue
            // background, counter backing, screen edge, selector, OK edge and shop edge images
            // then come above it in order, followed by the two navigation buttons.
            _uiObjects = new List<IUIObject>
                         {
                             new UIImage(fullScreenBack)
                                 {Align = Alignment.Center, Size = new Vector2(2000, 1080), Opacity = 1},
                             new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(0, 0, 0, 0),
                                     Size = new Vector2(939, 768)
                                 },
                             new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/CountBackEmpty"))
                                 {Align = Alignment.Center, Margin = new Offset(0, 229, 0, 0), Size = new Vector2(230, 103)},
                             new UIImage(
                                 Content.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(0, 0, 0, 0),
                                     Size = new Vector2(939, 768)
                                 },
                             new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/BuySelector4"))
                                 {Align = Alignment.Center, Margin = new Offset(320, -9, 0, 0)},
                             new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge"))
                                 {Align = Alignment.Center, Margin = new Offset(328, 201, 0, 0)},
                             new SimpleButton(
                                 Content.Load<Texture2D>("Sprites/BuyDialog/OkButton"),
                                 () =>
                                 {
                                     // The OK button only sets the flag, and the actual close
                                     // happens in HandleInput after all widgets have handled input
                                     // for this frame.
                                     _needBack = true;
                                 })
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(314, 301, 0, 0),
                                     Size = new Vector2(178, 162),
                                     ScaleFactor = 1.2f
                                 },
                             new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButtonEdge"))
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(-336, 211, 0, 0)
                                 },
                             new SimpleButton(
                                 Content.Load<Texture2D>("Sprites/BuyDialog/ShopButton"),
                                 () =>
                                 {
                                     // Closes this popup and opens the general store in its place.
                                     ExitScreen();
                                     ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen());
                                 })
                                 {
                                     Align = Alignment.Center,
                                     Margin = new Offset(-277, 311, 0, 0),
                                     Size = new Vector2(130, 113),
                                     ScaleFactor = 1.2f
                                 }
                         };

            //Heart store items
            _uiObjects.Add(new SimpleButton(
                Content.Load<Texture2D>("Sprites/Buttons/Buy"),
                    () =>
                    {
                        // Each buy button passes the heart amount from HeartList at its row index.
                        // BuyHeart looks up the price from that amount, not from the index.
                        BuyHeart(ProgressManager.HeartList[0]);
                    })
            {
                // Every buy button sets Mute. When coins run short, NotEnoughCoins plays the
                // "Click" sound itself.
                Mute = true,
                Align = Alignment.Center,
                Margin = new Offset(275, -187, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f
            });
            // Each of the four rows follows the same pattern: buy button, heart icon, "+amount"
            // text, cost text and coin icon. The rows are spaced about 107 units apart vertically,
            // starting at -187.
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-126, -185, 0, 0)
            });
            // The amount label reads "+" followed by HeartList[0], for example "+5" for an entry
            // of 5. The cost label beside it shows HeartCostList[0].
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", "+" + ProgressManager.HeartList[0])
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-276, -152, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.HeartCostList[0].ToString())
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Size = new Vector2(50, 150),
                    Margin = new Offset(77, -152, 0, 0),
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170, -182, 0, 0)
            });

            // Second pack, index 1 in HeartList and HeartCostList.
            _uiObjects.Add(new SimpleButton(
                Content.Load<Texture2D>("Sprites/Buttons/Buy"),
                    () =>
                    {
                        BuyHeart(ProgressManager.HeartList[1]);
                    })
            {
                Mute = true,
                Align = Alignment.Center,
                Margin = new Offset(275, -80, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(128, 128),
                    Margin = new Offset(-126, -78, 0, 0)
                });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", "+" + ProgressManager.HeartList[1])
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Size = new Vector2(50, 150),
                    Margin = new Offset(-313, -45, 0, 0),
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.HeartCostList[1].ToString())
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Size = new Vector2(50, 150),
                    Margin = new Offset(43, -45, 0, 0),
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(72, 72),
                    Margin = new Offset(170, -75, 0, 0)
                });

            // Third pack, index 2 in HeartList and HeartCostList.
            _uiObjects.Add(new SimpleButton(
                Content.Load<Texture2D>("Sprites/Buttons/Buy"),
                    () =>
                    {
                        BuyHeart(ProgressManager.HeartList[2]);
                    })
            {
                Align = Alignment.Center,
                Margin = new Offset(275, 27, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(128, 128),
                    Margin = new Offset(-126, 29, 0, 0)
                });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", "+" + ProgressManager.HeartList[2])
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Size = new Vector2(50, 150),
                    Margin = new Offset(-313, 62, 0, 0),
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.HeartCostList[2].ToString())
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Size = new Vector2(50, 150),
                    Margin = new Offset(42, 62, 0, 0),
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(72, 72),
                    Margin = new Offset(170, 32, 0, 0)
                });

            // Fourth pack, index 3. Unlike the other rows, it shows an Infinity image instead of a
            // "+amount" label.
            _uiObjects.Add(new SimpleButton(
                Content.Load<Texture2D>("Sprites/Buttons/Buy"),
                    () =>
                    {
                        BuyHeart(ProgressManager.HeartList[3]);
                    })
            {
                Mute = true,
                Align = Alignment.Center,
                Margin = new Offset(275, 131, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f
            });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(128, 128),
                    Margin = new Offset(-126, 136, 0, 0)
                });
            // Takes the place of the amount text for the fourth pack.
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
                    Scale = new Vector2(0.8f, 0.8f)
                });
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(72, 72),
                    Margin = new Offset(170, 139, 0, 0)
                });

            // Small heart icon beside the heart counter at the bottom of the dialog.
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(83, 83),
                    Margin = new Offset(54, 233, 0, 0)
                });

            // Heart counter. ConvertMargin key 2 places it at y 238 and shifts it left as the
            // string gets longer. When HeartCount equals int.MaxValue, the text is turned a
            // quarter turn.
            _countText = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 2),
                Scale = new Vector2(0.7f, 0.7f),
                Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0
            };



            // Tapping the coin backing at the top closes this popup and opens the coin store.
            var buyCountButton = new SimpleButton(
                Content.Load<Texture2D>("Sprites/BuyDialog/CountBack"),
                    () =>
                    {
                        ExitScreen();
                        ScreenManager.CurrentInstance.AddScreen(new CoinsStoreScreen());
                    })
            {
                Align = Alignment.Center,
                Margin = new Offset(0, -260, 0, 0),
                Size = new Vector2(230, 103)
            };
            // Coin counter, placed with ConvertMargin key 1 at y -257.
            _countCoins = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                Scale = new Vector2(0.7f, 0.7f)
            };

            _uiObjects.Add(buyCountButton);
            _uiObjects.Add(_countCoins);
            // These subscriptions are removed in UnloadContent. Until then, every heart count
            // change or coin shortfall reported by ProgressManager runs these handlers.
            ProgressManager.Instance.ChangeHeartCount += UpdateCount;
            ProgressManager.Instance.NotEnoughCoins += NotEnoughCoins;

            // The heart counter is added after the coin widgets, so it is drawn above them.
            _uiObjects.Add(_countText);

            // Tutorial path, taken only when the player has zero hearts and the shop tutorial is
            // pending. The heart counter starts red and the player is pointed at the packs.
            if (ProgressManager.Instance.HeartCount == 0 && TutorialManager.Instance.NeedShopTutorial)
            {
                _countText.Foreground = Color.Red;
                // Resets the heart fade clock so the fade that starts at 2.5 s runs its full
                // second from red to white.
                _heartTime = 0;
                // At 1.5 s a red copy of the heart count is added as an out effect. At 2.5 s the
                // fade back to white begins.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.5), () =>
                    {
                        _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
                            {
                                Align = Alignment.Center,
                                Foreground = Color.Red,
                                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 2),
                                Scale = new Vector2(0.7f, 0.7f),
                                Angel =
                                    ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0
                            });
                    });
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(2.5), () => HeartRedToWhiteAnimation = true);

                // Arrow turned half a turn (Pi) and placed at the right side of the dialog.
                // UpdateCount removes it once HeartCount rises above zero.
                _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Left)
                {
                    Align = Alignment.Center,
                    Angle = MathHelper.Pi,
                    Margin = new Offset(395, 0, 0, 181)
                };
                if (ProgressManager.Instance.HeartTutorialCount == 0)
                {
                    _uiObjects.Add(_tutorialArrow);

                }
                // HeartTutorialCount is increased each time this path runs, so a later visit sees
                // a non-zero count.
                ProgressManager.Instance.HeartTutorialCount++;
                _uiObjects.Add(_tutorialArrow);
            }

            // Loading is finished, so Draw and Update may now walk the widget list.
            _isLoading = false;
        }

        /// <summary>
        /// Runs when ProgressManager raises ChangeHeartCount. It refreshes both counters from the
        /// current strings, recomputes their margins because the string length may have changed,
        /// and forces the coin counter back to white.
        /// </summary>
        private void UpdateCount(object sender, EventArgs eventArgs)
        {
            _countText.Text = ProgressManager.Instance.HeartCountString;
            _countText.Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 2);
            _countText.Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0;
            _countCoins.Text = ProgressManager.Instance.CoinsCountString;
            _countCoins.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1);
            _countCoins.Foreground = Color.White;
            // Both out effects wait 0.1 s and read the counts again when they fire, so they show
            // the values at that time, not at the time of the event.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1),
                () =>
                {
                    _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
                        {
                            Align = Alignment.Center,
                            Foreground = Color.White,
                            Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                            Scale = new Vector2(0.7f, 0.7f)
                        });
                });
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1),
                () =>
                {
                    _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
                        {
                            Align = Alignment.Center,
                            Foreground = Color.White,
                            Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 2),
                            Scale = new Vector2(0.7f, 0.7f),
                            Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0
                        });

                });
            // Once the player owns at least one heart, the tutorial arrow is removed after 0.1 s.
            // The field itself is not cleared.
            if (_tutorialArrow != null && ProgressManager.Instance.HeartCount > 0)
            {
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => _uiObjects.Remove(_tutorialArrow));
            }
        }

        /// <summary>
        /// Runs when ProgressManager raises NotEnoughCoins. It is async void, so the caller does
        /// not wait for it, and all steps after the await run only once the store price lookup
        /// returns.
        /// </summary>
        private async void NotEnoughCoins(object sender, EventArgs eventArgs)
        {
            // Turns the coin counter red at once and rewinds the fade clock so that the fade later
            // starts from full red.
            _countCoins.Foreground = Color.Red;
            _time = 0;
            AudioManager.PlaySound("Click");
            // Asks the license manager for the price of the pack "coins" + _needCoins, for example
            // "coins100" when BuyHeart chose a 100-coin pack.
            var priceNeedCoins = await LicenseManager.Instance.GetPriceInApp("coins" + _needCoins, true);

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1),
                                    () =>
                                    _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
                                        {
                                            Align = Alignment.Center,
                                            Foreground = Color.Red,
                                            Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                                            Scale = new Vector2(0.7f, 0.7f)
                                        }));
            // Only one fast-buy popup is kept in the list. A repeat shortfall removes the old one
            // and adds a new one with the current pack and price. Its callback calls BuyHeart
            // again with _lastBuyCount.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
                {
                    if (_fastBuyPopup == null)
                    {
                        _fastBuyPopup = new FastBuyPopup(Content, _needCoins, priceNeedCoins, () => BuyHeart(_lastBuyCount));
                        _uiObjects.Add(_fastBuyPopup);
                    }
                    else
                    {
                        _uiObjects.Remove(_fastBuyPopup);
                        _fastBuyPopup = new FastBuyPopup(Content, _needCoins, priceNeedCoins, () => BuyHeart(_lastBuyCount));
                        _uiObjects.Add(_fastBuyPopup);
                    }
                });

            // During the shop tutorial this runs on every shortfall. Otherwise it runs when the
            // counter reaches 4. Resetting to 0 just before the increment below leaves the counter
            // at 1.
            if (_notEnoughRaiseCount == 4 || TutorialManager.Instance.NeedShopTutorial)
            {
                if (_tutorialArrow != null)
                {
                    // After 0.3 s the existing arrow is swapped for a right-pointing one near the
                    // bottom of the dialog. This happens only if an arrow was created in
                    // LoadContent.
                    Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), () =>
                        {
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

            // Starts the coin fade 1.1 s after the shortfall, unless a fade is already running.
            if (!RedToWhiteAnimation && _time == 0)
            {
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.1), () => RedToWhiteAnimation = true);
            }

            _notEnoughRaiseCount++;
        }

        /// <summary>
        /// Handles a buy request for a given heart amount. The amount must be a value in HeartList,
        /// because its index selects the matching price in HeartCostList.
        /// </summary>
        private void BuyHeart(int count)
        {
            _lastBuyCount = count;
            var price = ProgressManager.HeartCostList[ProgressManager.HeartList.IndexOf(count)];
            // Picks the first coin pack that is strictly larger than the price, or 0 if none is.
            // For example, a price of 50 with packs {10, 100, 500} picks 100.
            _needCoins = ProgressManager.CoinList.FirstOrDefault(c => price < c);
            // Called last, so _lastBuyCount and _needCoins are already set for any NotEnoughCoins
            // handler that runs during this call.
            ProgressManager.Instance.AddHeart(count);
        }

        public override void UnloadContent()
        {
            // A closed store neither hears the coin events nor lets its fast buy spend coins later.
            ProgressManager.Instance.ChangeHeartCount -= UpdateCount;
            ProgressManager.Instance.NotEnoughCoins -= NotEnoughCoins;
            // The fast-buy popup is turned off rather than removed from the list.
            if (_fastBuyPopup != null) _fastBuyPopup.IsEnabled = false;
            base.UnloadContent();
        }


        public override void Draw(GameTime gameTime)
        {
            // Nothing is drawn until LoadContent has built the full widget list.
            if (_isLoading)
                return;

            // All widgets share one sprite batch pass with the camera's screen matrix, so their
            // Offset margins are in the same space as the rest of the game.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            foreach (var o in _uiObjects)
                o.Draw(ScreenManager.SpriteBatch);
            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Seconds elapsed in the coin counter fade. It is reset to 0 when the fade ends or a new
        /// shortfall begins.
        /// </summary>
        private float _time;
        /// <summary>
        /// When true, Update fades the coin counter from red to white over about one second and
        /// then turns itself off.
        /// </summary>
        public bool RedToWhiteAnimation { get; set; }

        /// <summary>
        /// Seconds elapsed in the heart counter fade. It is set to 0 on the tutorial path.
        /// </summary>
        private float _heartTime;
        /// <summary>
        /// When true, Update fades the heart counter from red to white over about one second, as
        /// set up on the tutorial path.
        /// </summary>
        public bool HeartRedToWhiteAnimation { get; set; }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Both fades advance before the loading check, so they keep their timing even on a
            // frame where the widgets are skipped.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (RedToWhiteAnimation)
            {
                var delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += delta;
                // Green and blue rise from 0 to 255 as the clock goes from 0 to 1 while red stays
                // at 255, giving a red-to-white fade. For example, at 0.25 s the value is
                // round(63.75) = 64.
                var value = (byte)Math.Round(255 * _time);
                if (_time > 0 && _time < 1)
                {
                    _countCoins.Foreground.R = 255;
                    _countCoins.Foreground.G = value;
                    _countCoins.Foreground.B = value;
                }

                // At one second or more, the fade stops and its clock rewinds, ready for the next
                // run.
                if (_time >= 1)
                {
                    RedToWhiteAnimation = false;
                    _time = 0;
                }
            }

            if (HeartRedToWhiteAnimation)
            {
                var delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _heartTime += delta;

                // Same curve as the coin fade, applied to the heart counter.
                var value = (byte)Math.Round(255 * _heartTime);
                if (_heartTime > 0 && _heartTime < 1)
                {
                    _countText.Foreground.R = 255;
                    _countText.Foreground.G = value;
                    _countText.Foreground.B = value;
                }

                if (_heartTime >= 1)
                {
                    HeartRedToWhiteAnimation = false;
                    _heartTime = 0;
                }
            }

            if (_isLoading)
                return;
            // Advances every widget, including timed out effects, the fast-buy popup and the
            // arrow.
            foreach (var o in _uiObjects)
                o.Update(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            // Each key counts only on release, meaning up this frame and down last frame, so
            // holding a key closes the screen only once.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter) ||
                            input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space) ||
                            input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape))
            {
                _needBack = true;
            }
            // Widgets handle input before the close check, so a button that sets _needBack this
            // frame is acted on in the same frame.
            foreach (var o in _uiObjects)
                o.HandleInput(input);

            if (_needBack)
            {
                // Cleared first so that the close sequence runs once.
                _needBack = false;
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.ShowHUD();
                }
                ExitScreen();
                // Closing the shop by any route ends the pending shop tutorial.
                TutorialManager.Instance.NeedShopTutorial = false;

                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.IsPause = false;
                    // Unpauses the level. If the player still has no hearts and the level is now
                    // the top screen, it sends them to level select instead of letting play
                    // resume.
                    if (ProgressManager.Instance.HeartCount == 0 &&
                        ScreenManager.CurrentTopScreen is LevelScreen)
                    {
                        LevelScreen.CurrentScreen.GoToSelectLevel();
                    }
                }
                // Gives camera control back, matching the branch below that turns it off while the
                // shop is open.
                CameraDirector.Instance.Active = true;
            }
            else
            {
                // Repeated every frame while the popup stays open, so the HUD stays hidden, the
                // camera director stays off and the level sees its pause flag.
                if (LevelScreen.CurrentScreen != null)
                {
                    LevelScreen.CurrentScreen.HideHUD();
                }
                CameraDirector.Instance.Active = false;
                LevelScreen.PauseClicked = true;
            }
        }

        /// <summary>
        /// The hardware back button uses the same deferred close as the OK button.
        /// </summary>
        public override void BackButton()
        {
            _needBack = true;
        }

        /// <summary>
        /// Returns the margin of a counter text based on its character count, moving the text left
        /// as it grows so that it stays over its backing. Key 1 is the coin counter at y -257 and
        /// key 2 is the heart counter at y 238. For key 1, a length of 3 gives x -12.
        /// </summary>
        private static Offset ConvertMargin(string str, int key)
        {
            switch (key)
            {
                case 1:
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(18, -257, 0, 0);
                        case 2:
                            return new Offset(4, -257, 0, 0);
                        case 3:
                            return new Offset(-12, -257, 0, 0);
                        case 4:
                            return new Offset(-30, -257, 0, 0);
                        // Lengths above 4, or an empty string, get x 0 with no shift.
                        default:
                            return new Offset(0, -257, 0, 0);
                    }
                case 2:
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(0, 238, 0, 0);
                        case 2:
                            return new Offset(-11, 238, 0, 0);
                        case 3:
                            return new Offset(-32, 238, 0, 0);
                        case 4:
                            return new Offset(-33, 238, 0, 0);
                        default:
                            return new Offset(0, 238, 0, 0);
                    }
            }
            // Any key other than 1 or 2 gets a zero margin.
            return new Offset(0, 0, 0, 0);
        }
    }
}
