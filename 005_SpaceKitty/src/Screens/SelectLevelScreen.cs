/*
 * Shows the level buttons of one chapter, along with a tally of collected aliens, an unlock offer
 * and a back button, and starts the level the player picks. LoadContent creates the fixed widgets
 * at once and builds the level buttons on a background task. That task clears _isLoading once it
 * has filled _uiObjects, and until then Update, Draw and HandleInput skip the list. The order of
 * the list is also the order of update, drawing and input handling. The constructor registers the
 * screen for saving, and SaveState writes the chapter's name to Android shared preferences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.SaveState;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Entity.Progress;
using System.Threading.Tasks;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.Screens
{
    internal class SelectLevelScreen : GameScreen, ISaveState
    {
        /// <summary>
        /// Set by each constructor to the newest screen, so other code reaches the one shown.
        /// </summary>
        public static SelectLevelScreen CurrentInstance;


        /// <summary>
        /// Stays true until the background build in LoadContent finishes; it gates Update, Draw and
        /// HandleInput.
        /// </summary>
        private bool _isLoading = true;
        /// <summary>
        /// Holds the Hud first, then one LevelButton per level in chapter order, then the unlock
        /// button (unless everything is unlocked), the back button, the label and the star.
        /// </summary>
        private List<IUIObject> _uiObjects;

        
        private readonly Chapter _chapter;

        private BackButton _backButton;
        private UIText _globalStatisticsLabel;
        private UIImage _star;
        private UnlockSimpleButton _topUnlockButton;

        /// <summary>
        /// Sum of AlienCount over the chapter's levels that have progress records.
        /// </summary>
        private int _chapterAlienCount;


        private SuperSkillButton _superSkillButton;

        public HudButton Hud;

        public SelectLevelScreen(Chapter chapter)
        {
            // Tap is the only gesture enabled for this screen.
            EnabledGestures = GestureType.Tap;
            _chapter = chapter;

            CurrentInstance = this;

            // Drops any earlier SelectLevelScreen before adding this one, so the save list holds
            // at most one.
            SpaceKitty.CurrentInstance.NeedSaveList.RemoveAll(obj => obj is SelectLevelScreen);
            SpaceKitty.CurrentInstance.NeedSaveList.Add(this);
        }
        public override void LoadContent()
        {
            base.LoadContent();

            SuperSkillManager.Instance.Deactive(true);

            AnalyticsTracker.Instance.TrackNavigation("SelectLevelScreen");

            _isLoading = true;

            _uiObjects = new List<IUIObject>();

            // Returns to the chapter screen and replays its chapter animation, the same as the
            // BackButton override.
            _backButton = new BackButton(ScreenManager.Game.Content, () => {
                ScreenManager.TryChangeTopScreen(SelectChapterScreen.CurrentInstance);
                SelectChapterScreen.CurrentInstance.PlayChapterAnimation();
            }) { LeftOffset = LevelButton.LeftOffset };

            // The Hud goes in first, so it is drawn beneath the level buttons and updated before
            // them.
            Hud = new HudButton(Content);
            _uiObjects.Add(Hud);
            
            _globalStatisticsLabel = new UIText(Content, "LevelSelectDeskNumberFont", "")
            {
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0, 0, LevelButton.RightOffset + 100, 15),
                Foreground = new Color(11, 176, 219)
            };

            // The star sits at the bottom right, beside the tally label, whose right margin is 100
            // larger.
            _star = new UIImage(Content.Load<Texture2D>("Sprites/SelectLevel/Star" + SpaceKitty.ResourceSuff))
            {
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0, 0, LevelButton.RightOffset, 20),
                Size = new Vector2(80, 80)
            };

            // Builds the level buttons off the calling thread; the widgets above already exist, so
            // the task can append them at the end.
            Task.Factory.StartNew(() =>
            {
                SummaryProgress summary = ProgressManager.Instance.Summary;
                // Progress records are matched to levels by LevelPath; a level never played has no
                // record and counts as zero aliens.
                LevelProgress firstChapterLevelProgress = summary.LevelsProgress.FirstOrDefault(l => l.LevelPath == _chapter.Levels[0].Path);
                int firstAlienCount = (firstChapterLevelProgress == null ? 0 : firstChapterLevelProgress.AlienCount);

                int isUnlocked = firstAlienCount > 0 ? 1 : 0;

                LevelButton button;
                // The first level button always gets true as its fifth argument. Its style tag is
                // Intro for the chapter matching LevelStruct[0], Snow for LevelStruct[4] when that
                // entry exists, and none otherwise.
                if (_chapter.PreviewPath == LevelManager.LevelStruct[0].PreviewPath)
                {
                    button = new LevelButton(Content, 0, _chapter.Levels[0], firstAlienCount, true, "Intro");
                }
                else if (LevelManager.LevelStruct.Count > 4 &&
                         _chapter.PreviewPath == LevelManager.LevelStruct[4].PreviewPath)
                {
                    button = new LevelButton(Content, 0, _chapter.Levels[0], firstAlienCount, true, "Snow");
                }
                else
                {
                    button = new LevelButton(Content, 0, _chapter.Levels[0], firstAlienCount, true, null);
                }
                _uiObjects.Add(button);

                for (int i = 1; i < _chapter.Levels.Count; i++)
                {
                    LevelProgress levelProgress = summary.LevelsProgress.FirstOrDefault(l => l.LevelPath == _chapter.Levels[i].Path);
                    // With no record, a level's button gets true when everything is unlocked, and
                    // otherwise only when its chapter is fully purchased and the license is not a
                    // trial.
                    if (levelProgress == null)
                    {
                        bool isChapterPurchased = LicenseManager.Instance.GetChapterAllLevelPurchased(LevelManager.GetChapterNumber(_chapter.Levels[i]))&&
                                                  !LicenseManager.Instance.IsTrial();
                        button = new LevelButton(Content, i, _chapter.Levels[i], 0,
                            ProgressManager.AllUnlocked?true:isChapterPurchased, null);
                    }
                    else
                    {
                        if (levelProgress.AlienCount > 0 && levelProgress.FinishCount > 0)
                        {
                            isUnlocked++;
                        }

                        // A level that has a record gets true unless the license is a trial and
                        // the level is one the trial locks.
                        bool isFreeLevel = !LicenseManager.Instance.IsTrial() ||
                                           !LicenseManager.Instance.IsTrialLockLevel(_chapter.Levels[i]);
                        button = new LevelButton(Content, i, _chapter.Levels[i], levelProgress.AlienCount, isFreeLevel,
                            null);
                    }
                    _uiObjects.Add(button);
                }

                _chapterAlienCount = 0;

                foreach (Level level in _chapter.Levels)
                {
                    LevelProgress levelProgress = summary.LevelsProgress.FirstOrDefault(l => l.LevelPath == level.Path);
                    if (levelProgress != null) _chapterAlienCount += levelProgress.AlienCount;
                }

                // Shows collected over possible, three per level; for example, 7 aliens in a
                // ten-level chapter read 7/30.
                _globalStatisticsLabel.Text = string.Format("{0}/{1}", _chapterAlienCount, _chapter.Levels.Count*3);

                // When everything is unlocked, each level button is unlocked and no unlock offer
                // is created.
                if (ProgressManager.AllUnlocked)
                {
                    foreach (LevelButton buttonSelect in _uiObjects.OfType<LevelButton>())
                    {
                        buttonSelect.Unlock();
                    }
                }
                else
                {
                    // Points one slot before the first locked LevelButton. Because the Hud sits at
                    // index 0, a locked second level (index 2) gives 1, the first level's button.
                    // If nothing is locked, IndexOf returns -1 and this gives -2, which falls to
                    // the else branch.
                    var lostLevelIndex =
                        _uiObjects.IndexOf(_uiObjects.FirstOrDefault(l => l is LevelButton && !(l as LevelButton).IsUnlock)) -
                        1;

                    if (lostLevelIndex > 0)
                    {
                        (_uiObjects[lostLevelIndex] as LevelButton).NeedSqueezeAnimation = true;
                    }
                    else
                    {
                        // Otherwise the button with the lowest Progress is highlighted, keeping
                        // the earliest on ties; if even that one has 3, every level is complete
                        // and the back button is highlighted instead.
                        LevelButton lastButton = null;
                        foreach (IUIObject ui in _uiObjects)
                        {
                            if (ui is LevelButton)
                            {
                                if (lastButton == null)
                                {
                                    lastButton = (LevelButton) ui;
                                }
                                else if ((ui as LevelButton).Progress < lastButton.Progress)
                                {
                                    lastButton = ui as LevelButton;
                                }
                            }
                        }
                        if (lastButton != null && lastButton.Progress!=3)
                        {
                            lastButton.NeedSqueezeAnimation = true;
                        }
                        else
                        {
                            _backButton.NeedSqueezeAnimation = true;
                        }
                    }

                    // The offer button is created and added whenever not everything is unlocked,
                    // but it stays hidden unless shown below.
                    _topUnlockButton = new UnlockSimpleButton(Content, LocalizationManager.Instance["OpenAll"]);
                    _topUnlockButton.RightOffset = 195;

                    // The last item added so far is the final level's button, so the offer is
                    // shown and wired only while that level is locked.
                    if (!(_uiObjects.Last() as LevelButton).IsUnlock)
                    {
                        _topUnlockButton.Show();
                        _topUnlockButton.OnClickOrTap += BuyLevel;
                    }

                    // Under a trial, the button text becomes the two-part full-game offer instead
                    // of OpenAll.
                    if (LicenseManager.Instance.IsTrial())
                    {
                        _topUnlockButton.Text = LocalizationManager.Instance["BuyFullGame1"] + " " +
                                                LocalizationManager.Instance["BuyFullGame2"];
                    }
                    _uiObjects.Add(_topUnlockButton);
                }

                _uiObjects.Add(_backButton);

                _uiObjects.Add(_globalStatisticsLabel);
                _uiObjects.Add(_star);


                // Set last, so the other methods only ever see the finished list.
                _isLoading = false;
            });

            AudioManager.PlayMusic("MenuTheme");

            TutorialManager.Instance.LastPath = "";
        }

        private void BuyLevel()
        {
            // Uses the chapter of the last level button, which holds this chapter's final level.
            LicenseManager.Instance.BuyMessage(
                LevelManager.GetChapterNumber(_uiObjects.OfType<LevelButton>().Last().Level), true);
        }
        public override void UnloadContent()
        {
           // Unloads assets loaded through this screen's content manager before the base cleanup.
           Content.Unload();
           base.UnloadContent();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Nothing updates until the background build ends.
            if (_isLoading) return;


            foreach (IUIObject ui in _uiObjects)
            {
                ui.Update(gameTime);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (!_isLoading)
            {
                // Immediate sort mode draws in list order, so later items such as the label and
                // star appear over earlier ones.
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null,
                    Camera.ScreenMatrix());


                foreach (IUIObject ui in _uiObjects)
                {
                    ui.Draw(ScreenManager.SpriteBatch);
                }

                ScreenManager.SpriteBatch.End();
            }
            base.Draw(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            if (_isLoading) return;

            // Input is ignored while a video plays.
            if (VideoManager.IsVideoPlaying)
            {
                return;
            }

            foreach (IUIObject ui in _uiObjects)
            {
                ui.HandleInput(input);
            }

            // Releasing E opens the chapter's first level in a LevelScreen and sets
            // EditorManager.IsActive.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.E) && input.LastKeyboardStates[0].IsKeyDown(Keys.E))
            {
                LevelScreen levelScreen = new LevelScreen(_chapter.Levels.FirstOrDefault(), true);
                ScreenManager.TryChangeTopScreen(levelScreen);
                EditorManager.IsActive = true;
            }
            // A key counts as pressed on release, detected as down in the last state and up in the
            // current one, for either Enter or Space.
            if ((input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                || (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
            {
                // Only the first LevelButton's tap handler runs, because the loop breaks after
                // one.
                foreach (LevelButton button in _uiObjects.OfType<LevelButton>())
                {
                    button.OnClickOrTap.Invoke();
                    break;
                }
            }

        }


        /// <summary>
        /// Marks every level button of the chapter unlocked, as LoadContent does when everything is
        /// unlocked.
        /// </summary>
        public void UnlockChapter()
        {
            foreach (LevelButton buttonSelect in _uiObjects.OfType<LevelButton>())
            {
                buttonSelect.Unlock();
            }
        }
        public override void BackButton()
        {
            ScreenManager.TryChangeTopScreen(SelectChapterScreen.CurrentInstance);
            SelectChapterScreen.CurrentInstance.PlayChapterAnimation();
        }

        public void StartSelectLevel(Level level)
        {
            // With zero hearts, only chapter 0 levels numbered below 8 may start. For example,
            // chapter 0 level 5 starts, while chapter 0 level 8 or any level of chapter 1 opens
            // HeartEndedPopup instead.
            if (ProgressManager.Instance.HeartCount == 0)
            {
                if (LevelManager.GetLevelNumber(level) >= 8 || LevelManager.GetChapterNumber(level) > 0)
                {
                    ScreenManager.CurrentInstance.AddScreen(new HeartEndedPopup());
                    return;
                }
            }
            ScreenManager.CurrentInstance.TryChangeTopScreen(new LevelScreen(level, true));
        }

        public Task SaveState()
        {
            // Runs on a background task and writes the chapter name under the chapter key of the
            // private Settings preferences; the returned task lets callers wait for the commit.
            return Task.Factory.StartNew(() =>
            {
                ISharedPreferences prefs = global::Android.App.Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
                
                var editor = prefs.Edit();
                editor.Remove("chapter");
                editor.PutString("chapter", _chapter.Name);
                editor.Commit();
            });
        }
    }
}
