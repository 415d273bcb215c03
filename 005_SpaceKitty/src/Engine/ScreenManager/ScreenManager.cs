/*
 * Keeps a stack of game screens, ordered bottom to top, and updates them top-down so only the
 * topmost screen that is transitioning on or active gets input. It draws the screens bottom-up. A
 * non-popup screen added after initialization waits in _screenWaitToShow and only joins the stack
 * once no screen on it is exiting, so an exiting screen can finish its transition first. A popup
 * joins at once, and ShowScreen keeps an existing popup last. One static lock guards the stack
 * across Update, Draw, ShowScreen and RemoveScreen. The class also counts frames for an FPS
 * readout, drives the shared timers and audio input, and saves the top screen's type name to
 * Android shared preferences.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.SaveState;
using SpaceKitty.Managers;
using SpaceKitty.Screens;

namespace SpaceKitty.Engine.ScreenManager
{
	public class ScreenManager : DrawableGameComponent, ISaveState
	{
		/// <summary>
		/// When set, Draw clears to black and returns before counting a frame or drawing any
		/// screen; being static, it can be set without a reference to the manager.
		/// </summary>
		public static bool SkipDraw = false;
		#region Fields
		private SpriteBatch _spriteBatch;
		private SpriteFont _font;
		private SpriteFont _fpsFont;
		private Texture2D _blankTexture;
		private bool _isInitialized;
		private bool _traceEnabled;
		private bool _fpsCounterVisible;

		/// <summary>
		/// Draw increments _totalFrames; while the counter is visible, Update copies it into _fps
		/// and resets both values each time _elapsedTime reaches 1000 ms.
		/// </summary>
		private int _totalFrames;
		private float _elapsedTime;
		private int _fps;
		/// <summary>
		/// Assigned in the constructor, so it refers to the most recently constructed manager.
		/// </summary>
		public static ScreenManager CurrentInstance = null;
		public static VideoManager VideoManager;
		/// <summary>
		/// Static, so the lock is shared by every instance; C# locks are reentrant, so a screen's
		/// Update may call RemoveScreen or ShowScreen on the same thread.
		/// </summary>
		private static object _screenLock = new object();


		/// <summary>
		/// Ordered bottom to top: the last element is the top screen and is drawn last.
		/// </summary>
		private readonly List<GameScreen> _screens = new List<GameScreen>(0);
		/// <summary>
		/// Scratch copy that Update consumes from the end; RemoveScreen also removes from it, so a
		/// screen removed mid-pass is not updated later in that pass.
		/// </summary>
		private readonly List<GameScreen> _screensToUpdate = new List<GameScreen>(0);
		/// <summary>
		/// Non-popup screens whose content is already loaded, promoted in first-in, first-out
		/// order.
		/// </summary>
		private readonly List<GameScreen> _screenWaitToShow = new List<GameScreen>(0);

		private readonly InputState _input = new InputState();

		public SpriteBatch SpriteBatch
		{
			get { return _spriteBatch; }
		}

		public SpriteFont Font
		{
			get { return _font; }
		}

		public bool TraceEnabled
		{
			get { return _traceEnabled; }
			set { _traceEnabled = value; }
		}

		public bool FpsCounterVisible
		{
			get { return _fpsCounterVisible; }
			set { _fpsCounterVisible = value; }
		}

		public GameScreen CurrentTopScreen
		{
			// Returns null when the stack is empty.
			get { return _screens.LastOrDefault(); }
		}
		#endregion
		#region Initialization
		public ScreenManager(Game game)
			: base(game)
		{
			// UIButton reacts to Tap and DragComplete, so those gestures must be enabled here.
			TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DragComplete | GestureType.FreeDrag | GestureType.Pinch | GestureType.PinchComplete | GestureType.DoubleTap;
			CurrentInstance = this;
			PreloadContentManager.Instance.Init(game.Services);
		}

		public override void Initialize()
		{
			base.Initialize();

			// AddScreen uses this flag to decide whether to load a screen's content at once or
			// leave it to LoadContent.
			_isInitialized = true;
		}

		protected override void LoadContent()
		{
			var content = Game.Content;
			_spriteBatch = new SpriteBatch(GraphicsDevice);
			_blankTexture = content.Load<Texture2D>("Backgrounds/blank");
			_fpsFont = content.Load<SpriteFont>("Fonts/FpsFont" + SpaceKitty.FontSuff);

			// Screens added before initialization get their content here, with LoadingScreen
			// naming each one while it loads.
			foreach (var screen in _screens)
			{
				LoadingScreen = screen;
				screen.LoadContent();
				LoadingScreen = null;
			}
		}

		public GameScreen LoadingScreen { get; set; }

		protected override void UnloadContent()
		{
			foreach (var screen in _screens)
			{
				screen.UnloadContent();
			}
		}
		#endregion
		#region Update and Draw

		public override void Update(GameTime gameTime)
		{
			if (_fpsCounterVisible)
			{
				// Example: at 60 frames per second, about 60 frames are drawn before the total
				// reaches 1000 ms, so _fps becomes 60.
				_elapsedTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
				if (_elapsedTime >= 1000.0f)
				{
					_fps = _totalFrames;
					_totalFrames = 0;
					_elapsedTime = 0;
				}
			}
			Timer.Instance.Update(gameTime);
			AnalyticsTimer.Instance.Update(gameTime);
			_input.Update();
			AudioManager.HandleInput(_input);

			lock (_screenLock)
			{
				// Starts true when the game window is inactive, so no screen handles input that
				// frame.
				var otherScreenHasFocus = !Game.IsActive;

				_screensToUpdate.Clear();
				// only update if there is no exiting screens
				if (_screens.All(scr => !scr.IsExiting) && _screenWaitToShow.Count > 0)
				{
					// At most one queued screen is promoted per update.
					ShowScreen(_screenWaitToShow[0]);
					_screenWaitToShow.RemoveAt(0);
				}

				// Update works on a copy so screens can be added or removed while they update.
				foreach (var sct in _screens)
				{
					_screensToUpdate.Add(sct);
				}

				var coveredByOtherScreen = false;
				// Example: with the stack [Level, Pause popup] and the game active, Pause updates
				// first and takes input, which sets otherScreenHasFocus; as a popup it leaves
				// coveredByOtherScreen false. Level then updates uncovered but without input.
				while (_screensToUpdate.Count > 0)
				{
					// Get the topmost screen.
					var screen = _screensToUpdate[_screensToUpdate.Count - 1];
					_screensToUpdate.RemoveAt(_screensToUpdate.Count - 1);

					screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

					if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
					{
						if (!otherScreenHasFocus)
						{
							screen.HandleInput(_input);
							otherScreenHasFocus = true;
						}

						if (!screen.IsPopup)
						{
							coveredByOtherScreen = true;
						}
					}

				}
			}
			if (_traceEnabled)
			{
				TraceScreens();
			}
			if (VideoManager != null) VideoManager.Update(gameTime);
		}

		private void TraceScreens()
		{
		}

		public override void Draw(GameTime gameTime)
		{
			if(SkipDraw)
			{
				DrawBlackScreen();
				return;
			}
			// Frames are counted only when drawing is not skipped, so the FPS readout reflects
			// real draws.
			_totalFrames++;

			lock (_screenLock)
			{
				// Bottom-to-top order makes higher screens paint over lower ones.
				foreach (var screen in _screens)
				{
					if (screen.ScreenState == ScreenState.Hidden)
					{
						continue;
					}
					screen.Draw(gameTime);
				}
			}
			// _fpsFont stays null until LoadContent runs.
			if (_fpsCounterVisible && _fpsFont != null)
			{
				SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
				SpriteBatch.DrawString(_fpsFont, string.Format("FPS={0}", _fps), new Vector2(10, 20), Color.White);
				SpriteBatch.End();
			}
			{
				// Fills a black band AdWidth wide, left of x = 0 in screen-matrix space, at full
				// viewport height.
				var rect = Camera.ViewPort;
				_spriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
				_spriteBatch.Draw(_blankTexture, new Rectangle(-SpaceKitty.CurrentInstance.AdWidth, 0, SpaceKitty.CurrentInstance.AdWidth, rect.Height), Color.Black);
				_spriteBatch.End();
			}
		}

		public void DrawBlackScreen()
		{
			this.GraphicsDevice.Clear(Color.Black);
		}

		///  <summary>
		///  Try change top screen.
		/// 
		///  Does nothing unless the current top screen is active and not exiting.
		///  Otherwise exits this screen, or removes it at once when forced, and adds next screen.
		///  </summary>
		public void TryChangeTopScreen(GameScreen screen, PlayerIndex? controllingPlayer = null, bool force = false)
		{
			var top = CurrentTopScreen;
			if (top.ScreenState != ScreenState.Active || top.IsExiting)
			{
				return;
			}
			if (!force)
			{
				top.ExitScreen();
			}
			else
			{
				// Forced removal unloads the top screen at once and may promote a queued screen.
				RemoveScreen(top);
			}
			// A non-popup screen added here waits in the queue until no screen is exiting, so it
			// appears only after the old top's exit completes.
			AddScreen(screen, controllingPlayer);
		}

		public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer = null)
		{
			// Only one popup may be on the stack; a second popup is dropped without notice.
			if (screen.IsPopup)
			{
				var popup = _screens.Count(s => s.IsPopup);
				if (popup > 0)
				{
					return;
				}
			}
			screen.ControllingPlayer = controllingPlayer;
			screen.ScreenManager = this;
			// Each screen gets its own ContentManager rooted at "Content".
			screen.Content = new ContentManager(Game.Services, "Content");
			screen.IsExiting = false;
			screen.Clear();

			if (_isInitialized)
			{
				LoadingScreen = screen;
				screen.LoadContent();
				// Runs one update with an empty GameTime and no focus or cover flags, so the
				// screen's state is set before it can be drawn.
				screen.Update(new GameTime(), false, false);
				LoadingScreen = null;

				if (!screen.IsPopup)
				{
					_screenWaitToShow.Add(screen);
				}
				else
				{
					ShowScreen(screen);
				}
			}
			else
			{
				// Before initialization, the screen goes straight onto the stack and LoadContent
				// loads its content later.
				ShowScreen(screen);
			}
		}

		public void ShowScreen(GameScreen screen)
		{
			lock (_screenLock)
			{
				// Example: with [Level, Pause], inserting at Count - 1 gives [Level, New, Pause],
				// so the popup stays last.
				var popup = _screens.Count(s => s.IsPopup);
				if (popup > 0)
				{
					// keep popup on top.
					_screens.Insert(_screens.Count - 1, screen);
				}
				else
				{
					_screens.Add(screen);
				}
			}
		}

		///  <summary>
		///  RemoveScreen.
		///  However, the following screen might not show if current screen still active and not exiting. 
		///  In that case, transition do not change screen maybe.
		///  </summary>
		public void RemoveScreen(GameScreen screen)
		{
			lock (_screenLock)
			{
				// Content is only unloaded after initialization, because before that it has not
				// been loaded.
				if (_isInitialized)
				{
					screen.UnloadContent();
				}
				_screens.Remove(screen);
				_screensToUpdate.Remove(screen);
				// only update if there is no exiting screens
				if (_screens.All(scr => !scr.IsExiting) && _screenWaitToShow.Count > 0)
				{
					// Removing the last exiting screen is what lets a queued screen appear without
					// waiting for the next Update.
					ShowScreen(_screenWaitToShow[0]);
					_screenWaitToShow.RemoveAt(0);
				}
			}
		}

		public GameScreen[] GetScreens()
		{
			// Returns a copy, so callers can iterate it while the stack changes.
			return _screens.ToArray();
		}

		#endregion

		/// <summary>
		/// The alpha scales black, e.g. 0.5 gives a half-transparent overlay over the whole
		/// viewport. It begins its own batch, so it must not be called while the shared SpriteBatch
		/// is already begun.
		/// </summary>
		public void FadeBackBufferToBlack(float alpha)
		{
			Rectangle rect = Camera.ViewPort;
			_spriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
			_spriteBatch.Draw(_blankTexture, new Rectangle(0, 0, rect.Width, rect.Height), Color.Black * alpha);
			_spriteBatch.End();
		}
		#region ISaveState Implementation

		public void LoadState()
		{

		}

		public Task SaveState()
		{
			// Runs as a task, so CurrentTopScreen is read when the task executes rather than when
			// SaveState is called; Commit writes the preferences synchronously on that task.
			return Task.Factory.StartNew(() =>
			{
				var pref = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
				var edit = pref.Edit();
				edit.Remove("currentScreen");
				edit.PutString("currentScreen", CurrentTopScreen.GetType().Name);
				edit.Commit();
			});
		}

		#endregion
	}
}
