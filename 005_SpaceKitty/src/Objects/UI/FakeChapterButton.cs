/*
 * Builds a chapter tile that cannot be played, whose text depends on game progress. When the game
 * is completed it shows an end-of-game message, with a count of uncollected aliens if any remain;
 * otherwise it shows a new-levels notice. The constructor creates the backing, preview, lock
 * background, edge and six text children, then sets Size, whose setter rescales and repositions
 * every child relative to the 550×550 baseline. Focus is set from outside and attaches tap
 * handlers that play the click sound and open the app's store page. Update plays a short
 * squash-and-stretch pulse through Size when NeedAnimation is set while the tile is focused or
 * LockOutAnimation is true.
 */
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using System.Collections.Generic;

namespace SpaceKitty.Objects.UI
{
    class FakeChapterButton : UIButton
    {
        private readonly UIImage _edge;
        private readonly UIImage _backing;
        private readonly UIText _newLevelsTitle;
        private readonly UIText _newLevelsDescription1;
        private readonly UIText _newLevelsDescription2;
        private readonly UIText _newLevelsDescription3;
        private readonly UIText _newLevelsDescription4;
        private readonly UIText _newLevelsDescription5;
        private readonly UIImage _lockBg;
        private readonly UIImage _preview;
        private List<UIImage> _stars;
        public readonly Chapter Chapter;
        public bool IsUnlock;
        private bool _needSpriteStar;
        private bool _startChapterOnClick;
        private bool _isFocused;

        /// <summary>
        /// Baseline sizes and offsets at a Size of 550×550; the Size setter derives every child's
        /// size, scale and margin from these and from the difference between the current Size and
        /// OriginalSize.
        /// </summary>
        public readonly Vector2 OriginalSize = new Vector2(550, 550);
        /// <summary>
        /// The edge is 6 px shorter than the backing, and the Size setter keeps that 6 px
        /// difference at every size.
        /// </summary>
        public readonly Vector2 EdgeOriginalSize = new Vector2(550, 544);
        public readonly Vector2 LockOriginalSize = new Vector2(400, 400);
        public readonly Vector2 LockOriginalSizeBg = new Vector2(694, 649);
        /// <summary>
        /// The title sits 70 px above centre, and the five description lines step down 40 px apart,
        /// from 20 to 180.
        /// </summary>
        public readonly Offset TitleOriginalOffset = new Offset(0, -70, 0, 0);
        public readonly Vector2 TitleOriginalSize = new Vector2(0.88f, 0.88f);
        public readonly Offset DescriptionOriginalOffset1 = new Offset(0, 20, 0, 0);
        public readonly Offset DescriptionOriginalOffset2 = new Offset(0, 60, 0, 0);
        public readonly Offset DescriptionOriginalOffset3 = new Offset(0, 100, 0, 0);
        public readonly Offset DescriptionOriginalOffset4 = new Offset(0, 140, 0, 0);
        public readonly Offset DescriptionOriginalOffset5 = new Offset(0, 180, 0, 0);
        public readonly Vector2 DescriptionOriginalSize = new Vector2(0.9f, 0.9f);
        public readonly Vector2 StarOriginalSize = new Vector2(32, 32);

        /// <summary>
        /// Animation clock in seconds. Starting at -0.4 gives a 0.5 s pause before the first size
        /// change at 0.1 s; Update resets it to this value when the pulse ends or the tile is
        /// neither focused nor locked out.
        /// </summary>
        private float _time = -0.4f;

        public static bool AllowResize = true;

        public FakeChapterButton(ContentManager content)
        {
            EnableDragComplete = false;
            _stars = new List<UIImage>();
            LicenseManager.Instance.IsTrial();
            // The tap area covers the 550×550 baseline tile starting at the control's origin.
            InputRectangle = new Rectangle(0, 0, (int)OriginalSize.X, (int)OriginalSize.Y);

            // Lines not filled by the chosen branch stay empty; the title is assigned on every
            // branch.
            string title;
            string line1 = "";
            string line2 = "";
            string line3 = "";
            string line4 = "";
            string line5 = "";

            if (SettingsManager.GameCompleted)
            {
                // Full completion means three aliens per level, e.g. 20 levels need 60 collected
                // aliens for the full ending message.
                if (ProgressManager.Instance.CollectedAliens == ProgressManager.Instance.CountAllLevel * 3)
                {
                    title = LocalizationManager.Instance["EndGameTitle"];
                    line1 = LocalizationManager.Instance["EndGameMessageFull1"];
                    line2 = LocalizationManager.Instance["EndGameMessageFull2"];
                    line3 = LocalizationManager.Instance["EndGameMessageFull3"];
                    line4 = LocalizationManager.Instance["EndGameMessageFull4"];
                    line5 = LocalizationManager.Instance["EndGameMessageFull5"];
                }
                else
                {
                    title = LocalizationManager.Instance["EndGameTitle"];
                    line1 = LocalizationManager.Instance["EndGameMessage1"];
                    line2 = LocalizationManager.Instance["EndGameMessage2"];
                    // Prefixes the remaining-alien count, so with 20 levels and 52 collected
                    // aliens this line starts with "8 ".
                    line3 = string.Format("{0} {1}",
                        ProgressManager.Instance.CountAllLevel * 3 - ProgressManager.Instance.CollectedAliens,
                        LocalizationManager.Instance["EndGameMessage3"]);
                    line4 = LocalizationManager.Instance["EndGameMessage4"];
                }
            }
            else
            {
                // Before game completion only the title and the first two lines are filled.
                title = LocalizationManager.Instance["NewLevelsTitle"];
                line1 = LocalizationManager.Instance["NewLevelsDescription1"];
                line2 = LocalizationManager.Instance["NewLevelsDescription2"];
            }

            _backing = new UIImage(content.Load<Texture2D>("Levels/ChapterButton/ChapterBacking" + SpaceKitty.ResourceSuff))
            {
                Size = OriginalSize
            };
            _edge = new UIImage(content.Load<Texture2D>("Levels/ChapterButton/ChapterEdge" + SpaceKitty.ResourceSuff))
            {
                Size = EdgeOriginalSize
            };
            _lockBg = new UIImage(content.Load<Texture2D>("Sprites/ChapterObjects/lock_result_bg"))
            {
                Size = LockOriginalSizeBg,
                Align = Alignment.Center
            };
            _preview = new UIImage(content.Load<Texture2D>("Levels/ChapterPreview/fake_ch"))
            {
                Size = OriginalSize
            };

            _newLevelsTitle = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, title)
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = TitleOriginalOffset,
                Scale = TitleOriginalSize
            };
            // A null localization result becomes empty text for the description lines; the title
            // has no such fallback.
            _newLevelsDescription1 = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, line1 ?? "")
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = DescriptionOriginalOffset1,
                Scale = DescriptionOriginalSize
            };
            _newLevelsDescription2 = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, line2 ?? "")
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = DescriptionOriginalOffset2,
                Scale = DescriptionOriginalSize
            };
            _newLevelsDescription3 = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, line3 ?? "")
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = DescriptionOriginalOffset3,
                Scale = DescriptionOriginalSize
            };
            _newLevelsDescription4 = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, line4 ?? "")
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = DescriptionOriginalOffset4,
                Scale = DescriptionOriginalSize
            };
            _newLevelsDescription5 = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, line5 ?? "")
            {
                Align = Alignment.Center,
                Foreground = new Color(255, 255, 255),
                Opacity = 1f,
                Margin = DescriptionOriginalOffset5,
                Scale = DescriptionOriginalSize
            };

            Childrens.Add(_backing);
            Childrens.Add(_preview);
            Childrens.Add(_lockBg);
            Childrens.Add(_edge);
            Childrens.Add(_newLevelsTitle);
            Childrens.Add(_newLevelsDescription1);
            Childrens.Add(_newLevelsDescription2);
            Childrens.Add(_newLevelsDescription3);
            Childrens.Add(_newLevelsDescription4);
            Childrens.Add(_newLevelsDescription5);

            if (_needSpriteStar)
            {
                // Five stars at x = -100, -50, 0, 50 and 100, each 100 px below centre; the Size
                // setter rebuilds the same x positions from each star's list index.
                for (int x = -100; x <= 100; x += 50)
                {
                    var star = new UIImage(content.Load<Texture2D>("Sprites/RateStar"))
                    {
                        Align = Alignment.Center,
                        Size = StarOriginalSize,
                        Margin = new Offset(x, 100, 0, 0)
                    };
                    _stars.Add(star);
                    Childrens.Add(star);
                }
            }

            // Assigned only after every child exists, because the Size setter writes to all of
            // them and would dereference null fields if run earlier.
            Size = OriginalSize;
            Enabled = true;
            // Removes ClickSound from the tap handlers so an unfocused tile stays silent;
            // IsFocused adds it back together with StartReview.
            OnClickOrTap -= ClickSound;
        }

        public void Unlock()
        {
        }

        public void TestUnlock()
        {
        }

        /// <summary>
        /// Rescales all children for the new size. delta is the change from 550×550 and scale is
        /// the ratio: at 515×585, delta = (-35, 35) and scale ≈ (0.936, 1.064), so the lock
        /// background becomes about 650×690 and is shifted by (17.5, -17.5) to stay centred.
        /// </summary>
        public override Vector2 Size
        {
            get { return base.Size; }
            set
            {
                // base.Size is set first so that the delta and scale lines below read the new
                // value through the getter.
                base.Size = value;
                _edge.Size = new Vector2(value.X, value.Y - 6);
                _preview.Size = value;
                _backing.Size = value;

                Vector2 delta = Size - OriginalSize;
                Vector2 scale = Size / OriginalSize;

                _lockBg.Size = LockOriginalSizeBg * scale;
                _lockBg.Margin = new Offset(-(delta.X / 2), -(delta.Y / 2), 0, 0);
                // Preview, backing and edge are offset by half the growth on each axis, added to
                // this control's own margin, so a tile that grows 35 px taller moves up 17.5 px
                // and keeps its centre.
                _preview.Margin = new Offset(Margin.Left - delta.X / 2, Margin.Top - delta.Y / 2, Margin.Right, Margin.Bottom);
                _backing.Margin = new Offset(Margin.Left - delta.X / 2, Margin.Top - delta.Y / 2, Margin.Right, Margin.Bottom);

                _newLevelsTitle.Scale = new Vector2(TitleOriginalSize.X * scale.X, TitleOriginalSize.Y * scale.Y);
                _newLevelsTitle.Margin = new Offset(TitleOriginalOffset.Left, TitleOriginalOffset.Top - delta.Y / 1.3f, TitleOriginalOffset.Right - delta.Y / 2, TitleOriginalOffset.Bottom);

                _newLevelsDescription1.Scale = new Vector2(DescriptionOriginalSize.X * scale.X, DescriptionOriginalSize.Y * scale.Y);
                _newLevelsDescription1.Margin = new Offset(DescriptionOriginalOffset1.Left, DescriptionOriginalOffset1.Top - delta.Y / 1.5f, DescriptionOriginalOffset1.Right - delta.Y / 2, DescriptionOriginalOffset1.Bottom);
                _newLevelsDescription2.Scale = new Vector2(DescriptionOriginalSize.X * scale.X, DescriptionOriginalSize.Y * scale.Y);
                _newLevelsDescription2.Margin = new Offset(DescriptionOriginalOffset2.Left, DescriptionOriginalOffset2.Top - delta.Y / 1.5f, DescriptionOriginalOffset2.Right - delta.Y / 2, DescriptionOriginalOffset2.Bottom);
                _newLevelsDescription3.Scale = new Vector2(DescriptionOriginalSize.X * scale.X, DescriptionOriginalSize.Y * scale.Y);
                _newLevelsDescription3.Margin = new Offset(DescriptionOriginalOffset3.Left, DescriptionOriginalOffset3.Top - delta.Y / 1.5f, DescriptionOriginalOffset3.Right - delta.Y / 2, DescriptionOriginalOffset3.Bottom);
                _newLevelsDescription4.Scale = new Vector2(DescriptionOriginalSize.X * scale.X, DescriptionOriginalSize.Y * scale.Y);
                _newLevelsDescription4.Margin = new Offset(DescriptionOriginalOffset4.Left, DescriptionOriginalOffset4.Top - delta.Y / 1.5f, DescriptionOriginalOffset4.Right - delta.Y / 2, DescriptionOriginalOffset4.Bottom);
                _newLevelsDescription5.Scale = new Vector2(DescriptionOriginalSize.X * scale.X, DescriptionOriginalSize.Y * scale.Y);
                _newLevelsDescription5.Margin = new Offset(DescriptionOriginalOffset5.Left, DescriptionOriginalOffset5.Top - delta.Y / 1.5f, DescriptionOriginalOffset5.Right - delta.Y / 2, DescriptionOriginalOffset5.Bottom);

                _edge.Margin = new Offset(Margin.Left - delta.X / 2, Margin.Top - delta.Y / 2, Margin.Right, Margin.Bottom);

                for (int index = 0; index < _stars.Count; index++)
                {
                    UIImage star = _stars[index];
                    star.Size = StarOriginalSize * scale;
                    // Star x positions are rebuilt from the index as -100 + index × 50, matching
                    // the constructor loop, so the list must stay in creation order.
                    star.Margin = new Offset(-100 + index * 50, 100 - delta.Y / 1.5f, -delta.Y / 1.5f, 0);
                }
            }
        }

        /// <summary>
        /// Adds StartReview and ClickSound on focus and removes them on blur. _startChapterOnClick
        /// guards both directions, so assigning the same value again never subscribes twice and
        /// never removes handlers that were not added.
        /// </summary>
        public bool IsFocused
        {
            get { return _isFocused; }
            set
            {
                _isFocused = value;
                if (_isFocused)
                {
                    if (!_startChapterOnClick)
                    {
                        OnClickOrTap += StartReview;
                        OnClickOrTap += ClickSound;
                        _startChapterOnClick = true;
                    }
                }
                else if (_startChapterOnClick)
                {
                    OnClickOrTap -= StartReview;
                    OnClickOrTap -= ClickSound;
                    _startChapterOnClick = false;
                }
            }
        }

        /// <summary>
        /// Opens this app's store page through a market: URI built from the package name. If no
        /// installed activity handles that URI, the exception is swallowed and the tap has no
        /// effect.
        /// </summary>
        private void StartReview()
        {
            try
            {
                Game.Activity.StartActivity(new Intent(Intent.ActionView,
                    global::Android.Net.Uri.Parse("market://details?id=" + Game.Activity.PackageName)));
            }
            catch (ActivityNotFoundException)
            {
            }
        }

        /// <summary>
        /// Set from outside to start one size pulse; Update clears it when the pulse finishes or
        /// when the tile is neither focused nor in LockOutAnimation.
        /// </summary>
        public bool NeedAnimation { get; set; }

        public bool LockOutAnimation { get; set; }

        public bool StarAnimation { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Unless the tile is focused or in LockOutAnimation, any running pulse is abandoned
            // and the clock rewound, so the next pulse starts from its beginning; StarAnimation is
            // cleared here too.
            if (!IsFocused && !LockOutAnimation)
            {
                _time = -0.4f;
                NeedAnimation = false;
                StarAnimation = false;
                return;
            }

            if (NeedAnimation)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += elapsed;
                // Three linear phases between 0.1 and 0.5 s. Size goes from 550×550 to 515×585
                // (0.1 s × 350 = 35), then to 574×526 (0.2 s × 295 = 59), then back to 550×550
                // (0.1 s × 240 = 24). Each frame's Size assignment re-lays out every child.
                if (_time > 0.1f && _time < 0.2f)
                {
                    Size = new Vector2(550 - (_time - 0.1f) * 350, 550 + (_time - 0.1f) * 350);
                }
                if (_time >= 0.2f && _time < 0.4f)
                {
                    Size = new Vector2(515 + (_time - 0.2f) * 295, 585 - (_time - 0.2f) * 295);
                }
                if (_time >= 0.4f && _time < 0.5f)
                {
                    Size = new Vector2(574 - (_time - 0.4f) * 240, 526 + (_time - 0.4f) * 240);
                }
                // At the end of the pulse the clock is rewound and NeedAnimation cleared, so
                // another pulse needs NeedAnimation to be set again.
                if (_time >= 0.5f)
                {
                    _time = -0.4f;
                    NeedAnimation = false;
                }
            }
        }
    }
}
