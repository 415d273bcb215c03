/*
 * Shows a modal popup that asks for a coupon code through the platform keyboard dialog, sends it
 * to a web service and credits coins when the reply decrypts to an amount. LoadContent builds the
 * backdrop, buttons and texts and then opens the keyboard. OnEndShowKeyboardInput stores the
 * entered text and schedules SendRequest, which checks the code, awaits CouponRequestAsync and
 * hands off to WrongCoupon or AddMoney through the shared Timer. Those methods change _uiObjects,
 * the list that Update, Draw and HandleInput walk each frame. Closing is deferred: every close
 * path sets _needBack, and HandleInput does the actual exit on its next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Android;
using SpaceKitty.Android.Helpers;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Helpers;
using SpaceKitty.Helpers.Request.DataContract;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Engine.GameTimer;
using Timer = SpaceKitty.Engine.GameTimer.Timer;

namespace SpaceKitty.Screens.Popup
{
	class CouponScreen : GameScreen
	{
		private List<IUIObject> _uiObjects;
		private UIText _errorText;
		private UIText _loading;
		private UIText _mainText;
		private UIImage _hud;
		private UIText _coinsCount;
		private bool _couponIsActivate;
		private TextButton _uiText;
		private bool _needBack;
		private bool _isLoading;
		private Texture2D _progressBar;
		private GamePage _gamePage;
		/// <summary>
		/// Last code the player entered; it starts empty, so the tappable text button shows no text
		/// before any entry.
		/// </summary>
		private string _request = "";
		/// <summary>
		/// While true, DrawProgressScreen draws the full-screen loading texture and the spinning
		/// bar over the UI.
		/// </summary>
		private bool _waitRequest;
		/// <summary>
		/// Seconds elapsed in the error-text fade; WrongCoupon resets it, Update advances it, and
		/// the fade resets it when it ends.
		/// </summary>
		private float _time;
		/// <summary>
		/// Set 2.1 s after a wrong coupon; while it is true, Update fades _errorText out over one
		/// second and then clears it.
		/// </summary>
		public bool RedToWhiteAnimation { get; set; }
		private string _notificationFont = "DeskNumberFont";

		public CouponScreen()
		{
			IsPopup = true;
			EnabledGestures = GestureType.Tap;
			TransitionOffTime = TimeSpan.Zero;
			TransitionOnTime = TimeSpan.Zero;
			_uiObjects = new List<IUIObject>();
			RedToWhiteAnimation = false;
		}

		public override void LoadContent()
		{
			// While true, Draw and Update skip the UI list; it is cleared once all objects exist.
			_isLoading = true;
			base.LoadContent();
			// A 16x16 texture filled with black at alpha 204 of 255 is stretched to 2000x1080 to
			// dim the screen underneath.
			var blackTexture = new Texture2D(Engine.ScreenManager.ScreenManager.CurrentInstance.GraphicsDevice, 16, 16, false,SurfaceFormat.Color);
			var data = new Color[16 * 16];
			for (var i = 0; i < 16 * 16; ++i)
			{
				data[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
			}
			blackTexture.SetData(data);
			_progressBar = Content.Load<Texture2D>("Sprites/ProgBar");

			// List order is draw order: backdrop first, then panel, edges and the back button,
			// with later additions drawn on top.
			_uiObjects = new List<IUIObject>
			{
				new UIImage(blackTexture)
				{
					Align = Alignment.Center,
					Size = new Vector2(2000, 1080f),
					Opacity = 1f
				},

				new UIImage(Content.Load<Texture2D>("Backgrounds/BlueBackground"+SpaceKitty.BackgroundResourceSuff))
				{
					Align = Alignment.Center,
					 Margin = new Offset(0,0f,0f,0),
					Size = new Vector2(939f,767f+1)
				},
				new UIImage(Content.Load<Texture2D>("Backgrounds/ScreenEdge"+ SpaceKitty.BackgroundResourceSuff))
				{
					Align = Alignment.Center,
					Margin = new Offset(0f,0f, 0f, 0f),
					Size = new Vector2(939f, 767+1f)
				},
				new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/OkEdge"))
				{
					Align = Alignment.Center,
					Margin = new Offset(328f,201f , 0f, 0f)
				},
				new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/ShopButtonEdge"))
				{
					Align = Alignment.Center,
					Margin = new Offset(-336f,211 , 0f, 0f)
				},
				new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/BackOk"), new ButtonOnClickOrTap((() =>
				{
					// Only raises the flag; HandleInput performs the exit.
					_needBack = true;
				})))
				{
					Align = Alignment.Center,
					Margin = new Offset(-276,310f, 0f,0f),
					Size = new Vector2(147, 130f),
					ScaleFactor = 1.2f
				}
			};
			// Kept in a field so AddMoney can remove this HUD and put the coin counter background
			// in its place.
			_hud = new UIImage(Content.Load<Texture2D>("Sprites/GeneralStore/EmptyHUD"))
			{
				Align = Alignment.Center,
				Margin = new Offset(-3, -85, 0, 0),
				Size = new Vector2(586,113)
			};
			_uiObjects.Add(_hud);

			// Starts invisible; SendRequest shows it, and WrongCoupon, AddMoney or a connection
			// failure hide it again.
			_loading = new UIText(Content, _notificationFont, (LocalizationManager.Instance["Loading"]))
			{
				Align = Alignment.Center,
				Margin = new Offset(-100, 150, 0, 0),
				Foreground = Color.White,
				Size = new Vector2(50, 150),
				Scale = new Vector2(0.8f, 0.8f),
				Opacity = 0f,
			};
			_uiObjects.Add(_loading);

			_mainText = new UIText(Content, _notificationFont, LocalizationManager.Instance["EnterCoupon"])
			{
				Align = Alignment.Center,
				Margin = new Offset(-230, -180, 0, 0),
				Size = new Vector2(50, 150),
				Scale = new Vector2(0.7f, 0.7f)
			};
			_uiObjects.Add(_mainText);

			_isLoading = false;
			// The result arrives later in OnEndShowKeyboardInput; the dialog opens with empty
			// default text.
			Guide.BeginShowKeyboardInput(PlayerIndex.One, LocalizationManager.Instance["Coupon"],LocalizationManager.Instance["EnterCoupon"],"",OnEndShowKeyboardInput,null);
		}

		private void OnEndShowKeyboardInput(IAsyncResult result)
		{
			// A null result is treated as a cancelled dialog.
			string inputText = Guide.EndShowKeyboardInput(result);
			if (inputText == null)
			{
				// On cancel, a tappable button showing _request is added so the player can reopen
				// the keyboard; the Contains check keeps it from being added twice.
				if (!_uiObjects.Contains(_uiText))
				{
					_uiText = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _request, Content, "DeskNumberFont", new ButtonOnClickOrTap((() =>
					{
						Guide.BeginShowKeyboardInput(PlayerIndex.One, LocalizationManager.Instance["Coupon"], LocalizationManager.Instance["EnterCoupon"], "", OnEndShowKeyboardInput, null);
						// The button removes itself 0.1 s after reopening the keyboard, and the
						// next callback or SendRequest adds a fresh one.
						Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), (() =>
						{
							_uiObjects.Remove(_uiText);
						}));
					})), false
					)
					{
						Align = Alignment.Center,
						Size = new Vector2(320, 70),
						Margin = new Offset(-20, -80, 0, 0),
						TextControl = { Foreground = Color.White }
					};
					_uiObjects.Add(_uiText);
				}
			}
			else
			{
				// Whitespace-only input becomes an empty string, which SendRequest then rejects as
				// a wrong coupon.
				if (!string.IsNullOrWhiteSpace(inputText))
					_request = inputText;
				else
					_request = "";
				// SendRequest runs from the game timer 0.2 s later, not directly inside the
				// keyboard callback.
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), SendRequest);
			}
		}

		public override void UnloadContent()
		{
			Content.Unload();
			base.UnloadContent();
		}

		/// <summary>
		/// Reached from the timer and from the Enter key; as async void it returns to the caller at
		/// the first await and finishes the UI updates when the reply arrives.
		/// </summary>
		private async void SendRequest()
		{
			// Once a coupon has been credited, any further submit closes the popup instead of
			// sending again.
			if(_couponIsActivate)
			{
				_needBack = true;
				return;
			}
			if (!_uiObjects.Contains(_uiText))
			{
				_uiText = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _request, Content, _notificationFont, new ButtonOnClickOrTap((() =>
				{
					Guide.BeginShowKeyboardInput(PlayerIndex.One, LocalizationManager.Instance["Coupon"], LocalizationManager.Instance["EnterCoupon"], "", OnEndShowKeyboardInput, null);
					Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), (() =>
					{
						_uiObjects.Remove(_uiText);
					}));

				})), false
				)
				{
					Align = Alignment.Center,
					Size = new Vector2(320, 70),
					Margin = new Offset(-20, -80, 0, 0),
					TextControl = { Foreground = Color.White }
				};
				_uiObjects.Add(_uiText);
			}
			// The spinner and loading text appear before validation, so a rejected code still
			// shows loading until WrongCoupon hides it 0.5 s later.
			_waitRequest = true;
			_loading.Opacity = 1f;
			// Only codes of exactly six characters are sent; for example a five-character code
			// goes straight to WrongCoupon.
			if (string.IsNullOrWhiteSpace(_request) || _request.Length != 6)
			{
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), WrongCoupon);
				return;
			}
			var response = await CouponRequestAsync(_request, AnalyticsHelper.GUID);
			// CouponRequestAsync swallows exceptions and returns null, so a null here covers every
			// request failure.
			if (response == null)
			{
				MessageHelper.ShowMessage(LocalizationManager.Instance["Warning"], LocalizationManager.Instance["ConnectionError"]);
				_waitRequest = false;
				_loading.Opacity = 0f;
				return;
			}
			if (response.Success)
			{
				// The decrypted text is split on colons and its second field is the coin amount;
				// the text "x:500" leads to AddMoney(500). The conversion to an integer happens
				// inside the timer callback.
				string describedMessage = AES_Decrypt(response.Data, "COUPON_PASSWORD_PLACEHOLDER", "COUPON_SALT_PLACEHOLDER");
				string money = (describedMessage.Split(':')[1]);
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), (() =>
				{
					AddMoney(Convert.ToInt32(money));
				}));
			}
			else
			{
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), WrongCoupon);
			}
		}
		/// <summary>
		/// Builds the query from the code and device id and awaits the helper. Any exception is
		/// swallowed and null is returned. The helper is disposed after the await completes.
		/// </summary>
		public async Task<CouponResponse> CouponRequestAsync(string code,string deviceId)
		{
			using (var requestHelper = new CouponRequest<CouponResponse>())
			{
				string uri = "http://coupons.example/api/Coupon?key="+code+"&deviceId="+deviceId;
				CouponResponse result = null;
				try
				{
					result = await requestHelper.SendAsync(uri);
				}
				catch
				{
				}
				 
				return result;
			}
		}

		/// <summary>
		/// The key and IV are derived with PBKDF2 (Rfc2898DeriveBytes) from the password and the
		/// UTF-16 bytes of the salt. Reset restarts the derivation, so the IV equals the first
		/// BlockSize/8 bytes of the key. With the AesManaged defaults, that is a 32-byte key whose
		/// first 16 bytes are the IV.
		/// </summary>
		public static string AES_Decrypt(byte[] dataToDecrypt, string password, string salt)
		{
			AesManaged aes = null;
			MemoryStream memoryStream = null;
			CryptoStream cryptoStream = null;
			string clearText = "";
			try
			{
				Rfc2898DeriveBytes keyGenerator = new Rfc2898DeriveBytes(password, Encoding.Unicode.GetBytes(salt));
				aes = new AesManaged();
				aes.Key = keyGenerator.GetBytes(aes.KeySize / 8);
				keyGenerator.Reset();
				aes.IV = keyGenerator.GetBytes(aes.BlockSize / 8);
				memoryStream = new MemoryStream();
				cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write);
				// Decrypts by pushing the ciphertext through a write-mode CryptoStream into
				// memory. FlushFinalBlock processes the last block and strips the padding.
				cryptoStream.Write(dataToDecrypt, 0, dataToDecrypt.Length);
				cryptoStream.FlushFinalBlock();
				var clearBytes = memoryStream.ToArray();
				// The plaintext is read as UTF-16, the same encoding used for the salt.
				clearText = Encoding.Unicode.GetString(clearBytes, 0, clearBytes.Length);
			}
			catch (Exception)
			{
			}
			finally
			{
				// Streams are closed and the key material is cleared whether or not decryption
				// succeeded.
				if (cryptoStream != null) cryptoStream.Close();
				if (memoryStream != null) memoryStream.Close();
				if (aes != null) aes.Clear();
			}
			return clearText;
		}

		/// <summary>
		/// Hides the loading state, adds red error text and, 0.1 s later, an out-effect copy of
		/// that text, then schedules the fade.
		/// </summary>
		private void WrongCoupon()
		{
			_waitRequest = false;
			_loading.Opacity = 0f;
			_errorText = new UIText(Content, _notificationFont, (LocalizationManager.Instance["WrongCoupon"]))
			{
				Align = Alignment.Center,
				Margin = new Offset(-315, 34, 0f, 0f),
				Foreground = Color.Red,
				Size = new Vector2(50, 150),
				Scale = new Vector2(0.7f, 0.7f)
			};
			_uiObjects.Add(_errorText);
			// Resetting _time makes the fade start from full opacity.
			_time = 0;
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1),(() =>
			{
				_uiObjects.Add(new UITextOutEffect(Content, _notificationFont, (LocalizationManager.Instance["WrongCoupon"]))
				{
					Align = Alignment.Center,
					Foreground = Color.Red,
					Margin = new Offset(0f, 10f, 0f, 0f),
					Scale = new Vector2(0.7f, 0.7f)
				});
			}));
			// A fade is only scheduled while none is already running.
			if (!RedToWhiteAnimation && _time == 0)
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(2.1), (() =>
				{
					RedToWhiteAnimation = true;
				}));
		}

		/// <summary>
		/// Swaps the input button and HUD for a coin counter, then marks the coupon as used so the
		/// next submit closes the popup.
		/// </summary>
		private void AddMoney(int money)
		{
			_uiObjects.Remove(_uiText);
			_waitRequest = false;
			_loading.Opacity = 0f;
			_mainText.Text = LocalizationManager.Instance["EndGameTitle"];
			_mainText.Margin = new Offset(0, -180, 0, 0);
			_uiObjects.Remove(_hud); 
			_hud = new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/CountBack"))
			{
				Align = Alignment.Center,
				Margin = new Offset(0, -85, 0, 0)
			};
			_uiObjects.Add(_hud);
			_coinsCount = new UIText(Content, "DeskNumberFont", (ProgressManager.Instance.CoinsCountString))
			{
				Align = Alignment.Center,
				Foreground = Color.White,
				Margin = new Offset(ConvertMargin(), -80, 0, 0),
				Scale = new Vector2(0.7f, 0.7f),
				Text = ProgressManager.Instance.CoinsCountString,
			};
			_uiObjects.Add(_coinsCount);
			_couponIsActivate = true;
			// Coins are added on a background task, and the counter is read again one second later
			// rather than right away.
			Task.Run((() => { return ProgressManager.Instance.AddCoins(money, true,false);}));
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), (() =>
			{
				_coinsCount.Text = ProgressManager.Instance.CoinsCountString;
				_coinsCount.Margin = new Offset(ConvertMargin(), -80, 0, 0);
				_uiObjects.Add(new UITextOutEffect(Content, _notificationFont, (ProgressManager.Instance.CoinsCountString))
				{
					Align = Alignment.Center,
					Foreground = Color.White,
					Margin = new Offset(ConvertMargin(), -80f, 0f, 0f),
					Scale = new Vector2(0.7f, 0.7f)
				});
			}));
		}

		/// <summary>
		/// Picks a horizontal offset from the character count of the coin string so the counter
		/// sits centred on its background; for example "250" has length 3 and gives -18, and five
		/// or more characters give 0.
		/// </summary>
		public int ConvertMargin()
		{
			int count = ProgressManager.Instance.CoinsCountString.Length;
			switch (count)
			{
				case 0: return 60;
				case 1: return 10;
				case 2: return 0;
				case 3: return -18;
				case 4: return -24;
				default: return 0;
			}
		}
		/// <summary>
		/// The bar is drawn at half scale and turns once every 2000 ms: at 1500 ms, 750 mod 1000
		/// gives 0.75 of a turn, an angle of 1.5π.
		/// </summary>
		protected void DrawProgressScreen(GameTime gameTime)
		{
			if (_waitRequest)
			{
				Vector2 center = new Vector2(_progressBar.Width / 2f, _progressBar.Height / 2f);
				// The two half-scale terms cancel, so the rotation origin lands exactly on the
				// viewport centre.
				float x = Camera.ViewPort.Width / 2f - _progressBar.Width / 2f * 0.5f + center.X * 0.5f;
				float y = Camera.ViewPort.Height / 2f - _progressBar.Height / 2f * 0.5f + center.Y * 0.5f;
				Vector2 position = new Vector2(x, y);
				double angle = 2f * Math.PI * (((gameTime.TotalGameTime.TotalMilliseconds / 2) % 1000) / 1000f);

				ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null,Camera.ScreenMatrix());
				ScreenManager.SpriteBatch.Draw(LoadingTexture, new Rectangle(0, 0, Camera.ViewPortWidth, Camera.ViewPortHeight), Color.White);
				ScreenManager.SpriteBatch.Draw(_progressBar, position, null, Color.White, (float)angle, center, 0.5f, SpriteEffects.None, 0);
				ScreenManager.SpriteBatch.End();
			}
		}
		public override void Draw(GameTime gameTime)
		{
			// Nothing is drawn while the UI list is being built.
			if (_isLoading)
			{
				return;
			}
			ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());


			foreach (var uiObject in _uiObjects)
			{
				uiObject.Draw(ScreenManager.SpriteBatch);
			}
			ScreenManager.SpriteBatch.End();
			// The spinner uses its own batch after the UI batch so it covers the popup.
			DrawProgressScreen(gameTime);
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			// The fade runs before the loading check, so it advances even while _isLoading is set.
			if (RedToWhiteAnimation)
			{
				float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
				_time += elapsed;

				float opacity = 1.0f - _time;

				// Opacity is 1 minus elapsed time; after 0.25 s the error text is at 0.75.
				if (_time > 0.0f && _time < 1.0f) _errorText.Opacity = opacity;
				if (_time >= 1.0f)
				{
					RedToWhiteAnimation = false;
					_time = 0;
				}
			}
			if (_isLoading)
			{
				return;
			}


			foreach (var uiObject in _uiObjects)
			{
				uiObject.Update(gameTime);
			}
		}

		public override void HandleInput(InputState input)
		{
			// A key counts when it is up now and was down last frame, so each press fires only
			// once; Space and Escape close the popup.
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)
			|| input.CurrentKeyboardStates[0].IsKeyUp(Keys.Escape) && input.LastKeyboardStates[0].IsKeyDown(Keys.Escape))
			{
				_needBack = true;
			}
			// Enter resubmits the current _request through SendRequest.
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
			{
				SendRequest();
			} 
			// UI objects get input before _needBack is tested, so a tap on the back button closes
			// the popup in the same call.
			foreach (var uiObject in _uiObjects)
			{
				uiObject.HandleInput(input);
			}
			// Exit restores the level HUD and unpauses the level. If no hearts remain and a level
			// screen is on top, it goes to level select, then re-enables the camera director.
			if (_needBack)
			{
				_needBack = false;
				if(LevelScreen.CurrentScreen != null) LevelScreen.CurrentScreen.ShowHUD();
				ExitScreen();
				TutorialManager.Instance.NeedShopTutorial = false;
				if (LevelScreen.CurrentScreen != null)
				{
					LevelScreen.CurrentScreen.IsPause = false;
					if (ProgressManager.Instance.HeartCount == 0 && (ScreenManager.CurrentTopScreen is LevelScreen))
					{
						LevelScreen.CurrentScreen.GoToSelectLevel();                   
					}
				}
				CameraDirector.Instance.Active = true;
			}
			else
			{
				// While the popup stays open, every call keeps the level HUD hidden, the camera
				// director off and PauseClicked set.
				if (LevelScreen.CurrentScreen != null) LevelScreen.CurrentScreen.HideHUD();
				CameraDirector.Instance.Active = false;
				LevelScreen.PauseClicked = true;
			}
		}

		public override void BackButton()
		{
			// The hardware back button uses the same deferred close as the other paths.
			_needBack = true;
		}
	}
}
