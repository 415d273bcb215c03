/*
 * Shows the end-of-level result popup, with the star count, the coin reward, an optional free
 * heart and buttons to restart, pick a level or go to the next one. LoadContent builds a fixed
 * list of UI objects from ScoreManager values. Update, Draw and HandleInput then walk that list in
 * order. The Next button and its edge image get stretching effects that are updated every frame.
 * Back requests are only flagged and are acted on during the next HandleInput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.UI.Effects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Effects.AchievementsParticleSystem;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens.Popup
{
    internal class ScoreBoardScreen : GameScreen
    {
        /// <summary>
        /// The list order is the draw order. Because Draw uses immediate sorting, each button is
        /// drawn over the edge image placed just before it.
        /// </summary>
        private List<IUIObject> _uiObjects;
        /// <summary>
        /// Set by BackButton and cleared in HandleInput, which then leaves for level select.
        /// </summary>
        private bool _needBack;
        private ParticleController _particleController;

        private DeltaStretchingEffect _nextButtonEffect;
        
        private DeltaStretchingEffect _nextEdgeEffect;

        /// <summary>
        /// True while LoadContent builds the list, so that Draw and Update return early instead of
        /// touching a partly built or null list.
        /// </summary>
        private bool _isLoading;

        public ScoreBoardScreen()
        {
            IsPopup = true;

            EnabledGestures = GestureType.Tap;

            // With both transition times at zero, the popup appears and leaves without a
            // transition phase.
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;

            _particleController = new ParticleController();

        }

        public override void LoadContent()
        {
            base.LoadContent();


            // The screen's Content is replaced by the preloaded level content, and every texture
            // below is loaded from it. The stars are the exception: they are given
            // ScreenManager.Game.Content.
            Content = PreloadContentManager.Instance.PreloadLevelContent();
            
            _isLoading = true;

            string result;
            _particleController.LoadContent(Content);
            // Maps the star count to a localized rating: 1 gives Good, 2 gives Super and 3 gives
            // Excellent. Any other value, including 0 or anything above 3, falls through to
            // Passed.
            switch (ScoreManager.AlienCount)
            {
                case 1:
                    result = LocalizationManager.Instance["Good"];
                    break;
                case 2:
                    result = LocalizationManager.Instance["Super"];
                    break;
                case 3:
                    result = LocalizationManager.Instance["Excellent"];
                    break;
                default:
                    result = LocalizationManager.Instance["Passed"];
                    break;
            }

            // The gold background is used only when the count is exactly 3.
            var backgroundSprite = ScoreManager.AlienCount == 3 ? "Backgrounds/ScoreBoardBackgroundGold" : "Backgrounds/ScoreBoardBackground";
            // When AddFreeHeart is true, the coin text and icon shift 120 units to the right and
            // the heart's "+1" and icon become visible. When it is false, those two heart objects
            // stay in the list with opacity 0 and the coin keeps its centred margins.
            _uiObjects = new List<IUIObject>
            {
                new RotateImage(Content.Load<Texture2D>("Sprites/Effects/Ray" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Size = new Vector2(1586.2f, 1689.6f)
                },
                new UIImage(Content.Load<Texture2D>(backgroundSprite + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(1366, 768)
                },
                 new UIText(Content, "DeskNumberFont", "+" + ScoreManager.LastCoinReward)
                    {
                        Align = Alignment.Center,
                        TextAlign = Alignment.Center,
                        Margin = ScoreManager.AddFreeHeart? new Offset(120, 0, 49, 152) : new Offset(0, 0, 49, 152),
                        Foreground = new Color(63, 253, 255),
                        Scale = new Vector2(1.5f)
                    },
                    new UIImage(Content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
                        {
                            Align = Alignment.Center,
                            Size = new Vector2(120,120),
                            Margin = ScoreManager.AddFreeHeart? new Offset(156, 0, 0, 187) : new Offset(36, 0, 0, 187),
                        }, 
                        new UIText(Content, "DeskNumberFont", "+1")
                    {
                        Align = Alignment.Center,
                        TextAlign = Alignment.Center,
                        Margin = new Offset(-120, 0, 49, 152),
                        Foreground = new Color(63, 253, 255),
                        Scale = new Vector2(1.5f),
                        Opacity = ScoreManager.AddFreeHeart? 1 : 0
                    },
                    new UIImage(Content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
                        {
                            Align = Alignment.Center,
                            Size = new Vector2(120,120),
                            Margin = new Offset(-90, 0, 0, 187),
                            Opacity = ScoreManager.AddFreeHeart? 1 : 0
                        },
                        new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(0, 235, 185, 0),
                            Size = new Vector2(138, 138)
                        },
                        new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(0, 235, 25, 0),
                            Size = new Vector2(138, 138)
                        },
                new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/Restart" + SpaceKitty.ResourceSuff), () =>
                        {
                            // Restart closes the popup and moves analytics from the menu timer to
                            // the game timer. It then resets and restarts the level timer before
                            // restarting the level.
                            ExitScreen();
                            AnalyticsTimer.Instance.StopMenuTimer();
                            AnalyticsTimer.Instance.StartGameTimer();
                            AnalyticsTimer.Instance.ResetLevelTimer();
                            AnalyticsTimer.Instance.StartLevelTimer();

                            LevelScreen.CurrentScreen.RestartLevel(true, true);
                        })
                        {
                            // R is assigned as this button's shortcut key.
                            Align = Alignment.Center,
                            Margin = new Offset(0, 236, 26, 0),
                            Size = new Vector2(138, 138),
                            ShortCut = Keys.R
                        },
                        new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/SelectLevel" + SpaceKitty.ResourceSuff),() =>
                        {
                            // Sound is cut quickly before the screen leaves for level select.
                            MusicManager.Instance.FastTurnSoundOff();
                            ExitScreen();
                            LevelScreen.CurrentScreen.GoToSelectLevel();
                        })
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(0, 236, 186, 0),
                            Size = new Vector2(138, 138)
                        },
                         new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(135, 235, 0, 0),
                            Size = new Vector2(138, 138)
                        },
                        new SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/Next" + SpaceKitty.ResourceSuff), NextLevel)
                        {
                            Align = Alignment.Center,
                            Margin = new Offset(135, 235, 0, 0),
                            Size = new Vector2(138, 138),
                            ExtraSourceSize = new Vector2(138, 138)
                        }
            };

            // These indices are read before the stars are appended. At this point Count-2 is the
            // Next edge image and the last entry is the Next button. Inserting entries after the
            // Next button would retarget these effects or break the cast.
            _nextEdgeEffect = new DeltaStretchingEffect((UIControl)_uiObjects[_uiObjects.Count- 2], new Vector2(138,138), false, false);
            _nextButtonEffect = new DeltaStretchingEffect((UIControl)_uiObjects.LastOrDefault(), new Vector2(138,138), false, false);

            // Three stars are added for i = 0, 1 and 2. Star i is lit when i < AlienCount, so a
            // count of 2 lights stars 0 and 1. The third margin value, 245 - 220*i, gives 245, 25
            // and -195, which spaces the stars 220 units apart.
            for (int i = 0; i < 3; i++)
            {
                _uiObjects.Add(new ScoreStar(ScreenManager.Game.Content, i, i < ScoreManager.AlienCount, false)
                {
                    StarController = _particleController,
                    Align = Alignment.Center,
                    Margin = new Offset(0, 140, 245 - 220*i, 100)
                });
            }

            // A count of zero or less plays the LampOff sound instead of lighting any stars.
            if (ScoreManager.AlienCount <= 0)
            {
                AudioManager.PlaySound("LampOff");
            }

            _isLoading = false;
        }

        /// <summary>
        /// Used as the Next button's callback. It closes this popup first and then asks the level
        /// screen to advance.
        /// </summary>
        public void NextLevel()
        {
            ExitScreen();
            LevelScreen.CurrentScreen.NextLevel();
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

       

        public override void Draw(GameTime gameTime)
        {
            // Nothing is drawn until LoadContent has finished building the list.
            if (_isLoading) return;

            // Immediate sort mode draws each object as it is submitted, so list order decides the
            // layering. The camera's screen matrix is applied to every object.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, 
                Engine.Graphics.Camera.ScreenMatrix());
            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Draw(ScreenManager.SpriteBatch);
            }
            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // The base update still runs while loading; only the UI list and the effects are
            // skipped.
            if (_isLoading) return;

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }

            // The two stretching effects are updated after the UI objects on every frame.
            _nextEdgeEffect.Update(gameTime);
            _nextButtonEffect.Update(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            // This fires on release: the key is up this frame but was down on the last one. It
            // therefore triggers once per press of Enter or Space on the first keyboard state.
            if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                || (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
            {
                // IsExiting is set directly here, whereas the button callbacks call ExitScreen.
                IsExiting = true;
                LevelScreen.CurrentScreen.NextLevel();
            }
            // Every UI object, buttons included, still gets this frame's input, even on a frame
            // where Enter or Space has already advanced the level.
            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }
            // The back request is acted on here, during input handling, rather than inside
            // BackButton. The flag is cleared first so that it fires only once.
            if (_needBack)
            {
                _needBack = false;
                ExitScreen();
                LevelScreen.CurrentScreen.GoToSelectLevel();
            }
            // The level screen's achievement list button, when one exists, keeps receiving input
            // while this popup is open.
            if (LevelScreen.AchievementListButton != null)
            {
                LevelScreen.AchievementListButton.HandleInput(input);
            }
        }

        public override void BackButton()
        {
            // Only sets the flag; HandleInput performs the exit and the navigation to level
            // select.
            _needBack = true;
        }
    }
}
