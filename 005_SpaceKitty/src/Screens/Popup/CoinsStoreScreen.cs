/*
 * Shows a modal coin-store popup over the current screen, with a dimmed backdrop, four coin-pack
 * rows, an ad-reward button, a balance counter, and buttons to close or to jump to the general
 * store. LoadContent builds the UI list in draw order and then starts LoadPrice, which appends the
 * store prices asynchronously. Until LoadPrice finishes, the _isLoading flag keeps Draw, Update
 * and HandleInput idle. The balance text follows ProgressManager's ChangeCoinsCount event, which
 * is subscribed in LoadContent and removed in UnloadContent. The OK button, the keyboard or
 * BackButton request a close through _needBack; HandleInput carries it out and restores the
 * level's HUD, pause state and camera.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Android.Ads;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens.Popup
{
	internal class CoinsStoreScreen : GameScreen
	{
		/// <summary>
		/// Holds every element that is drawn, updated and given input, in list order. Earlier
		/// entries are drawn underneath later ones, so the dimming overlay comes first.
		/// </summary>
		private List<IUIObject> _uiObjects;
		private int _costFirstPurchase = 70;

		private UIText _countText;
		private UIText _firstText;
		private UIPriceText _firstPriceText;
		private UIText _firstCostText;

		private SimpleButton _allowFreeButton;
		private SimpleButton _notallowFreeButton;
		private TutorialShopArrow _tutorialArrow;

		/// <summary>
		/// Set by the OK button, the Enter/Space/Escape keys and BackButton. It is consumed and
		/// cleared in the next HandleInput pass.
		/// </summary>
		private bool _needBack;
		/// <summary>
		/// True while content or prices are being built. Draw, Update and HandleInput return early
		/// while it is set, so a half-built list is never shown or touched.
		/// </summary>
		private bool _isLoading;
		private UIImage _blackBackground;

		public CoinsStoreScreen()
		{
			// Zero transition times make the popup appear and vanish at once. Taps are the only
			// gesture enabled.
			IsPopup = true;
			EnabledGestures = GestureType.Tap;
			TransitionOffTime = TimeSpan.Zero;
			TransitionOnTime = TimeSpan.Zero;

			_uiObjects = new List<IUIObject>();
		}

		public override void LoadContent()
		{
			// Raised before building, so nothing runs on the list until LoadPrice clears it at its
			// end.
			_isLoading = true;

			base.LoadContent();

			Content = PreloadContentManager.Instance.PreloadMenuContent();

			// Builds a 16x16 texture filled with black at alpha 204 (204/255 = 80% opaque). It is
			// stretched to 2000x1080 below to darken everything under the popup.
			var back = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
			var b = new Color[16 * 16];

			for (var i = 0; i < 16 * 16; i++)
				b[i] = Color.FromNonPremultiplied(0, 0, 0, 204);

			back.SetData(b);

			_uiObjects = new List<IUIObject>
			{
				new UIImage(back)
				{
					Align = Alignment.Center,
					Size = new Vector2(2000, 1080),
					Opacity = 1f
				},

				new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff))
				{
					Align = Alignment.Center,
					Margin = new Offset(0, 0, 0, 0),
					Size = new Vector2(939, 768)
				},

				new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/CountBack"))
				{
					Align = Alignment.Center,
					Margin = new Offset(0, 229, 0, 0)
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
					// Only flags the close; HandleInput performs the actual exit and restores the
					// level state.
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
					// Replaces this popup with the general store rather than stacking the store on
					// top of it.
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

			// Ad-reward button for the first row. It starts disabled and shares its position with
			// _notallowFreeButton, and Update enables exactly one of the two each frame, depending
			// on whether an ad can be shown.
			_allowFreeButton = new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
			{
				AnalyticsTracker.Instance.TrackNavigation("FreeCoins");

				UnityAdManager.Instance.FreeCoins();
			})
			{
				Mute = true,
				Align = Alignment.Center,
				Margin = new Offset(275, -187, 0, 0),
				Size = new Vector2(115, 115),
				ScaleFactor = 1.2f,
                Enabled = false
			};
			_uiObjects.Add(_allowFreeButton);

			_notallowFreeButton = new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/NotBuy"), () => { })
			{
				Mute = true,
				Align = Alignment.Center,
				Margin = new Offset(275, -187, 0, 0),
				Size = new Vector2(115, 115),
				ScaleFactor = 1f
			};
			_uiObjects.Add(_notallowFreeButton);

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
			{
				Align = Alignment.Center,
				Size = new Vector2(72, 72),
				Margin = new Offset(-270, -185, 0, 0)
			});

			// The four rows take their amounts from CoinList indices 0 to 3. Their y offsets
			// (-152, -45, 62 and 169) are shared by the price texts added in LoadPrice.
			_firstCostText = new UIText(Content, "DeskNumberFont", ProgressManager.CoinList[0].ToString())
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Size = new Vector2(50, 150),
				Margin = new Offset(-167, -152, 0, 0),
				Scale = new Vector2(0.8f, 0.8f)
			};
			_uiObjects.Add(_firstCostText);

			// Each of rows two to four passes its own CoinList entry to BuyCoins when tapped.
			_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
			{
				BuyCoins(ProgressManager.CoinList[1]);
			})
			{
				Mute = true,
				Align = Alignment.Center,
				Margin = new Offset(275, -80, 0, 0),
				Size = new Vector2(115, 115),
				ScaleFactor = 1.2f
			});

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins2"))
			{
				Align = Alignment.Center,
				Size = new Vector2(107, 107),
				Margin = new Offset(-270, -78, 0, 0)
			});

			_uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.CoinList[1].ToString())
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Size = new Vector2(50, 150),
				Margin = new Offset(-167, -45, 0, 0),
				Scale = new Vector2(0.8f, 0.8f)
			});

			_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
			{
				BuyCoins(ProgressManager.CoinList[2]);
			})
			{
				Mute = true,
				Align = Alignment.Center,
				Margin = new Offset(275, 27, 0, 0),
				Size = new Vector2(115, 115),
				ScaleFactor = 1.2f
			});

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins3"))
			{
				Align = Alignment.Center,
				Size = new Vector2(107, 107),
				Margin = new Offset(-270, 29, 0, 0)
			});

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/Discount83"))
			{
				Align = Alignment.Center,
				Size = new Vector2(84, 84),
				Margin = new Offset(-332, 20, 0, 0)
			});

			_uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.CoinList[2].ToString())
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Size = new Vector2(50, 150),
				Margin = new Offset(-167, 62, 0, 0),
				Scale = new Vector2(0.8f, 0.8f)
			});

			_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Buy"), () =>
			{
				BuyCoins(ProgressManager.CoinList[3]);
			})
			{
				Mute = true,
				Align = Alignment.Center,
				Margin = new Offset(275, 131, 0, 0),
				Size = new Vector2(115, 115),
				ScaleFactor = 1.2f
			});

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins4"))
			{
				Align = Alignment.Center,
				Size = new Vector2(107, 107),
				Margin = new Offset(-270, 136, 0, 0)
			});

			_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/DiscountBest"))
			{
				Align = Alignment.Center,
				Size = new Vector2(84, 84),
				Margin = new Offset(-332, 127, 0, 0)
			});

			_uiObjects.Add(new UIText(Content, "DeskNumberFont", ProgressManager.CoinList[3].ToString())
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Size = new Vector2(50, 150),
				Margin = new Offset(-167, 169, 0, 0),
				Scale = new Vector2(0.8f, 0.8f)
			});

			// Balance counter. ConvertMargin picks its offset from the digit count, so the
			// placement is recomputed whenever the text changes.
			_countText = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString),
				Scale = new Vector2(0.7f, 0.7f)
			};
			_uiObjects.Add(_countText);

			// Must stay paired with the unsubscribe in UnloadContent; otherwise ProgressManager
			// keeps calling UpdateCount on a closed screen.
			ProgressManager.Instance.ChangeCoinsCount += UpdateCount;

			// The promotional line and the ads badge are added only while the "noadv" in-app item
			// is not reported as purchased.
			if (!LicenseManager.Instance.GetInappPurchased("noadv"))
			{
				_uiObjects.Add(new UIText(Content, "DeskNumberFont", "buy now & GET FREE")
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Size = new Vector2(50, 150),
					Margin = new Offset(-250, -240, 0, 0),
					Scale = new Vector2(0.47f, 0.47f)
				});

				_uiObjects.Add(new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/AdsButton"))
				{
					Align = Alignment.Center,
					Margin = new Offset(180, -260, 0, 0),
					Size = new Vector2(124, 58)
				});
			}

            // LoadPrice is async void, so LoadContent returns as soon as the first await is
            // reached. The screen stays hidden until the prices arrive.
            LoadPrice();
		}

		/// <summary>
		/// Builds the price column. The first row's text comes straight from CoinInAppList[0],
		/// while rows two to four await LicenseManager one after another using CoinInAppList[1..3].
		/// The rows are added top to bottom because each await finishes before the next request
		/// starts.
		/// </summary>
		public async void LoadPrice()
		{
			_isLoading = true;

			try
			{
				_firstText = new UIText(Content, "DeskNumberFont", ProgressManager.CoinInAppList[0])
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Size = new Vector2(50, 150),
					Margin = new Offset(43, -152, 0, 0),
					Scale = new Vector2(0.8f, 0.8f)
				};
				_uiObjects.Add(_firstText);

				var str = await LicenseManager.Instance.GetPriceInApp(ProgressManager.CoinInAppList[1], true);
				var p = str;

				_uiObjects.Add(new UIPriceText(Content, "DeskNumberFont", p)
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Size = new Vector2(50, 150),
					Margin = new Offset(43, -45, 0, 0),
					Scale = new Vector2(0.8f, 0.8f)
				});

				str = await LicenseManager.Instance.GetPriceInApp(ProgressManager.CoinInAppList[2], true);
				p = str;

				_uiObjects.Add(new UIPriceText(Content, "DeskNumberFont", p)
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Size = new Vector2(50, 150),
					Margin = new Offset(43, 62, 0, 0),
					Scale = new Vector2(0.8f, 0.8f)
				});

				str = await LicenseManager.Instance.GetPriceInApp(ProgressManager.CoinInAppList[3], true);
				p = str;

				_uiObjects.Add(new UIPriceText(Content, "DeskNumberFont", p)
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Size = new Vector2(50, 150),
					Margin = new Offset(43, 169, 0, 0),
					Scale = new Vector2(0.8f, 0.8f)
				});
			}
			catch (Exception)
			{
				
			}
			// Reached after success or after any exception. A failure stops at the failing price,
			// keeps the rows already added, and still unlocks the screen.
			_isLoading = false;
		}

		/// <summary>
		/// Adds count coins to the balance through ProgressManager; each caller passes the CoinList
		/// amount of the row that was tapped.
		/// </summary>
		private static void BuyCoins(int count)
		{
			ProgressManager.Instance.AddCoins(count, false, false);
		}

		/// <summary>
		/// Runs on ChangeCoinsCount. It contains no await, so it completes synchronously and the
		/// _isLoading toggle only spans this call. The counter's text and margin update at once;
		/// 0.1 s later a timer appends a UITextOutEffect at the same position, showing the balance
		/// at that moment. Each balance change adds one more object to _uiObjects.
		/// </summary>
		private async void UpdateCount(object sender, EventArgs e)
		{
			_isLoading = true;

			_countText.Text = ProgressManager.Instance.CoinsCountString;
			_countText.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString);

			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () => { _uiObjects.Add(new UITextOutEffect(Content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString) { Align = Alignment.Center, Foreground = Color.White, Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString), Scale = new Vector2(0.7f, 0.7f) }); }, "");

			_isLoading = false;
		}

		public override void UnloadContent()
		{
			// Detaches the handler before the base class unloads content.
			ProgressManager.Instance.ChangeCoinsCount -= UpdateCount;
			base.UnloadContent();
		}

		public override void Draw(GameTime gameTime)
		{
			if (_isLoading)
				return;

			// Immediate sort mode draws each object as it is submitted, so list order is paint
			// order. Camera.ScreenMatrix() is applied to every object's position.
			ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

			for (var i = 0; i < _uiObjects.Count; i++)
				_uiObjects[i].Draw(ScreenManager.SpriteBatch);

			ScreenManager.SpriteBatch.End();
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			if (_isLoading)
				return;

			for (var i = 0; i < _uiObjects.Count; i++)
				_uiObjects[i].Update(gameTime);

            // Re-evaluated every frame after the objects update, so the ad button switches as soon
            // as ad availability changes. The disabled twin takes its place at the same spot.
            _allowFreeButton.Enabled = UnityAdManager.Instance.CanShowAds();
            _notallowFreeButton.Enabled = !_allowFreeButton.Enabled;
		}

		public override void HandleInput(InputState input)
		{
			if (_isLoading)
				return;

			// Each key counts on release, meaning up this frame and down in the previous one.
			// Holding a key therefore triggers the close only once.
			if (input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter) ||
				input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space) ||
				input.CurrentKeyboardStates[0].IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape))
				_needBack = true;

			// Buttons run their callbacks here, so an OK tap sets _needBack in time for the check
			// just below, within the same call.
			for (var i = 0; i < _uiObjects.Count; i++)
				_uiObjects[i].HandleInput(input);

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

					// If the player has no hearts left and the top screen is a LevelScreen, the
					// level is left for level selection.
					if (ProgressManager.Instance.HeartCount == 0 && ScreenManager.CurrentTopScreen is LevelScreen)
						LevelScreen.CurrentScreen.GoToSelectLevel();
				}
				CameraDirector.Instance.Active = true;
			}
			else
			{
				// Runs on every frame the popup stays open, keeping the HUD hidden, the camera
				// director off and PauseClicked set. The close branch above turns the HUD and the
				// camera director back on.
				if (LevelScreen.CurrentScreen != null)
					LevelScreen.CurrentScreen.HideHUD();

				CameraDirector.Instance.Active = false;
				LevelScreen.PauseClicked = true;
			}
		}

		/// <summary>
		/// The hardware back button requests the same close path as the OK button.
		/// </summary>
		public override void BackButton()
		{
			_needBack = true;
		}

		/// <summary>
		/// Places the balance by string length. For example, "125" has 3 characters and gives x =
		/// -10. Lengths 1 to 4 step left from 20 to -28 at y = 238, and any other length falls back
		/// to (0, -220).
		/// </summary>
		private static Offset ConvertMargin(string str)
		{
			switch (str.Length)
			{
				case 1:
				return new Offset(20, 238, 0, 0);
				
				case 2:
				return new Offset(6, 238, 0, 0);
				
				case 3:
				return new Offset(-10, 238, 0, 0);
				
				case 4:
				return new Offset(-28, 238, 0, 0);
			}

			return new Offset(0, -220, 0, 0);
		}
	}
}
