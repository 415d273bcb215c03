/*
 * Builds and runs the main menu screen. LoadContent puts the background layers, logo, play,
 * achievement, settings, social, HUD and free-coin controls into one list whose order is the draw
 * order, then starts the menu music and an ad timer, and on the first load attaches handlers to
 * the video downloader. The _isLoading flag, raised and cleared by those handlers, switches
 * Update, Draw and HandleInput between two modes: a spinner with progress text and a skip button,
 * or the full menu with accelerometer parallax. Social buttons may schedule a one-time coin reward
 * that swaps them for plain versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Android;
using SpaceKitty.Android.Helpers;
using SpaceKitty.Android.Ads;
using SpaceKitty.Android.GooglePlay.PlayServices;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.InputHelper;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens.Popup;
using Android.Content;
using Android.Net;

namespace SpaceKitty.Screens
{
	class StartScreen : GameScreen
	{
		private List<IUIObject> _uiObjects;
		public bool IsNYSkin;
		private UIImage _mainLogo;
		private UIImage _constellations;
		private BuyFullButton _package;
		private UIImage _earth;
		private SimpleButton _facebook;
		private SimpleButton _twitter;
		private readonly AccelerometerControl _accelerometer = new AccelerometerControl();
		/// <summary>
		/// Cleared at the end of LoadContent, so the downloader handlers are attached only on this
		/// instance's first load, and a reload does not attach them twice.
		/// </summary>
		private bool _firstStart = true;
		private SimpleButton _freeCoins;
        private VideoManager _video;
		/// <summary>
		/// Points at the most recently constructed StartScreen, because the constructor assigns it.
		/// </summary>
		public static StartScreen CurrentInstance;
		private BuySuperSkillButton _superSkillButton;
	    private StartHudButton _hud;
	    public StartHudButton Hud { get { return _hud; } }
        private bool _isLoading;
	    /// <summary>
	    /// Starts at 1 and is replaced by the number that ShowLoadingState receives.
	    /// </summary>
	    private int _loadingTask = 1;
        private UIText _loadingText;
        private TextButton _skipButton;

		public StartScreen()
		{
			EnabledGestures = GestureType.Tap;
			CurrentInstance = this;
		}

		public override void LoadContent()
		{
			base.LoadContent();
            // Assigned true before the branches below read it, so they take the snow-themed layout
            // whatever value was set earlier.
            IsNYSkin = true;
            AnalyticsTracker.Instance.TrackNavigation("StartScreen");
            AnalyticsTimer.Instance.StartMenuTimer();
			_accelerometer.Reset();
			if (!IsNYSkin)
			{
				_mainLogo = new UIImage(Content.Load<Texture2D>(@"Sprites/MainLogo" + BackgroundResourceSuff))
				{
					Align = Alignment.Top | Alignment.HorizontalCenter,
					Size = new Vector2(685, 329),
					Margin = new Offset(20, 20, 0, 0)
				};
			}
			else
			{
				_mainLogo = new UIImage(Content.Load<Texture2D>(@"Sprites/NewYearLogo"))
				{
					Align = Alignment.Top | Alignment.HorizontalCenter,
					Size = new Vector2(747, 384),
					Margin = new Offset(0, 0, 0, 0)
				};
			}

			_constellations =
				new UIImage(Content.Load<Texture2D>(@"Sprites/SpaceObjects/layer4" + BackgroundResourceSuff))
				{
					Align = Alignment.Center,
					Size = Camera.IsNotWideScreen ? new Vector2(1024, 576) : new Vector2(1366, 768)
				};

			// While FirstSocialTap is false, the button shows the money icon at 76x74 and each tap
			// schedules AddMoneyForSocial 25 seconds later. Once it is true, the button shows the
			// snow icon at 76x80 and only opens the page.
			_facebook =
				new SimpleButton(ProgressManager.Instance.FirstSocialTap
									 ? Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Facebook")
									 : Content.Load<Texture2D>(@"Sprites/Buttons/Social/FacebookMoney"), () =>
																			 {
																			  AnalyticsTracker.Instance.TrackNavigation("Facebook");
																			  ShowBrowser("https://www.facebook.com/examplegame");
																			  if (ProgressManager.Instance.FirstSocialTap) return;
																			  Timer.Instance.AddTimer(
																				  TimeSpan.FromSeconds(25), AddMoneyForSocial);
																		  })
					{
						Align = Alignment.Right | Alignment.Bottom,
						Size = ProgressManager.Instance.FirstSocialTap ? new Vector2(76, 80) : new Vector2(76, 74),
						Margin = new Offset(0, 0, 125, 8)
					};
			// Follows the same rule as the first social button, with a right margin of 42 instead
			// of 125 so the two sit side by side.
			_twitter =
				new SimpleButton(ProgressManager.Instance.FirstSocialTap
									 ? Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Twitter")
									 : Content.Load<Texture2D>(@"Sprites/Buttons/Social/TwitterMoney"), () =>
																			{
																			AnalyticsTracker.Instance.TrackNavigation("Twitter");
																			ShowBrowser("https://twitter.com/examplegame_g");
																			if (ProgressManager.Instance.FirstSocialTap) return;
																			Timer.Instance.AddTimer(
																				TimeSpan.FromSeconds(25),AddMoneyForSocial);
																		})
					{
						Align = Alignment.Right | Alignment.Bottom,
						Size = ProgressManager.Instance.FirstSocialTap ? new Vector2(76, 80) : new Vector2(76, 74),
						Margin = new Offset(0, 0, 42, 8)
					};

            _hud = new StartHudButton(Content);
            // List order is both update order and draw order, and Draw uses immediate sorting, so
            // later entries are drawn over earlier ones; the constellation layer is at the back.
            _uiObjects = new List<IUIObject>
				{
					
					_constellations,
					new MovingSpaceController(Content),
					_mainLogo,
					_facebook,
					_twitter
				};
			if (!IsNYSkin)
			{
				_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/Play" + ResourceSuff), Play)
				{
					Align = Alignment.Center,
					Margin = new Offset(0, 150, 0, 0),
					Size = new Vector2(329.2f, 195)
				});

				_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/Achievement" + ResourceSuff),
				                                ShowAchievements)
				{
					Align = Alignment.Left | Alignment.Bottom,
					Margin = new Offset(180, -2, 0, 2),
					Size = new Vector2(134, 100)
				});
				_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/Settings" + ResourceSuff),
				                                ShowSettings)
				{
					Align = Alignment.Left | Alignment.Bottom,
					Margin = new Offset(40, 3, 0, 17),
					Size = new Vector2(120, 86)
				});
			}
			else
			{
                _uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Play"), Play)
				{
					Align = Alignment.Center,
					Margin = new Offset(0, 150, 0, 0),
					Size = new Vector2(329.2f, 251)
				});

				_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Achievement"),
												ShowAchievements)
				{
					Align = Alignment.Left | Alignment.Bottom,
					Margin = new Offset(180, -2, 0, 2),
					Size = new Vector2(134, 115)
				});
				_uiObjects.Add(new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Settings"),
												ShowSettings)
				{
					Align = Alignment.Left | Alignment.Bottom,
					Margin = new Offset(40, -2, 0, 2),
					Size = new Vector2(134, 115)
				});

				var backgroundImage = new UIImage(Content.Load<Texture2D>(@"Sprites/NewYearBackground"))
				{
					Align = Alignment.Center,
					Size = new Vector2(1366, 768)
				};
				// Index 2 places the background after the constellations and the moving-space
				// controller but before the logo.
				_uiObjects.Insert(2, backgroundImage);

				var garland = new Garland(Content);
				// After the previous insert the logo is at index 3, so index 4 puts the garland
				// above the logo and below the social and menu buttons.
				_uiObjects.Insert(4, garland);

			}

            // The HUD and the free-coin button are appended last, so they draw over everything
            // added before them.
            _uiObjects.Add(_hud);
		    _freeCoins = new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/FreeCoins"), () =>
		                                                                                    {
                                                                                                AnalyticsTracker.Instance.TrackNavigation("FreeCoins");
                                                                                                UnityAdManager.Instance.FreeCoins();
		                                                                                    })
		                    {
                                Align = Alignment.Right | Alignment.Bottom,
                                Size = new Vector2(120, 120),
                                Margin = new Offset(0, 0, 64, 100)
		                    };
			_uiObjects.Add(_freeCoins);
			
			AudioManager.PlayMusic("MenuTheme");
			// The earth image is created only when the game is completed; otherwise _earth stays
			// null, and Update checks for that before animating it.
			if (SettingsManager.GameCompleted)
			{
				_earth = new UIImage(Content.Load<Texture2D>("Sprites/Earth"))
				{
					Align = Alignment.Right | Alignment.VerticalCenter,
					Size = new Vector2(700, 700),
					Margin = new Offset(240, 200, 0, 0)
				};
				// This insert runs after the earlier ones, so in the snow layout index 2 places
				// the earth before the background image in draw order.
				_uiObjects.Insert(2, _earth);
			}

		    _loadingText = new UIText(Content, "AchievementTitleFont" + FontSuff, "1 / 2: 0MB / 0MB")
		                      {
                                  Align = Alignment.Center,
                                  Foreground = Color.White,
                                  Margin = new Offset(0, 200, 0, 0),
                                  Size = new Vector2(50,300),
                                  Scale = new Vector2(.8f, 0.8f)
		                      };
		    _loadingText.Text = "1 / 3: 0MB / 0MB";

		    // Calls the downloader's Skip directly. It is only updated, drawn and given input
		    // while _isLoading is set.
		    _skipButton = new TextButton(Content.Load<Texture2D>(@"Backgrounds\blank"), "skip", Content, "SettingsScreenFont" + FontSuff, VideoDownloader.Instance.Skip)
            {
                Opacity = 0.3f,
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0,0,20,20),
                Size = new Vector2(300,70),
                TextControl = {Foreground=Color.GhostWhite}
            };
		    ProgressBar = Content.Load<Texture2D>("Sprites/ProgBar");
            // The handlers are attached before TryDownload, so events raised by that call are not
            // missed.
            if (_firstStart)
            {
                VideoDownloader.Instance.StartDownload += ShowLoadingState;
                VideoDownloader.Instance.EndDownload += HideLoadingState;
                VideoDownloader.Instance.ChangeProgress += UpdateLoadingState;
                VideoDownloader.Instance.TryDownload();
            }
		    // Runs on every load: one second later, AdsManager is asked to try a full-screen ad.
		    Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), () =>
		                                                     {
		                                                         AdsManager.Instance.TryShowFullScreenAdAfterStart();
		                                                     } );
            _firstStart = false;
		}

        /// <summary>
        /// Shows the received and total sizes in whole megabytes using integer division; for
        /// example, 5,767,168 of 20,971,520 bytes gives "5MB / 20MB". It also sets _isLoading, so
        /// any progress event brings the loading view back.
        /// </summary>
        private void UpdateLoadingState(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            _loadingText.Text = String.Format("{1}MB / {2}MB", _loadingTask, e.BytesReceived / 1024 / 1024, e.TotalBytesToReceive / 1024 / 1024);
            _isLoading = true;
        }

	    /// <summary>
	    /// Clearing the flag returns Update, Draw and HandleInput to the menu.
	    /// </summary>
	    private void HideLoadingState(object sender, EventArgs e)
	    {
	        _isLoading = false;
	    }

	    /// <summary>
	    /// Stores the integer argument as the current task number and switches to the loading view.
	    /// </summary>
	    private void ShowLoadingState(object sender, int e)
	    {
            _loadingTask = e;
	        _isLoading = true;
	    }

	    /// <summary>
	    /// This is the reward callback, scheduled 25 seconds after a social tap. It grants nothing
	    /// when the device is offline or when the summary already records the reward.
	    /// </summary>
	    private void AddMoneyForSocial()
		{
			if (!Connectivity.IsConnected(GamePage.Instance))
				return;
			if (ProgressManager.Instance.Summary.IsFirstSocialTap)
				return;

            // The flag is set before the coins are added, so a second timer that is already
            // pending returns above without granting coins again.
            ProgressManager.Instance.Summary.IsFirstSocialTap = true;

			// Each social button is removed and re-added as a version whose tap only opens the
			// page and schedules no reward. Re-adding puts it at the end of the list, so it now
			// draws on top.
			_uiObjects.Remove(_facebook);
			_facebook = new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Facebook"), () =>
																			  {
																			      AnalyticsTracker.Instance.TrackNavigation("Facebook");
                                                                                  ShowBrowser("https://facebook.com/examplegame");
																			  })
			{
				Align = Alignment.Right | Alignment.Bottom,
				Size = new Vector2(76, 80),
				Margin = new Offset(0, 0, 125, 8)
			};
			_uiObjects.Add(_facebook);
			_uiObjects.Remove(_twitter);
			_twitter = new SimpleButton(Content.Load<Texture2D>(@"Sprites/Buttons/WithSnow/Twitter"), () =>
																			{
																			    AnalyticsTracker.Instance.TrackNavigation("Twitter");
																			    ShowBrowser("https://twitter.com/examplegame_g");
																			})
			{
				Align = Alignment.Right | Alignment.Bottom,
				Size = new Vector2(76, 80),
				Margin = new Offset(0, 0, 42, 8)
			};
			_uiObjects.Add(_twitter);

			// The 35 coins are added on a thread-pool task, not inside this timer callback.
			Task.Run(() => ProgressManager.Instance.AddCoins(35, true, true));
		}

		/// <summary>
		/// A player with no level progress and no chapter-select screen goes straight into the
		/// first level of the first chapter, behind the intro video. Every other player goes to
		/// chapter selection.
		/// </summary>
		private void Play()
		{
		    if (ProgressManager.Instance.Summary.LevelsProgress.Count == 0 &&
                SelectChapterScreen.CurrentInstance == null)
			{
				LevelScreen levelScreen = new LevelScreen(LevelManager.LevelStruct.FirstOrDefault().Levels.FirstOrDefault());
			    // The chapter-select and level-select screens are created and stored in their
			    // static CurrentInstance fields before the level is shown, so they exist even
			    // though the player never passed through them.
			    SelectChapterScreen.CurrentInstance = new SelectChapterScreen();
                SelectLevelScreen.CurrentInstance = new SelectLevelScreen(LevelManager.LevelStruct.FirstOrDefault());
                // The level is forced to the top and the intro video is started. The level's
                // background starts only when the video raises OnEnded.
                ScreenManager.TryChangeTopScreen(levelScreen,force:true);
			    ScreenManager.VideoManager = new VideoManager();
                ScreenManager.VideoManager.OnEnded+= delegate { levelScreen.PlayBackground(); };
                ScreenManager.VideoManager.PlayStartVideo("Intro");
			}
			else
			{
                SelectChapterScreen.FromStartScreen = true;
				ScreenManager.TryChangeTopScreen(new SelectChapterScreen());
			}
		}

		private void SoundButtonClicked()
		{
			SettingsManager.Instance.SoundOn = !SettingsManager.Instance.SoundOn;
		}

		private void ShowAchievements()
		{
			PlayServicesManager.Instance.ShowAchievements();
		}

		private void ShowSettings()
		{
			ScreenManager.TryChangeTopScreen(new SettingsScreen());
		}

		/// <summary>
		/// Opens the URL with an Android ACTION_VIEW intent from the game activity, so the system
		/// picks an app to handle it. The method is static, so code outside this screen can call
		/// it.
		/// </summary>
		public static void ShowBrowser(string url)
		{
			var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url));
			Game.Activity.StartActivity(intent);
		}

		public override void UnloadContent()
		{
			// Unloads this screen's ContentManager before the base cleanup, which releases the
			// textures loaded in LoadContent.
			Content.Unload();
			base.UnloadContent();
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
            // While downloading, only the skip button updates and base.Update is skipped, so the
            // menu objects, the accelerometer parallax and the free-coin check are frozen.
            if (_isLoading)
            {
                _skipButton.Update(gameTime);
                return;
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
			

			double elapsed = gameTime.ElapsedGameTime.TotalSeconds;

			foreach (IUIObject ui in _uiObjects)
			{
				ui.Update(gameTime);
			}
			_accelerometer.Update();

			// Parallax: the constellations shift by -X/1.5 of the accelerometer offset and the
			// earth by -X/3 around its base margin of 240. With X = 30 the margins are -20 and
			// 230, so the earth moves half as far.
			_constellations.Margin = new Offset(-_accelerometer.Offset.X / 1.5f, 0, 0, 0);

			if (_earth != null)
			{
				// The angle grows by 0.03 per second of elapsed game time, so the rotation speed
				// does not depend on frame rate.
				_earth.Angle += (float)(elapsed * 0.03);
				_earth.Margin = new Offset(-_accelerometer.Offset.X / 3f + 240, 200, 0, 0);
			}

			// Rechecked every frame: the free-coin button is enabled only while the ad manager
			// reports that an ad can be shown.
			_freeCoins.Enabled = UnityAdManager.Instance.CanShowAds();
        }

		public override void Draw(GameTime gameTime)
		{
		    if (_isLoading)
		    {
                DrawProgressScreen(gameTime);
		        return;
		    }
            // Immediate mode draws each object as it is submitted, so list order decides which
            // objects overlap which.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, BlendState, SamplerState, null, null, null, Camera.ScreenMatrix());
			foreach (IUIObject ui in _uiObjects)
				ui.Draw(ScreenManager.SpriteBatch);
			ScreenManager.SpriteBatch.End();

			base.Draw(gameTime);
		}

	    protected void DrawProgressScreen(GameTime gameTime)
	    {
	        // screenX works out to half the viewport width, because the -w/4 and +Origin.X/4 terms
	        // cancel, and screenY likewise. With the origin at the texture centre, the spinner
	        // turns about the viewport centre at half scale.
	        Vector2 Origin = new Vector2(ProgressBar.Width/2f, ProgressBar.Height/2f);
	        float screenX = (Camera.ViewPort.Width/2f) - (ProgressBar.Width/2f) * 0.5f + Origin.X*0.5f;
	        float screenY = (Camera.ViewPort.Height/2f) - (ProgressBar.Height/2f) * 0.5f + Origin.Y*0.5f;
	        Vector2 position = new Vector2(screenX, screenY);

	        // Makes one full turn every 2000 ms: total milliseconds are halved, wrapped to 0–1000
	        // and scaled to 2π. At 500 ms the angle is π/2.
	        double angle = 2.0*Math.PI*((gameTime.TotalGameTime.TotalMilliseconds/2)%1000/1000);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, BlendState, SamplerState, null, null, null, Camera.ScreenMatrix());
            // The loading texture covers the whole viewport first, then the spinner, the progress
            // text and the skip button are drawn over it.
            ScreenManager.SpriteBatch.Draw(LoadingTexture, new Rectangle(0, 0, Camera.ViewPortWidth, Camera.ViewPortHeight), Color.White);

	        ScreenManager.SpriteBatch.Draw(ProgressBar, position, null, Color.White, (float)angle, Origin, 0.5f, SpriteEffects.None, 0);
	        _loadingText.Draw(ScreenManager.SpriteBatch);
	        _skipButton.Draw(ScreenManager.SpriteBatch);
            ScreenManager.SpriteBatch.End();
	    }

		/// <summary>
		/// Left empty, so a back press on the menu does nothing, and the base method is not called.
		/// </summary>
		public override void BackButton()
		{

		}

		public override void HandleInput(InputState input)
		{
            // During a download, only the skip button receives input.
            if (_isLoading)
            {
		        _skipButton.HandleInput(input);
                return;
            }
            // All menu input is ignored while a video plays.
            if (!VideoManager.IsVideoPlaying)
            {
                foreach (var ui in _uiObjects)
                    ui.HandleInput(input);

                // Each key check fires once, on release: the key must be up now and down in the
                // previous state. Enter or Space calls Play.
                if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter)) ||
                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
                    Play();
                // S adds the store screen on top through the ScreenManager instance, and K sets
                // TutorialManager.IsTestKeyboard.
                if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.S) && input.LastKeyboardStates[0].IsKeyDown(Keys.S)))
                    ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen(), null);
                if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.K) && input.LastKeyboardStates[0].IsKeyDown(Keys.K)))
                    TutorialManager.IsTestKeyboard = true;
            }

		}
	}
}
