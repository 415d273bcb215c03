/*
 * Draws the shared space backdrop: a black clear, three looping background layers, and fading
 * stars that appear only while StartScreen is the top screen. Each Update advances the
 * accelerometer and every layer. When StartScreen is on top, it then shifts each star sideways by
 * the tilt offset before updating it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.InputHelper;
using SpaceKitty.Objects;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens
{
    internal class SpaceBackgroundScreen : GameScreen
    {
        /// <summary>
        /// Set to the most recently constructed instance.
        /// </summary>
        public static SpaceBackgroundScreen Instance;
        private List<LoopBackground> _layers;

        private readonly AccelerometerControl _accelerometer = new AccelerometerControl();
        private List<FadingStar> _stars;

        public SpaceBackgroundScreen() { Instance = this; }

        public override void LoadContent()
        {
            _accelerometer.Reset();
            // Layer textures use SpaceKitty.BackgroundResourceSuff as a suffix, and each layer
            // gets a different final argument: 3, 6 and 30.
            _layers = new List<LoopBackground>
                {
                    new LoopBackground(Content.Load<Texture2D>(@"Sprites/SpaceObjects/layer1"+SpaceKitty.BackgroundResourceSuff), Camera.ViewPortWidth,
                                       Camera.ViewPortHeight, 3),
                    new LoopBackground(Content.Load<Texture2D>(@"Sprites/SpaceObjects/layer2"+SpaceKitty.BackgroundResourceSuff), Camera.ViewPortWidth,
                                       Camera.ViewPortHeight, 6),
                    new LoopBackground(Content.Load<Texture2D>(@"Sprites/SpaceObjects/layer3"+SpaceKitty.BackgroundResourceSuff), Camera.ViewPortWidth,
                                       Camera.ViewPortHeight, 30),
                };
            // Each star is placed by an Offset, some measured from the left and top and others
            // from the right or bottom.
            _stars = new List<FadingStar>
                {
                   
                    new FadingStar(ScreenManager.Game.Content, new Offset(0, 169.5f, 564, 0)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(472, 237, 0, 0)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(464, 110, 0, 0)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(655.5f, 29.5f, 0, 0)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(580.5f, 0, 0, 186)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(0, 0, 570, 289)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(0, 0, 368.5f, 61)),
                    new FadingStar(ScreenManager.Game.Content, new Offset(0, 292, 465, 0))

                };
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            _accelerometer.Update();
            foreach (LoopBackground layer in _layers)
            {
                layer.Update(gameTime);
            }

            // Stars are updated only when StartScreen is on top, matching Draw, which also shows
            // them only then.
            if(ScreenManager.CurrentTopScreen is StartScreen)
                foreach (FadingStar star in _stars)
                {
                    // Recomputed from OriginalMargin every frame, so the shift never builds up; an
                    // offset X of 30 moves a star 20 units left.
                    star.Margin = new Offset(star.OriginalMargin.Left - _accelerometer.Offset.X/1.5f, star.OriginalMargin.Top, star.OriginalMargin.Right, star.OriginalMargin.Bottom);
                    star.Update(gameTime);
                }
            
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void Draw(GameTime gameTime)
        {
            var spriteBatch = ScreenManager.SpriteBatch;
            // Clears to black, then draws the layers in list order before any stars.
            ScreenManager.Game.GraphicsDevice.Clear(Color.Black);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.BackToFront,
                SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            foreach (LoopBackground layer in _layers)
            {
                layer.Draw(spriteBatch);
            }
            if (ScreenManager.CurrentTopScreen is StartScreen)
                foreach (FadingStar star in _stars)
                {
                    star.Draw(spriteBatch);
                }
            spriteBatch.End();
        }

        /// <summary>
        /// Back presses are ignored by this screen.
        /// </summary>
        public override void BackButton()
        {
           
        }
    }
}
