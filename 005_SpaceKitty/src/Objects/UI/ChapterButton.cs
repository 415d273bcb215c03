/*
 * Builds a chapter tile for the chapter selection screen from stacked layers: a backing, a
 * preview, a dimming overlay, a star with a statistics label, a lock with its background and a
 * cost text, and an edge. The constructor picks which layers are children from the unlock state
 * and the trial license. The Size setter rescales and repositions every layer against the 550x550
 * reference layout. Update plays a timed squeeze while focused, fades the lock out over 1.5
 * seconds to finish an unlock, then fades the star in. FadingStar is a separate sprite whose
 * opacity pulses up and down between fixed bounds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.UI
{
    class ChapterButton : UIButton
    {
        public readonly Vector2 OriginalSize = new Vector2(550, 550);
        /// <summary>
        /// The edge is 6 pixels shorter than the tile, and the Size setter keeps that 6-pixel gap
        /// at every size.
        /// </summary>
        public readonly Vector2 EdgeOriginalSize = new Vector2(550, 544);
        public readonly Vector2 LockOriginalSize = new Vector2(400, 400);
        public readonly Vector2 LockOriginalSizeBg = new Vector2(694, 649);
        public readonly Vector2 StarOriginalSize = new Vector2(60, 60);
        /// <summary>
        /// The Size setter rebuilds these offsets in Left, Top, Right, Bottom order, adding half
        /// the size change to Right and the change divided by 1.4 to Bottom.
        /// </summary>
        public readonly Offset StarOriginalOffset = new Offset(78, -292, 0, 18);
        public readonly Offset StatisticsOriginalOffset = new Offset(0, -287, 37, 18);
        /// <summary>
        /// This is a text scale factor, not a pixel size.
        /// </summary>
        public readonly Vector2 CostOriginalSize = new Vector2(0.6f, 0.6f);
        public readonly Offset CostOriginalOffset = new Offset(0, 50, 25, 0);

        private readonly UIImage _backing;
        private readonly UIImage _preview;
        private readonly UIImage _edge;
        private readonly UIImage _inactive;
        private readonly UIText _cost;
        private readonly UIImage _lock;
        private readonly UIImage _lockBg;
        private readonly UIText _statisticsLabel;
        private readonly UIImage _star;
        /// <summary>
        /// The same index gates trial pricing and dimming, keys the first-unlock setting, and is
        /// stored in SelectChapterScreen.CurrentChapter on click.
        /// </summary>
        private readonly int _numberChapter;

        public readonly Chapter Chapter;
        public bool IsUnlock;
        /// <summary>
        /// While this is set, the lock layers stay visible even though IsUnlock may already be
        /// true, until focus or UnlockWithAnimation starts the fade.
        /// </summary>
        public bool NeedUnlockAnimation;
        public bool StartUnlockAnimation;

        private bool _isFocused;
        /// <summary>
        /// Starting at -0.4 delays the first size change until 0.5 s of focus has passed. Update
        /// resets it to -0.4 on losing focus and sets it to -3 after each cycle, which leaves a 3.1
        /// s pause between squeezes.
        /// </summary>
        private float _time = -0.4f;
        /// <summary>
        /// Within this class it only ever grows, so the lock fade timeline is not restarted.
        /// </summary>
        private float _timeLock;

        public ChapterButton(ContentManager content, Chapter chapter, bool isUnlock, bool needUnlockAnimation, int numberChapter)
        {
            EnableDragComplete = false;

            Chapter = chapter;
            IsUnlock = isUnlock;
            NeedUnlockAnimation = needUnlockAnimation;

            Margin = new Offset(0, 8, 0, 0);

            _numberChapter = numberChapter;

            bool trial = LicenseManager.Instance.IsTrial();

            string cost;
            // In trial mode only chapter 0 shows its cost, and every other chapter gets an empty
            // label.
            if (trial && numberChapter != 0)
            {
                cost = "";
            }
            else
            {
                cost = chapter.Cost.ToString();
            }

            // Pads to three characters so short costs line up: 5 becomes "  5" and 12 becomes "
            // 12". An empty cost stays empty.
            if (cost.Length == 2) cost = " " + cost;

            if (cost.Length == 1) cost = "  " + cost;

            _backing = new UIImage(content.Load<Texture2D>("Levels/ChapterButton/ChapterBacking" + SpaceKitty.ResourceSuff))
            {
                Size = OriginalSize
            };
            _preview = new UIImage(content.Load<Texture2D>(chapter.PreviewPath + SpaceKitty.ResourceSuff))
            {
                Size = OriginalSize
            };
            _inactive = new UIImage(content.Load<Texture2D>("Levels/ChapterButton/ChapterInactive" + SpaceKitty.ResourceSuff))
            {
                Size = OriginalSize,
                Opacity = 0f
            };
            _edge = new UIImage(content.Load<Texture2D>("Levels/ChapterButton/ChapterEdge" + SpaceKitty.ResourceSuff))
            {
                Size = EdgeOriginalSize
            };
            _cost = new UIText(content, "DeskNumberFont", cost)
            {
                Align = Alignment.Center,
                Foreground = new Color(123, 79, 0),
                Opacity = 0.58f,
                Margin = CostOriginalOffset,
                Scale = CostOriginalSize
            };
            _lock = new UIImage(content.Load<Texture2D>("Sprites/ChapterObjects/lock_result_tc" + SpaceKitty.ResourceSuff))
            {
                Size = LockOriginalSize,
                Align = Alignment.Center
            };
            _lockBg = new UIImage(content.Load<Texture2D>("Sprites/ChapterObjects/lock_result_bg" + SpaceKitty.ResourceSuff))
            {
                Size = LockOriginalSizeBg,
                Align = Alignment.Center
            };

            // In trial mode the lock background is replaced by a full lock image at the smaller
            // lock size, and the regular lock is hidden. Its cost child is hidden with it, since
            // _cost sits inside _lock.
            if (trial)
            {
                _lockBg = new UIImage(content.Load<Texture2D>("Sprites/Buttons/lockFull"))
                {
                    Size = LockOriginalSize,
                    Align = Alignment.Center
                };
                _lock.Opacity = 0;
            }

            _star = new UIImage(content.Load<Texture2D>("Sprites/SelectLevel/Star" + SpaceKitty.ResourceSuff))
            {
                Align = Alignment.Center,
                Margin = StarOriginalOffset,
                Size = StarOriginalSize
            };

            _statisticsLabel = new UIText(content, "LevelSelectDeskNumberFont", "")
            {
                Align = Alignment.Center,
                Margin = StatisticsOriginalOffset,
                Foreground = new Color(249, 122, 0),
                Size = new Vector2(50, 150),
            };

            if (_statisticsLabel != null)
            {
                // Shows collected aliens against three per level: 7 collected over 5 levels gives
                // "7/15", which is padded to " 7/15" to match the width of five-character values.
                string value =
                    $"{ProgressManager.Instance.CollectedAliensInChapter(Chapter)}/{Chapter.Levels.Count * 3}";

                if (value.Length == 4) value = " " + value;
                _statisticsLabel.Text = value;
            }

            Childrens.Add(_backing);
            Childrens.Add(_preview);
            Childrens.Add(_inactive);

            // Nesting the cost inside the lock means removing or fading the lock also takes the
            // cost with it.
            _lock.Childrens.Add(_cost);

            if (IsUnlock)
            {
                Childrens.Add(_star);
                Childrens.Add(_statisticsLabel);
            }

            // A chapter that is unlocked but still awaiting its animation gets both the star and
            // stats and the lock layers, and Update later removes the lock layers.
            if (!IsUnlock || NeedUnlockAnimation)
            {
                Childrens.Add(_lockBg);
                Childrens.Add(_lock);
            }

            // In trial mode, chapters after index 1 are dimmed to 0.4, while chapters 0 and 1 stay
            // clear.
            if (trial && numberChapter > 1)
            {
                _inactive.Opacity = 0.4f;
            }

            Childrens.Add(_edge);

            // The input rectangle is fixed at the reference size and the Size setter never changes
            // it, so the squeeze does not move the hit area.
            OnClickOrTap += StartChapter;

            Size = OriginalSize;
            InputRectangle = new Rectangle(0, 0, (int) OriginalSize.X, (int) OriginalSize.Y);
            Enabled = true;
        }

        /// <summary>
        /// Makes an instant, unanimated unlock, and only when the settings still report this
        /// chapter's first unlock. It swaps the lock layers for the star and statistics.
        /// </summary>
        public void Unlock()
        {
            if (IsUnlock) return;
            if (!SettingsManager.Instance.ChapterFirstUnlock(_numberChapter)) return;

            IsUnlock = true;

            _inactive.Opacity = 0f;
            _lock.Childrens.Remove(_cost);
            Childrens.Remove(_lock);
            Childrens.Remove(_lockBg);
            Childrens.Add(_star);
            Childrens.Add(_statisticsLabel);
        }

        /// <summary>
        /// Does the same swap as Unlock without consulting the settings.
        /// </summary>
        public void TestUnlock()
        {
            if (IsUnlock) return;

            IsUnlock = true;

            _inactive.Opacity = 0f;
            _lock.Childrens.Remove(_cost);
            Childrens.Remove(_lock);
            Childrens.Remove(_lockBg);
            Childrens.Add(_star);
            Childrens.Add(_statisticsLabel);
        }

        public override Vector2 Size
        {
            get { return base.Size; }
            set
            {
                base.Size = value;

                _backing.Size = value;
                _preview.Size = value;
                _edge.Size = new Vector2(value.X, value.Y - 6);
                _inactive.Size = value;

                // Size already returns the new value here because base.Size was assigned first.
                // For 515x585, difference is (-35, 35) and scale is about (0.936, 1.064).
                Vector2 difference = Size - OriginalSize;
                Vector2 scale = Size/OriginalSize;

                _lock.Size = LockOriginalSize * scale;
                // Continuing 515x585, the lock becomes about 374x426 with margin (17.5, -17.5),
                // shifting it by half the size change.
                _lock.Margin = new Offset(-difference.X/2, -difference.Y/2, 0, 0);

                _lockBg.Size = LockOriginalSizeBg * scale;
                // The lock background sits 6 pixels lower than the lock, matching the edge's
                // 6-pixel gap.
                _lockBg.Margin = new Offset(
                    -difference.X/2,
                    -difference.Y/2 + 6f,
                    0,
                    0);

                _star.Margin = new Offset(
                    StarOriginalOffset.Left,
                    StarOriginalOffset.Top,
                    (StarOriginalOffset.Right + difference.X/2),
                    (StarOriginalOffset.Bottom + difference.Y/1.4f));

                // The base layers keep the button's own Margin and shift left and up by half the
                // size change in each axis.
                _backing.Margin = new Offset(
                    Margin.Left - difference.X/2,
                    Margin.Top - difference.Y/2,
                    Margin.Right,
                    Margin.Bottom);

                _preview.Margin = new Offset(
                    Margin.Left - difference.X/2,
                    Margin.Top - difference.Y/2,
                    Margin.Right,
                    Margin.Bottom);

                _edge.Margin = new Offset(
                    Margin.Left - difference.X/2,
                    Margin.Top - difference.Y/2,
                    Margin.Right,
                    Margin.Bottom);

                _inactive.Margin = new Offset(
                    Margin.Left - difference.X/2,
                    Margin.Top - difference.Y/2,
                    Margin.Right,
                    Margin.Bottom);


                // The cost text scales per axis, and only its Top and Right offsets scale with it.
                _cost.Scale = new Vector2(CostOriginalSize.X*scale.X, CostOriginalSize.Y*scale.Y);
                _cost.Margin = new Offset(
                    CostOriginalOffset.Left,
                    CostOriginalOffset.Top*scale.Y,
                    CostOriginalOffset.Right*scale.X,
                    CostOriginalOffset.Bottom);

                _statisticsLabel.Margin =
                    new Offset(
                        StatisticsOriginalOffset.Left,
                        StatisticsOriginalOffset.Top,
                        StatisticsOriginalOffset.Right + difference.X / 2,
                        StatisticsOriginalOffset.Bottom + difference.Y / 1.4f);
            }
        }

        public bool IsFocused
        {
            get { return _isFocused; }
            // Focusing a tile that has a pending unlock converts the pending flag into a running
            // animation, so each tile animates at most once per pending flag.
            set
            {
                _isFocused = value;
                if (_isFocused && NeedUnlockAnimation)
                {
                    StartUnlockAnimation = true;
                    NeedUnlockAnimation = false;
                }
            }
        }

        /// <summary>
        /// IsUnlock becomes true at once, so clicks start the chapter while the lock is still
        /// fading. The lock layers are removed only when Update reaches 1.5 s.
        /// </summary>
        public void UnlockWithAnimation()
        {
            StartUnlockAnimation = true;
            NeedUnlockAnimation = false;
            IsUnlock = true;
        }

        /// <summary>
        /// Unlocked chapters open through the screen, and locked ones show the purchase prompt.
        /// Both paths record this chapter as current.
        /// </summary>
        private void StartChapter()
        {
            if (IsUnlock)
            {
                SelectChapterScreen.CurrentInstance.StartSelectChapter(Chapter);
            }
            else
            {
                LicenseManager.Instance.BuyMessage(_numberChapter, false);
            }

            SelectChapterScreen.CurrentChapter = _numberChapter;
        }


        public static bool AllowResize = true;

        public bool NeedSqueezeAnimation { get; set; }
        public bool LockOutAnimation { get; set; }
        public bool StarAnimation { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Idle tiles leave here. The star fade-in below therefore advances only while the tile
            // is focused or unlocking, and an unfocused tile keeps its partial star opacity.
            if (!IsFocused && !StartUnlockAnimation)
            {
                _time = -0.4f;
                NeedSqueezeAnimation = false;
                return;
            }


            // NeedSqueezeAnimation is set from outside. Once _time passes 0.1, width and height
            // move 550x550 to 515x585, then to 574x526 at 0.4, then back to 550x550 at 0.5, so
            // each band meets the next without a jump.
            if (NeedSqueezeAnimation)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

                _time += elapsed;

                // Between -0.4 and 0.1, and between -3 and 0.1 after a cycle, no band matches and
                // the size is left as is.
                if (_time > 0.1f && _time < 0.2f)
                {
                    Size = new Vector2(
                        550 - ((_time - 0.1f )* 350),
                        550 + ((_time - 0.1f) * 350));
                }

                if (_time >= 0.2f && _time < 0.4f)
                {
                    Size = new Vector2(
                        515f + ((_time - 0.2f) * 295f),
                        585f - ((_time - 0.2f) * 295f));
                }

                if (_time >= 0.4f && _time < 0.5f)
                {
                    Size = new Vector2(
                        574f - ((_time - 0.4f) * 240f),
                        526f + ((_time - 0.4f) * 240f));
                }

                if (_time >= 0.5f)
                {
                    _time = -3;
                }
            }
             
            if (StartUnlockAnimation)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

                _timeLock += elapsed;

                // Over 0.05 to 1.5 s the lock grows as 1 + t/3 and the lock, background and cost
                // fade as (1.5 - t)/1.5. At t = 0.75 this gives scale 1.25 and opacity 0.5.
                if (_timeLock >= 0.05f && _timeLock < 1.5f)
                {
                    float scale = 1 + ((_timeLock*0.5f)/1.5f);
                    _lockBg.Opacity = 1f*(1.5f - _timeLock)/1.5f;
                    _lock.Opacity = 1f*(1.5f - _timeLock) / 1.5f;
                    _lock.Size = LockOriginalSize*scale;
                    _cost.Scale = new Vector2(CostOriginalSize.X * scale, CostOriginalSize.Y * scale);
                    _cost.Margin = new Offset(
                        CostOriginalOffset.Left,
                        CostOriginalOffset.Top * scale,
                        CostOriginalOffset.Right * scale,
                        CostOriginalOffset.Bottom);
                    _cost.Opacity = 1f*(1.5f - _timeLock)/1.5f;
                }

                // This step finishes the unlock. It clears the first-unlock setting, swaps the
                // lock layers for the star and statistics at zero opacity, ends the animation, and
                // grants one super skill.
                if (_timeLock >= 1.5f)
                {
                    _cost.Opacity = 0f;
                    _lock.Opacity = 0f;
                    _lockBg.Opacity = 0f;

                    SettingsManager.Instance.SetChapterFirstUnlock(_numberChapter, false);

                    _inactive.Opacity = 0f;
                    _lock.Childrens.Remove(_cost);
                    Childrens.Remove(_lock);
                    Childrens.Remove(_lockBg);
                    Childrens.Add(_star);
                    Childrens.Add(_statisticsLabel);

                    _star.Opacity = 0;
                    _statisticsLabel.Opacity = 0;

                    StartUnlockAnimation = false;

                    ProgressManager.Instance.AddSuperSkill(1);
                }
            }

            // The star fades in at one opacity unit per second. The label is computed from the
            // star's already-raised opacity, so it runs one frame step ahead and is clamped to 1.
            if (_star != null && _star.Opacity < 1 && !StartUnlockAnimation)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _star.Opacity = MathHelper.Clamp(_star.Opacity + elapsed, 0f, 1f);
                _statisticsLabel.Opacity = MathHelper.Clamp(_star.Opacity + elapsed, 0f, 1f);
            }
        }
    }

    class FadingStar : UISpriteControl
    {
        /// <summary>
        /// One generator seeded from the clock serves every FadingStar, giving each star its own
        /// starting opacity and speed.
        /// </summary>
        private static readonly Random Random = new Random((int)DateTime.Now.Ticks);
        private readonly float _speed;
        private bool _incDirection = true;

        public FadingStar(ContentManager content, Offset margin)
        {
            // On non-widescreen cameras the margin and size shrink by a fixed factor, and 1 leaves
            // them unchanged.
            float width = (Camera.IsNotWideScreen) ? 0.74963397f : 1f;

            Texture2D texture = content.Load<Texture2D>("Sprites\\SpaceObjects\\SpaceStar");
            Animations.Add("Idle", new AnimationStrip(texture, texture.Width, texture.Height, "Idle"));
            PlayAnimation("Idle");
            Margin = new Offset(margin.Left * width, margin.Top * width, margin.Right * width, margin.Bottom * width);
            // Holds the scaled margin apart from Margin, so it stays available if Margin is later
            // changed.
            OriginalMargin = new Offset(margin.Left * width, margin.Top * width, margin.Right * width, margin.Bottom * width);
            Align = Alignment.Center;
            Size = new Vector2(texture.Width * width, texture.Height * width);

            // The starting opacity is drawn from 0.1 to 0.9, and the speed from 0.1 to 0.2 opacity
            // units per second.
            Opacity = (float)(Random.NextDouble() * 0.8 + 0.1);
            _speed = (float)(Random.NextDouble() * 0.1 + 0.1);

            Enabled = true;
        }

        public Offset OriginalMargin { get; private set; }

        public override void Update(GameTime gameTime)
        {
            var time = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (_incDirection)
            {
                Opacity += _speed * time;
            }
            else
            {
                Opacity -= _speed * time;
            }

            // The direction flips once opacity reaches either bound, so a frame can overshoot
            // slightly past 0.9 or 0.1 before the next frame moves it back.
            if (Opacity >= 0.9f || Opacity <= 0.1)
            {
                _incDirection = !_incDirection;
            }

            base.Update(gameTime);
        }
    }
}
