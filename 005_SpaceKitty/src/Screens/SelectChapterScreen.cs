/*
 * Shows a horizontal carousel with one chapter button per entry in LevelManager.LevelStruct plus a
 * trailing fake chapter, together with a page indicator, a collected-alien counter, a back button
 * and an unlock button. _focusChapterIndex is the shared focus state. The list's ChangeFocus
 * event, the arrow keys and the prev/next methods change it, and CheckScrollState then syncs the
 * indicator mark and the unlock button's text and visibility. LoadContent builds the fixed UI and
 * then calls LoadChapters, which fills the list, works out each chapter's lock state and finally
 * clears _isLoading. Until then, Update, Draw and HandleInput leave the UI untouched. Static
 * CurrentInstance and CurrentChapter let other code reach this screen and the chosen chapter.
 */
namespace SpaceKitty.Screens
{
    using global::SpaceKitty.Engine;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Entity.Progress;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using global::SpaceKitty.Analytics;
    using global::SpaceKitty.Engine.Audio;
    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.InputHelper;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Objects.UI;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class SelectChapterScreen : GameScreen
    {
        #region Constant and Fields

        #region private

        /// <summary>
        /// Tilt input; its X offset shifts the chapter list one way and the background the other,
        /// and its Y offset raises the list.
        /// </summary>
        private readonly AccelerometerControl _accelerometer = new AccelerometerControl();

        private BackButton _backButton;

        private UIImage _background;

        private UIListBox _chapterList;

        /// <summary>
        /// Index into _chapterList.Items; the largest valid value is LevelStruct.Count, the fake
        /// chapter. It is never reset in LoadContent, so focus survives a reload.
        /// </summary>
        private int _focusChapterIndex;

        private UIText _globalStatisticsLabel;

        /// <summary>
        /// Cleared only at the end of LoadChapters.
        /// </summary>
        private bool _isLoading = true;

        private ArrowButton _nextChapterButton;

        private ArrowButton _prevChapterButton;

        /// <summary>
        /// Built in LoadChapters with one mark per list item, the fake chapter included.
        /// </summary>
        private ScrollState _scrollState;

        private UIImage _star;

        private List<IUIObject> _uiObjects;

        private UnlockSimpleButton _unlockButton;

        #endregion

        /// <summary>
        /// Index of the chapter last opened through StartSelectChapter.
        /// </summary>
        public static int CurrentChapter;

        /// <summary>
        /// Set in the constructor, so it refers to the most recently constructed screen;
        /// LoadChapters reaches the list through it.
        /// </summary>
        public static SelectChapterScreen CurrentInstance = null;

        public HudButton Hud;

        /// <summary>
        /// When set, LoadChapters jumps focus to the chapter of the last level with collected
        /// aliens, then clears the flag so this happens once.
        /// </summary>
        public static bool FromStartScreen = false;

        #endregion

        #region Ctor

        /// <summary>
        ///     Ctor
        /// </summary>
        public SelectChapterScreen()
        {
            EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.HorizontalDrag;
            CurrentInstance = this;
        }

        #endregion

        #region Rendering

        public override void LoadContent()
        {
            base.LoadContent();

            SuperSkillManager.Instance.Deactive(true);
            AnalyticsTracker.Instance.TrackNavigation("SelectChapterScreen");
            _isLoading = true;
            _accelerometer.Reset();

            _uiObjects = new List<IUIObject>();

            _background = new UIImage(Content.Load<Texture2D>("Backgrounds/SelectChapterBackground" + BackgroundResourceSuff))
                              {
                                  Align = Alignment.Center,
                                  Size = new Vector2(1502.6f, 844.8f)
                              };

            _backButton = new BackButton(
                Content,
                () =>
                    {
                        ScreenManager.TryChangeTopScreen(StartScreen.CurrentInstance);
                    });

            // On wide screens the back button uses the level buttons' left offset.
            if (!Camera.IsNotWideScreen)
            {
                _backButton.LeftOffset = LevelButton.LeftOffset;
            }

            // Right margin follows the back button offset on narrow screens and
            // LevelButton.RightOffset on wide ones; the counter label below sits 100 units further
            // left of it.
            _star = new UIImage(Content.Load<Texture2D>("Sprites/SelectLevel/Star" + ResourceSuff))
                        {
                            Align = Alignment.Right | Alignment.Bottom,
                            Margin =
                                new Offset(
                                    0f,
                                    -18 - 6,
                                    Camera.IsNotWideScreen ? _backButton.LeftOffset : LevelButton.RightOffset,
                                    20),
                            Size = new Vector2(80, 80)
                        };

            _backButton.Margin = new Offset(_backButton.Margin.Left, -26, _backButton.Margin.Right, _backButton.Margin.Bottom);
            _globalStatisticsLabel = new UIText(Content, "LevelSelectDeskNumberFont", "")
                                         {
                                             Align = Alignment.Right | Alignment.Bottom,
                                             Margin = new Offset(0, -24, _star.Margin.Right + 100f, 15),
                                             Foreground = new Color(249, 122, 0)
                                         };

            // ContentOffset centres a 550-wide item: half the viewport in unscaled units minus
            // 275. For example, 1280 wide at scale 1 gives 640 - 275 = 365. Scroll input is off,
            // so focus moves only through FocusIndex. The top margin is 120 - 40, the same base
            // that Update uses.
            _chapterList = new UIListBox
                               {
                                   Orientation = Orientation.Horizontal,
                                   ItemOffset = Camera.IsNotWideScreen ? 110 : 220,
                                   ItemWidth = 550,
                                   ContentOffset =
                                       new Offset(Camera.ViewPortWidth / 2f / Camera.ResolutionScale - 275, 0f, 0f, 0f),
                                   Margin = new Offset(0f, 120 - 40, 0f, 0f),
                                   IsScrollInputEnabled = false,
                                   ScrollFactor = 2.0f,
                                   IsInertionEnabled = false
                               };

            // Keeps the field and indicator in step when the list itself changes focus.
            _chapterList.ChangeFocus += index =>
                {
                    _focusChapterIndex = index;
                    CheckScrollState();
                };

            _unlockButton = new UnlockSimpleButton(Content, LocalizationManager.Instance["MessagePurchaseChapter"]);
            _unlockButton.RightOffset = 195;
            _unlockButton.OnClickOrTap += TopUnlockButtonOnClicked;

            _uiObjects.Add(_background);
            _uiObjects.Add(_backButton);
            _uiObjects.Add(_star);
            _uiObjects.Add(_globalStatisticsLabel);
            _uiObjects.Add(_chapterList);

            if (_prevChapterButton != null && _nextChapterButton != null)
            {
                _uiObjects.Add(_prevChapterButton);
                _uiObjects.Add(_nextChapterButton);
            }

            _uiObjects.Add(_unlockButton);

            Hud = new HudButton(Content);
            _uiObjects.Add(Hud);

            // Camera reset before the chapters are built.
            Camera.Reset();

            LoadChapters();

            AudioManager.PlayMusic("MenuTheme");
        }

        /// <summary>
        /// On the fake chapter, buys the unlock-all item; on a real chapter, runs that chapter
        /// button's own click handler.
        /// </summary>
        private void TopUnlockButtonOnClicked()
        {
            if (_chapterList.Items[_focusChapterIndex] is FakeChapterButton)
            {
                LicenseManager.Instance.BuyUnlockAll();
            }
            else
            {
                var chapterButton = _chapterList.Items[_focusChapterIndex] as ChapterButton;
                if (chapterButton != null)
                {
                    chapterButton.OnClickOrTap();
                }
            }
        }

        /// <summary>
        /// Clamped to the item range, so at index 0 the decrement returns to 0. The state check
        /// runs before the list is told the new focus.
        /// </summary>
        private void PrevChapterOnClick()
        {
            _focusChapterIndex--;
            _focusChapterIndex = MathHelper.Clamp(_focusChapterIndex, 0, _chapterList.Items.Count - 1);
            CheckScrollState();
            _chapterList.FocusIndex = _focusChapterIndex;
        }

        /// <summary>
        /// At the last item, count - 1, the increment is clamped back to the same index.
        /// </summary>
        public void NextChapterOnClick()
        {
            _focusChapterIndex++;
            _focusChapterIndex = MathHelper.Clamp(_focusChapterIndex, 0, _chapterList.Items.Count - 1);
            CheckScrollState();
            _chapterList.FocusIndex = _focusChapterIndex;
        }

        /// <summary>
        /// The fake chapter shows the button unless the "allUnlocked" purchase exists, with
        /// trial-specific text, and returns early. A real chapter hides the button when it is
        /// unlocked or the game is a trial, and otherwise offers the chapter purchase. Arrow states
        /// are updated only on the real-chapter path.
        /// </summary>
        public void CheckScrollState()
        {
            _scrollState.SetMark(_focusChapterIndex);

            if (_chapterList.Items[_focusChapterIndex] is FakeChapterButton
                && !LicenseManager.Instance.GetInappPurchased("allUnlocked"))
            {
                if (!LicenseManager.Instance.IsTrial())
                {
                    _unlockButton.Text = LocalizationManager.Instance["OpenAll"];
                }
                else
                {
                    _unlockButton.Text = LocalizationManager.Instance["BuyFullGame1"] + " "
                                         + LocalizationManager.Instance["BuyFullGame2"];
                }

                _unlockButton.Show();
                return;
            }
            else
            {
                var chapterButton = _chapterList.Items[_focusChapterIndex] as ChapterButton;

                if (chapterButton == null)
                {
                    _unlockButton.Hide();
                    return;
                }
                else if (chapterButton.IsUnlock || LicenseManager.Instance.IsTrial())
                {
                    _unlockButton.Hide();
                }
                else
                {
                    _unlockButton.Text = LocalizationManager.Instance["MessagePurchaseChapter"];
                    _unlockButton.Show();
                }
            }

            if (_prevChapterButton != null && _nextChapterButton != null)
            {
                _prevChapterButton.Active = _focusChapterIndex != 0;
                _nextChapterButton.Active = _focusChapterIndex != _chapterList.Items.Count - 1;
            }
        }

        /// <summary>
        /// The indicator gets chapters.Count + 1 marks so the fake chapter has one too.
        /// </summary>
        private void LoadChapters()
        {
            var chapters = LevelManager.LevelStruct;

            _scrollState = new ScrollState(Content, chapters.Count + 1, _focusChapterIndex)
                               {
                                   Align = Alignment.Bottom | Alignment.HorizontalCenter,
                                   Margin = new Offset(0f, -22, 0f, 40)
                               };

            _uiObjects.Add(_scrollState);

            int allShipsCount = ProgressManager.Instance.CollectedAliens;

            // Chapter 0 is always built unlocked with no first-unlock flag, and its stored flag is
            // set true.
            var firstButton = new ChapterButton(
                ScreenManager.Game.Content,
                chapters[0],
                true,
                false,
                0);

            SettingsManager.Instance.SetChapterFirstUnlock(0, true);

            _chapterList.Items.Add(firstButton);

            for (int i = 1; i < chapters.Count; i++)
            {
                // && binds tighter than ||, so this reads: (enough aliens and not trial) or
                // (purchased and not trial) or AllUnlocked. For example, a cost of 30 with 42
                // aliens unlocks in the full game; in a trial it unlocks only through AllUnlocked.
                bool isUnlock = allShipsCount >= chapters[i].Cost && !LicenseManager.Instance.IsTrial()
                                || (LicenseManager.Instance.GetChapterPurchased(i)
                                    && !LicenseManager.Instance.IsTrial()) || ProgressManager.AllUnlocked;
                // True only when the stored flag is set, the chapter is unlocked and AllUnlocked
                // is off.
                bool isFirstUnlock = SettingsManager.Instance.ChapterFirstUnlock(i)
                                     && isUnlock != false && (!ProgressManager.AllUnlocked);

                _chapterList.Items.Add(
                    new ChapterButton(
                        ScreenManager.Game.Content,
                        chapters[i],
                        isUnlock,
                        isFirstUnlock,
                        i));
            }

            // Added last, so its index equals LevelStruct.Count; Enter and Space in HandleInput
            // exclude it by that bound.
            var fakeChapterButton = new FakeChapterButton(ScreenManager.Game.Content);
            _chapterList.Items.Add(fakeChapterButton);
            // Containers start at the kept focus index; smooth scrolling is enabled only after
            // this initial placement.
            CurrentInstance._chapterList.InitializeContainers(_focusChapterIndex);
            CurrentInstance._chapterList.IsSmoothScroll = true;

            // Shows collected against the maximum, for example "42/120".
            _globalStatisticsLabel.Text = string.Format("{0}/{1}", allShipsCount, LevelManager.MaxAliens);

            if (FromStartScreen)
            {
                FromStartScreen = false;
                SetChapterFocus();
            }

            _isLoading = false;
        }

        /// <summary>
        /// Takes the last progress entry, in list order, with AlienCount &gt; 0, then scans the
        /// chapters for a level with the same path. The first match jumps focus without smooth
        /// scrolling and plays the chapter animation. With no entry or no match, focus stays as it
        /// is.
        /// </summary>
        private void SetChapterFocus()
        {
            var summaryProgress = ProgressManager.Instance.Summary;

            LevelProgress lastInProgress = summaryProgress.LevelsProgress.LastOrDefault(l => l.AlienCount > 0);

            if (lastInProgress != null)
            {
                int chapterIndex;

                for (chapterIndex = 0; chapterIndex < LevelManager.LevelStruct.Count; chapterIndex++)
                {
                    List<Level> levels = LevelManager.LevelStruct[chapterIndex].Levels;
                    Level level = levels.Find(l => l.Path == lastInProgress.LevelPath);

                    if (level != null)
                    {
                        _chapterList.IsSmoothScroll = false;
                        _chapterList.FocusIndex = chapterIndex;
                        PlayChapterAnimation();
                        _chapterList.IsSmoothScroll = true;
                        return;
                    }
                }
            }
        }

        public void PlayChapterAnimation()
        {
            _chapterList.PlayAnimation();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (_isLoading)
            {
                return;
            }

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.Update(gameTime);
            }

            _accelerometer.Update();

            // If tilt X is within 1.5 of the list's current left margin, the horizontal margins
            // are left alone and only the vertical follows. For example, Offset.Y = 5 gives a top
            // margin of 120 - 5 - 40 = 75.
            if (Math.Abs(_accelerometer.Offset.X - _chapterList.Margin.Left) < 1.5f)
            {
                _chapterList.Margin = new Offset(_chapterList.Margin.Left, 120 - _accelerometer.Offset.Y - 40, 0f, 0f);
                _background.Margin = new Offset(_background.Margin.Left, 0f, 0f, 0f);
            }
            else
            {
                // The list moves to X and the background to -X, so the two shift in opposite
                // directions.
                _chapterList.Margin = new Offset(_accelerometer.Offset.X, 120 - _accelerometer.Offset.Y - 40, 0f, 0f);
                _background.Margin = new Offset(-_accelerometer.Offset.X, 0f, 0f, 0f);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (!_isLoading)
            {
                ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Immediate,
                    BlendState,
                    SamplerState,
                    null,
                    null,
                    null,
                    Camera.ScreenMatrix());

                foreach (IUIObject uiObject in _uiObjects)
                {
                    uiObject.Draw(ScreenManager.SpriteBatch);
                }

                ScreenManager.SpriteBatch.End();
            }

            // The base draw runs even while loading.
            base.Draw(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            if (_isLoading)
            {
                return;
            }

            foreach (IUIObject uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }

            // E on release opens the first level of the first chapter with the second LevelScreen
            // argument true, presets SelectLevelScreen.CurrentInstance for that chapter and sets
            // EditorManager.IsActive.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.E)
                && input.LastKeyboardStates[0].IsKeyDown(Keys.E))
            {
                var levelScreen = new LevelScreen(
                    LevelManager.LevelStruct.FirstOrDefault().Levels.FirstOrDefault(),
                    true);
                ScreenManager.TryChangeTopScreen(levelScreen);
                SelectLevelScreen.CurrentInstance = new SelectLevelScreen(LevelManager.LevelStruct.FirstOrDefault());
                EditorManager.IsActive = true;
            }

            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Left)
                && input.LastKeyboardStates[0].IsKeyDown(Keys.Left))
            {
                PrevChapterOnClick();
            }

            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Right)
                && input.LastKeyboardStates[0].IsKeyDown(Keys.Right))
            {
                NextChapterOnClick();
            }

            // The index bound limits Enter and Space to real chapters; the fake chapter's index
            // equals Count.
            if (((input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter)
                  && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                 || (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space)
                     && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
                && _focusChapterIndex < LevelManager.LevelStruct.Count)
            {
                StartSelectChapter(LevelManager.LevelStruct[_focusChapterIndex]);
            }
        }

        public override void BackButton()
        {
            ScreenManager.TryChangeTopScreen(StartScreen.CurrentInstance);
        }

        /// <summary>
        /// Returns quietly if content is not loaded yet; chapterNumber indexes Items directly
        /// because item i was built from chapters[i].
        /// </summary>
        public void UnlockChapter(int chapterNumber)
        {
            if (_chapterList == null)
            {
                return;
            }

            var chapterButton = _chapterList.Items[chapterNumber] as ChapterButton;
            if (chapterButton != null)
            {
                chapterButton.UnlockWithAnimation();
            }
        }

        /// <summary>
        /// Stores the chapter's index both as focus, so returning to this screen keeps it, and in
        /// the static CurrentChapter.
        /// </summary>
        public void StartSelectChapter(Chapter chapter)
        {
            _focusChapterIndex = LevelManager.LevelStruct.IndexOf(chapter);
            ScreenManager.TryChangeTopScreen(new SelectLevelScreen(chapter));
            CurrentChapter = LevelManager.LevelStruct.IndexOf(chapter);
        }

        #endregion
    }
}
