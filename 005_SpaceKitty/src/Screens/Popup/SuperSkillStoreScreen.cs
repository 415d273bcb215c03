/*
 * Shows a popup store where the player trades coins for super skill packs, drawn over a dimmed
 * level. LoadContent builds one ordered list of UI objects and subscribes to two ProgressManager
 * events; Update, HandleInput and Draw each walk that list in order. A Buy button goes through
 * BuySkill, which records the attempt and asks ProgressManager to add skills. The
 * ChangeSuperSkillCount handler refreshes the count labels, and the NotEnoughCoins handler turns
 * the coin label red, opens a fast buy popup and later fades the label back to white. Every way of
 * closing sets _needBack, which HandleInput acts on to resume the level.
 */
#region Using Statements
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Screens.Popup;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.UI;
using SpaceKitty.Managers;
#endregion

namespace SpaceKitty.Screens.Popup
{
    class SuperSkillStoreScreen : GameScreen
    {
        /// <summary>
        /// Order here is both update and draw order, so later entries are drawn on top; effects,
        /// the fast buy popup and moved arrows are appended at run time and so appear above the
        /// dialog.
        /// </summary>
        private List<IUIObject> _uiObjects;

        /// <summary>
        /// Kept as references, not only list entries, because UpdateCount, NotEnoughCoins and the
        /// fade in Update change their text, margin, angle and colour.
        /// </summary>
        private UIText _countText;
        private UIText _countCoins;

        /// <summary>
        /// At most one fast buy popup is in the list: each NotEnoughCoins removes the old one
        /// before adding a new one.
        /// </summary>
        private FastBuyPopup _fastBuyPopup;
        /// <summary>
        /// The arrow can exist without being in the list (see the tutorial block); List.Remove on
        /// it then simply returns false.
        /// </summary>
        private TutorialShopArrow _tutorialArrow;

        /// <summary>
        /// Set by the OK button, BackButton and the Enter, Space or Escape keys; HandleInput
        /// consumes it and clears it in the same call.
        /// </summary>
        private bool _needBack;
        /// <summary>
        /// While true, Draw draws nothing and Update skips the UI objects.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Smallest CoinList entry strictly above the last price, or 0 when none is larger; it
        /// becomes part of the in-app product name "coins" + value.
        /// </summary>
        private int _needCoins;

        /// <summary>
        /// Pack size of the latest buy attempt, read again when the fast buy popup's OK is pressed.
        /// </summary>
        private int _lastBuyCount;
        /// <summary>
        /// Counts NotEnoughCoins raises; it is tested before the increment, so the arrow moves on
        /// the fifth raise (0,1,2,3,4 then reset), and after that on every fourth raise.
        /// </summary>
        private int _notEnoughRaiseCount;

        /// <summary>
        /// Seconds into the red to white fade; 0 means no fade is running, which NotEnoughCoins
        /// uses to decide whether to start one.
        /// </summary>
        private float _time;
        /// <summary>
        /// While true, Update fades the coin label from red towards white over one second, then
        /// clears this flag.
        /// </summary>
        public bool RedToWhiteAnimation { get; set; }

        public SuperSkillStoreScreen()
        {
            // As a popup the screen sits over the level; zero transition times make it appear and
            // vanish at once.
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            // An empty list means Update, Draw and HandleInput find no objects if they run before
            // LoadContent; LoadContent replaces it.
            _uiObjects = new List<IUIObject>();

        }

        public override void LoadContent()
        {
            // Marks the list as not ready; Draw and the object updates wait until the flag is
            // cleared at the end of this method.
            _isLoading = true;
            Content = PreloadContentManager.Instance.PreloadMenuContent();
            base.LoadContent();

            #region Texture

            // A 16 by 16 texture of black with alpha 204 (204 / 255 = 80% cover), stretched to
            // 2000 by 1080 below, dims everything behind the dialog.
            var texture = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16,false, SurfaceFormat.Color);
            var colors = new Color[16 * 16];

            for (var i = 0; i < 16 * 16; i++){
                colors[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }
            texture.SetData(colors);
            #endregion

            #region _uiObjects

            // Entries are listed back to front: the overlay first, then the background, and each
            // button's edge image before its button so the edge is behind it.
            _uiObjects = new List<IUIObject>
            {
                new UIImage(texture)
                {
                    Align = Alignment.Center,
                    Size = new Vector2(2000, 1080),
                    Opacity = 1
                },
                new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(939, 768)
                },

                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/CountBackEmpty"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(55, 229, 0, 0),
                    Size = new Vector2(230, 103)
                },
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/CountCat"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(-78, 228, 0, 0)
                },
                new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(939, 768)
                },

                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/BuySelector4"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(320, -9, 0, 0)
                },
                new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(328, 201, 0, 0)
                },
                new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/OkButton"), () =>
                {
                    // Only flags the close; HandleInput does the exit, HUD and unpause steps.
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
                new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButton"), () =>
                {
                    // Goes straight to the general store without setting _needBack, so the resume
                    // steps in HandleInput are not run here.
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

            // Sits at the top at y -260, the same spot as the coin count label (y -257 from
            // ConvertMargin key 1), so tapping the coin count opens the coin store.
            var coinsButton = new SimpleButton(Content.Load<Texture2D>("Sprites/BuyDialog/CountBack"), () =>
            {
                ExitScreen();
                ScreenManager.CurrentInstance.AddScreen(new CoinsStoreScreen());
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(0, -260, 0, 0),
                Size = new Vector2(230, 103)
            };

            _uiObjects.Add(coinsButton);

            #region SuperSkillButton 1

            // Row 1 buys the pack size at index 0 of SuperSkillList; BuySkill looks up its price
            // by finding that size again, so the list must hold at least four distinct sizes for
            // the four rows.
            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuySkill(ProgressManager.SuperSkillList[0]);
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(275, -187, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-187, -185, 0, 0)
            });

            // The row shows the pack size and its price from the same index, so SuperSkillList and
            // SuperSkillCostList have to stay in step.
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillList[0].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-255, -152, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });

            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillCostList[0].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(40, -152, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170, -182, 0, 0)
            });

            #endregion

            #region SuperSkillButton 2

            // Row 2 has the same layout as row 1, using index 1 and shifted down about 107 pixels.
            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuySkill(ProgressManager.SuperSkillList[1]);
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(275, -80, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-187, -78, 0, 0)
            });

            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillList[1].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-283, -45, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });
            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillCostList[1].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(40, -45, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170, -75, 0, 0)
            });

            #endregion

            #region SuperSkillButton 3

            // Row 3 uses index 2 with the same layout.
            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuySkill(ProgressManager.SuperSkillList[2]);
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(275, 27, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-187, 29, 0, 0)
            });

            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillList[2].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-288, 62, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });

            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillCostList[2].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(36, 62, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170, 32, 0, 0)
            });

            #endregion

            #region SuperSkillButton 4

            // Row 4 uses index 3; its size is not printed, an Infinity image takes the place of
            // the count text.
            _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
            {
                BuySkill(ProgressManager.SuperSkillList[3]);
            })
            {
                Align = Alignment.Center,
                Margin = new Offset(275, 131, 0, 0),
                Size = new Vector2(115, 115),
                ScaleFactor = 1.2f,
                Mute = true
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(128, 128),
                Margin = new Offset(-187, 136, 0, 0)
            });

            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Infinity"))
            {
                Align = Alignment.Center,
                Margin = new Offset(-272, 134, 0, 0)
            });

            _uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.SuperSkillCostList[3].ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(11, 169, 0, 0),
                Scale = new Vector2(0.8f, 0.8f)
            });


            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(72, 72),
                Margin = new Offset(170, 139, 0, 0)
            });

            #endregion

            // Small skill icon at the bottom, beside the owned count label placed at y 238 by
            // ConvertMargin key 2.
            _uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(83, 83),
                Margin = new Offset(112, 236, 0, 0)
            });

            // The owned count turns a quarter turn (pi / 2) when the count equals int.MaxValue;
            // UpdateCount and its text effect repeat the same rule.
            _countText = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2),
                Scale = new Vector2(0.7f, 0.7f),
                Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? (float)(Math.PI / 2) : 0
            };
            _uiObjects.Add(_countText);
            _countCoins = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                Scale = new Vector2(0.7f, 0.7f)
            };
            _uiObjects.Add(_countCoins);

            // Subscribed only after both labels exist, so the handlers never meet null labels;
            // UnloadContent removes both handlers.
            ProgressManager.Instance.ChangeSuperSkillCount += UpdateCount;
            ProgressManager.Instance.NotEnoughCoins += NotEnoughCoins;
            #endregion

            #region Tutorial

            // The tutorial arrow is created only when the player owns no super skills and the shop
            // tutorial is still wanted.
            if (ProgressManager.Instance.SuperSkillCount == 0)
            {
                if (TutorialManager.Instance.NeedShopTutorial)
                {
                    _tutorialArrow = new TutorialShopArrow(Content, AnimationDirection.Left)
                    {
                        Align = Alignment.Center,
                        Angle = (float)Math.PI,
                        Margin = new Offset(395, 0, 0, 181)
                    };
                    // Only the first such opening shows the arrow; the counter rises on every
                    // opening, so later ones create the arrow but never add it.
                    if (ProgressManager.Instance.SkillTutorialCount == 0)
                    _uiObjects.Add(_tutorialArrow);
                    ProgressManager.Instance.SkillTutorialCount++;
                }
            }

            #endregion

            _isLoading = false;
        }
        /// <summary>
        /// Finds the price by the pack's index, so count must be one of SuperSkillList. Example:
        /// price 150 with CoinList 100, 200, 500 gives 200; price 200 gives 500 because the test is
        /// strict; a price above every entry gives 0. Both fields are set before AddSuperSkill so
        /// NotEnoughCoins and the fast buy read this attempt's values.
        /// </summary>
        private void BuySkill(int count)
        {
            _lastBuyCount = count;
            var price = ProgressManager.SuperSkillCostList[ProgressManager.SuperSkillList.IndexOf(count)];
            _needCoins = ProgressManager.CoinList.FirstOrDefault(c => price < c);
            ProgressManager.Instance.AddSuperSkill(count);
        }

        /// <summary>
        /// Margins are recomputed with the text because ConvertMargin shifts the label by string
        /// length; the coin label is reset to white in case NotEnoughCoins had turned it red.
        /// </summary>
        private void UpdateCount(object sender, EventArgs e)
        {
            _countText.Text = ProgressManager.Instance.SuperSkillCountString;
            _countText.Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? (float)(Math.PI / 2) : 0;
            _countText.Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2);
            _countCoins.Text = ProgressManager.Instance.CoinsCountString;
            _countCoins.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1);
            _countCoins.Foreground = Color.White;
            // After 0.1 seconds a text effect is added over each label; the lambdas read the
            // counts when the timer fires, not now.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString)
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 2),
                    Scale = new Vector2(0.7f, 0.7f),
                    Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? (float)(Math.PI / 2) : 0
                });
            });
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
                {
                    Align = Alignment.Center,
                    Foreground = Color.White,
                    Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                    Scale = new Vector2(0.7f, 0.7f)
                });
            });

            // Once the player owns any super skill the tutorial arrow is taken off the screen 0.1
            // seconds later.
            if (_tutorialArrow != null)
            {
                if (ProgressManager.Instance.SuperSkillCount > 0)
                {
                    Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
                    {
                        _uiObjects.Remove(_tutorialArrow);
                    });
                }
            }
        }

        /// <summary>
        /// async void: the red colour is set at once, everything after the await runs only when the
        /// in-app price string for "coins" + _needCoins comes back.
        /// </summary>
        private async void NotEnoughCoins(object sender, EventArgs e)
        {
            _countCoins.Foreground = Color.Red;
            var priceNeedCoins = await LicenseManager.Instance.GetPriceInApp("coins" + _needCoins, true);

            // A red text effect over the coin label, added 0.1 seconds after the price lookup
            // finishes.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
                {
                    Align = Alignment.Center,
                    Foreground = Color.Red,
                    Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 1),
                    Scale = new Vector2(0.7f, 0.7f)
                });
            });

            // The popup is rebuilt rather than reused so it carries the current _needCoins and
            // price; its OK repeats BuySkill with whatever _lastBuyCount holds when pressed.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
            {
                #region Update fast buy popup

                if (_fastBuyPopup == null)
                {
                    _fastBuyPopup = new FastBuyPopup(
                        content: Content,
                        needCoins: _needCoins,
                        priceNeedCoins: priceNeedCoins,
                        onOkBuy: () => { BuySkill(_lastBuyCount); }
                    );

                    _uiObjects.Add(_fastBuyPopup);
                }
                else
                {
                    _uiObjects.Remove(_fastBuyPopup);

                    _fastBuyPopup = new FastBuyPopup(
                        content: Content, 
                        needCoins: _needCoins,
                        priceNeedCoins: priceNeedCoins,
                        onOkBuy: () => { BuySkill(_lastBuyCount); }
                    );

                    _uiObjects.Add(_fastBuyPopup);
                }

                #endregion
            });

            // See _notEnoughRaiseCount for when this fires; the arrow, if any, is swapped 0.3
            // seconds later for one pointing right at a new spot, and the counter restarts.
            if (_notEnoughRaiseCount == 4)
            {
                if (_tutorialArrow != null)
                {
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

            // Starts the fade 1.1 seconds later only when it is neither running nor has run
            // partway (_time is 0).
            if (!RedToWhiteAnimation && _time == 0)
            {
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.1), () => { RedToWhiteAnimation = true; });
            }
            _notEnoughRaiseCount++;
        }

        public override void UnloadContent()
        {
            // A closed store neither hears the coin events nor lets its fast buy spend coins later.
            ProgressManager.Instance.ChangeSuperSkillCount -= UpdateCount;
            ProgressManager.Instance.NotEnoughCoins -= NotEnoughCoins;
            if (_fastBuyPopup != null) _fastBuyPopup.IsEnabled = false;
            base.UnloadContent();
        }

        /// <summary>
        /// Draws nothing until LoadContent has finished.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (_isLoading)
                return;

            #region View
            // Immediate sort mode draws each object as it is called, so list order is the
            // on-screen stacking order; the camera's screen matrix scales the fixed layout.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

            foreach (var o in _uiObjects)
            {
                o.Draw(ScreenManager.SpriteBatch);
            }

            ScreenManager.SpriteBatch.End();
            #endregion
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Runs even while loading. Example: after 0.5 seconds color is Math.Round(127.5) =
            // 128, so the label is (255, 128, 128); at 1 second or more the fade stops and _time
            // returns to 0.
            if (RedToWhiteAnimation)
            {
                var deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += deltaTime;
                var color = (byte)Math.Round(255 * _time);
                if (_time > 0 && _time < 1)
                {
                    _countCoins.Foreground.R = 255;
                    _countCoins.Foreground.G = color;
                    _countCoins.Foreground.B = color;
                }
                if (_time >= 1)
                {
                    RedToWhiteAnimation = false;
                    _time = 0;
                }
            }

            // Object updates wait for LoadContent, so timers and animations inside them start only
            // once the list is complete.
            if (_isLoading)
                return;

            foreach (var o in _uiObjects)
            {
                o.Update(gameTime);
            }
        }

        public override void HandleInput(InputState input)
        {
            #region Handle Input

            // A key counts on release: up this frame and down last frame, for Enter, Space or
            // Escape on the first keyboard state; && binds tighter than ||, so these are three
            // separate pairs.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.Enter) ||
                input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.Space) ||
                input.CurrentKeyboardStates[0].IsKeyUp(Keys.Escape) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.Escape))
            {
                _needBack = true;
            }

            // Objects handle input after the key check, so a button tap that sets _needBack is
            // acted on within this same call.
            foreach (var o in _uiObjects)
            {
                o.HandleInput(input);
            }

            // Closing shows the HUD, ends the shop tutorial, unpauses the level and turns the
            // camera director back on; with no hearts left and a LevelScreen on top it also goes
            // to level selection.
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

            #endregion
        }

        /// <summary>
        /// The device back button closes the store the same way as OK.
        /// </summary>
        public override void BackButton()
        {
            _needBack = true;
        }
        /// <summary>
        /// Key 1 places the coin label (y -257), key 2 the owned count label (y 238); x moves left
        /// as the text grows. Example: "25" with key 1 gives (4, -257), "1000" with key 2 gives
        /// (22, 238); an empty string or five or more characters gives x 0, and any other key gives
        /// a zero offset.
        /// </summary>
        private static Offset ConvertMargin(string str, int key)
        {
            switch (key)
            {
                case 1:
                    {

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
                            default:
                                return new Offset(0, -257, 0, 0);
                        }
                    }
                case 2:
                    {
                        switch (str.Length)
                        {
                            case 1:
                                return new Offset(60, 238, 0, 0);
                            case 2:
                                return new Offset(49, 238, 0, 0);
                            case 3:
                                return new Offset(33, 238, 0, 0);
                            case 4:
                                return new Offset(22, 238, 0, 0);
                            default:
                                return new Offset(0, 238, 0, 0);
                        }
                    }
            }
            return new Offset(0, 0, 0, 0);
        }
    }
}
