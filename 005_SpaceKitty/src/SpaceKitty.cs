/*
 * Game class that creates the graphics device, audio and screen manager at construction and starts
 * on a splash screen. The back buffer is sized to the window, and Camera gets a scale against a
 * 768-pixel reference height, a viewport narrowed by AdWidth and a wide-screen flag. The resize
 * handlers repeat those sums. Objects in NeedSaveList are saved in order on request, and drawing
 * runs under a lock.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.SaveState;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using SpaceKitty.Android;

namespace SpaceKitty
{
    public class SpaceKitty : Game 
    {
        private static SpaceKitty _instance;

        public static string ResourceSuff = "";
        public static string BackgroundResourceSuff = "";
        public static string FontSuff = "";

		public int AdWidth = 0;

        public static bool IsTerminanted = false;
        public static bool IsTrial = false;

        public GraphicsDeviceManager Graphics;

		private ScreenManager _screenManager;

		public static SamplerState SamplerState = SamplerState.LinearClamp;
		public static BlendState BlendState = BlendState.NonPremultiplied;

        public static bool IsLowMemoryDevice = false;
        public List<ISaveState> NeedSaveList = new List<ISaveState>();

		private bool _firstUpdate = true;

		/// <summary>
		/// Returns the last constructed game, building one only if none exists yet, since the
		/// constructor sets _instance itself.
		/// </summary>
		public static SpaceKitty CurrentInstance	{ get { return _instance ?? (_instance = new SpaceKitty()); } }

		public SpaceKitty()
		{
            _instance = this;

			Content.RootDirectory = "Content";
			GraphicsInitialization();
			AudioManager.Initialization(this);
            ScreenInitialization();
		}

		private void ScreenInitialization()
		{
			_screenManager = new ScreenManager(this);
			Components.Add(_screenManager);
            Components.Add(new AchievementPopup(this));
            NeedSaveList.Add(_screenManager);
			_screenManager.AddScreen(new MineRioSplashScreen(), null);
		}

		private void GraphicsInitialization()
		{
            Graphics = new GraphicsDeviceManager(this);
            var width = Window.ClientBounds.Width;
            var height = Window.ClientBounds.Height;
            // Windows narrower than 1280 pixels load the .WVGA resource and background variants;
            // wider ones keep the empty suffixes.
            if (width < 1280)
            {
                ResourceSuff = ".WVGA";
                BackgroundResourceSuff = ".WVGA";
            }

            Graphics.PreferredBackBufferWidth = width;
            Graphics.PreferredBackBufferHeight = height;
            Graphics.IsFullScreen = true;
            Graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft;
            Graphics.ApplyChanges();

			// 480 pixels high gives a scale of 0.625.
			Camera.ResolutionScale = height / 768f;
			// AdWidth is still 0 during construction, so here the viewport spans the full width.
			Camera.ViewPortWidth = width - AdWidth;
			Camera.ViewPortHeight = height;
            // An aspect below 1.4 counts as not wide: 800x600 gives 1.33, true; 1280x768 gives
            // 1.67, false.
            Camera.IsNotWideScreen = (float)width / height < 1.4f;
		}

        /// <summary>
        /// Applies the new size with the same Camera rules but does not reselect resource suffixes.
        /// </summary>
        public void UpdateScreenSize(int width, int height)
        {
            Graphics.PreferredBackBufferWidth = width;
            Graphics.PreferredBackBufferHeight = height;
			Graphics.IsFullScreen = true;
			Graphics.ApplyChanges();

			Camera.ResolutionScale = height / 768f;
			Camera.ViewPortWidth = width - AdWidth;
			Camera.ViewPortHeight = height;
			Camera.IsNotWideScreen = (float)width / height < 1.4f;
        }

        public bool IsLeftLandscape = true;
		public DisplayOrientation LastOrientation;
		private readonly object _drawLock = new object();

		public static float RenderRoatation;

		public Vector2 RenderOffset;
		public void WindowClientSizeChanged(object sender, EventArgs e)
        {
            Graphics.PreferredBackBufferWidth = Window.ClientBounds.Width;
            Graphics.PreferredBackBufferHeight = Window.ClientBounds.Height;
            Graphics.ApplyChanges();

            // Only the width loses the ad strip, and Camera is shifted right by AdWidth so the
            // game draws beside it.
            int width = Window.ClientBounds.Width - AdWidth;
            int height = Window.ClientBounds.Height;

			RenderOffset = new Vector2(height, 0);

            InputState.Orientation = DisplayOrientation.LandscapeLeft;

			Camera.ScreenRotation = Matrix.CreateTranslation(AdWidth, 0, 0);
			Camera.ResolutionScale = height / 768f;
            Camera.ViewPortWidth = width;
            Camera.ViewPortHeight = height;
		}

        /// <summary>
        /// Saves run in list order, each awaited before the next; as async void, the method returns
        /// to its caller at the first pending save.
        /// </summary>
        public async void SaveState()
        {
            foreach (var saveState in NeedSaveList)
                await saveState.SaveState();
        }

        public void LoadState()
        {

        }

		protected override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
		}

		protected override void Draw(GameTime gameTime)
		{
			// Keeps a frame from overlapping other code holding the same lock.
			lock (_drawLock)
			{
				base.Draw(gameTime);
			}		
		}

		protected override void Initialize()
		{
			// Prepared before base.Initialize, which in XNA-style games calls LoadContent.
			LineBatch.Init(GraphicsDevice);
			UIText.FontContentManager = new ContentManager(Services, "Content");
			base.Initialize();
		}

		protected override void LoadContent()
		{
			AudioManager.LoadSounds();
			base.LoadContent();
		}

		protected override void UnloadContent()
		{
		}
	}
}
