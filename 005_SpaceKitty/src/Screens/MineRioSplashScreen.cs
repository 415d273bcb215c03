/*
 * Shows a centred splash image on a white background while the level structure and player progress
 * load, then replaces itself with the menu screens. LoadContent starts two loads. One sets a flag
 * through a LevelManager callback and the other sets a flag from a background task. Update waits
 * until five seconds of total game time have passed and both flags are set. It then preloads menu
 * content, removes this screen and adds the space background. After that it adds either a fresh
 * StartScreen or, when SpaceKitty.IsTerminanted is set, the screen named in the "Settings" shared
 * preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;

namespace SpaceKitty.Screens
{
    class MineRioSplashScreen : GameScreen
    {
        /// <summary>
        /// Set by the LoadLevelStruct callback or by LoadedChapters; together with _loadedProgress
        /// it decides when the splash may leave.
        /// </summary>
        private bool _loadedChapters;
        private bool _loadedProgress;
        private bool _checkUserMusic;

        /// <summary>
        /// Compared with gameTime.TotalGameTime, not with time since this screen appeared, so time
        /// spent before the splash counts toward the five seconds.
        /// </summary>
        private readonly TimeSpan _expiredTime = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Created empty in LoadContent and only iterated in Draw.
        /// </summary>
        private List<IUIObject> _uiObjects;

        public MineRioSplashScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);
        }

        public override void LoadContent()
        {
            _uiObjects = new List<IUIObject>();

            LevelManager.LoadLevelStruct(@"Content\Levels\LevelStruct.xml", () => _loadedChapters = true);
            // ContinueWith without options runs once the task finishes in any state, so
            // _loadedProgress becomes true even if Initialization throws.
            Task.Factory.StartNew(() =>
                {
                    ProgressManager.Instance.Initialization();
                }).ContinueWith( a=>
                {
                    _loadedProgress = true;
                });
        }

        public void LoadedChapters()
        {
            _loadedChapters = true;
        }

        public override void UnloadContent()
        {
            Content.Unload();
            base.UnloadContent();
        }

       

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // All three conditions must hold; if any is false the splash stays up for another
            // frame.
            if (gameTime.TotalGameTime > _expiredTime && _loadedChapters && _loadedProgress)
            {
                // This screen is removed first, and the background is added ahead of the
                // foreground screen it backs.
                PreloadContentManager.Instance.PreloadMenuContent();
                ScreenManager.RemoveScreen(this);
                ScreenManager.AddScreen(new SpaceBackgroundScreen());
                if (!SpaceKitty.IsTerminanted)
                {
                    ScreenManager.AddScreen(new StartScreen());
                }
                else
                {
                    //Previous game interrupted -> recover last opened screen
                    string currentScreenName = "";
                    string chapterName = "";
                    string levelPath = "";

                    // Each key is read only if present; a missing key leaves an empty string,
                    // which matches no screen name and ends in a new StartScreen.
                    var prefs = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
                    if (prefs.Contains("currentScreen"))
                        currentScreenName = prefs.GetString("currentScreen", string.Empty);
                    if (prefs.Contains("chapter"))
                        chapterName = prefs.GetString("chapter", string.Empty);
                    if(prefs.Contains("levelPath"))
                        levelPath = prefs.GetString("levelPath", string.Empty);


                    // Falls back to the first chapter when the saved name is missing or unknown;
                    // with an empty LevelStruct, chapter is null.
                    var chapter = LevelManager.LevelStruct.Find(ch => ch.Name == chapterName) ??
                                  LevelManager.LevelStruct.FirstOrDefault();


                    var sS = new StartScreen();
                    var scS = new SelectChapterScreen();
                    var slS = new SelectLevelScreen(chapter);
           

                    // Saved names are compared with short class names; for example
                    // "ScoreBoardScreen" restores level selection and "PauseScreen" reopens the
                    // level.
                    if (currentScreenName == typeof(SelectChapterScreen).Name)
                    {
                        // Restores the existing static instance and clears IsTerminanted
                        // afterwards.
                        ScreenManager.AddScreen(SelectChapterScreen.CurrentInstance);
                        SpaceKitty.IsTerminanted = false;
                    }
                    else if (currentScreenName == typeof (SelectLevelScreen).Name || currentScreenName == typeof(Popup.ScoreBoardScreen).Name)
                    {
                        ScreenManager.AddScreen(SelectLevelScreen.CurrentInstance);
                        SpaceKitty.IsTerminanted = false;
                    }
                    else if (currentScreenName == typeof (LevelScreen).Name || currentScreenName == typeof(Popup.PauseScreen).Name)
                    {
                        // Rebuilds the level from its saved path alone and passes true as the
                        // second LevelScreen argument.
                        var levelScreen = new LevelScreen(new Level { Path = levelPath}, true);
                        ScreenManager.AddScreen(levelScreen);
                    }
                    else
                    {
                        ScreenManager.AddScreen(new StartScreen());
                    }
                }
                // Returning skips the trailing base.Update, since this screen has just been
                // removed.
                return;
            }
            
            // Reached only while still waiting; passes false for coveredByOtherScreen whatever the
            // caller gave.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            var spriteBatch = ScreenManager.SpriteBatch;
                ScreenManager.Game.GraphicsDevice.Clear(Color.White);

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.BackToFront,
                SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            DrawSplash(spriteBatch);
            foreach (IUIObject o1 in _uiObjects)
            {
                o1.Draw(spriteBatch);
            }
            spriteBatch.End();
        }

        private void DrawSplash(SpriteBatch spriteBatch)
        {
            // ContentManager caches loaded assets, so after the first call this per-frame load
            // returns the same texture.
            var splashTexture = Content.Load<Texture2D>("Backgrounds/minerio_splash");
            int x;
            int y;
            int width;
            int height;

            float res = 1F;
            float scale = 1F;
            Rectangle virtualResolution = ScreenManager.Game.GraphicsDevice.Viewport.Bounds;
            // A portrait viewport has its width and height swapped so the image is centred in
            // landscape dimensions.
            if (virtualResolution.Width < virtualResolution.Height)
            {
                virtualResolution = new Rectangle(0, 0, virtualResolution.Height, virtualResolution.Width);
            }

            // Example: an 800x480 area and a 400x200 texture give x = 400 - 200 = 200 and y = 240
            // - 100 = 140.
            x = virtualResolution.Width / 2 - (int)(splashTexture.Width * scale) / 2;
            y = virtualResolution.Height / 2 - (int)(splashTexture.Height * scale) / 2;

            width = (int)(splashTexture.Width * scale);
            height = (int)(splashTexture.Height * scale);


           



            // With res and scale both 1, these multiplications leave the rectangle at the
            // texture's own size.
            x = (int)(x * res);
            y = (int)(y * res);

            width = (int)(width * res);
            height = (int)(height * res);

            spriteBatch.Draw(splashTexture, new Rectangle(x, y, width, height), Color.White);
        }

        /// <summary>
        /// Back presses are ignored while the splash is shown.
        /// </summary>
        public override void BackButton()
        {
          
        }
    }
}
