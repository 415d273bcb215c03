/*
 * A selectable level tile on a five-wide grid. Its position comes from its zero-based number and
 * from static spacing values derived from the viewport, and its look and tap action depend on
 * whether it is unlocked. Unlocked tiles stack a base image, an optional progress overlay and the
 * number label. A tap either starts the level or, when a video name is given, switches to a level
 * screen and plays that video first. Locked tiles show a dimmer image and offer a purchase. Hover
 * handlers enlarge unlocked tiles by 1.2 and snap them back, rebuilding the stretching effects
 * that Update advances only while NeedSqueezeAnimation is set.
 */
using System;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.UI.Effects;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Objects.UI
{
    public class LevelButton : TileButton
    {
        private readonly UIText _levelNumLabel;
        private readonly int _number;
        public readonly Level Level;
        /// <summary>
        /// Progress value used to pick the overlay texture; 0 means no overlay is created.
        /// </summary>
        private readonly int _progress;
        public bool IsUnlock;
        public Vector2 LabelOriginalSize;
        public Offset LabelOriginalMargin;
        private readonly UIImage _activeImage;
        private readonly UIImage _idleImage;
        private readonly UIImage _inactiveImage;
        public int Progress { get { return _progress; } }
        public static readonly Vector2 OriginalSize = new Vector2(110, 132);
        /// <summary>
        /// The locked image is 12 px wider than the tile, and the -6 left margin given to it below
        /// spreads that extra width evenly across both sides.
        /// </summary>
        public static readonly Vector2 InactiveSize = new Vector2(122, 134);
        public const int RowSize = 5;
        /// <summary>
        /// Static spacing shared by all tiles and read at construction, so changing these only
        /// affects tiles built afterwards.
        /// </summary>
        public static int TopOffest = 120;
        public static int VerticalOffset = 20;
        private DeltaStretchingEffect _activeEffect;
        private DeltaStretchingEffect _idleEffect;
        /// <summary>
        /// Side margin measured in multiples of one horizontal gap; HorizontalOffset and LeftOffset
        /// both depend on it.
        /// </summary>
        public static float OffsetCoefficient = 1.0f;

        public LevelButton(ContentManager content, int number, Level level, int progress, bool isUnlock, String playVideo = null)
        {
            _number = number;
            Level = level;
            _progress = progress;
            IsUnlock = isUnlock;
            Size = OriginalSize;
            // number / RowSize is the vertical slot and number % RowSize the horizontal one. For
            // number 7 that gives slot 1 down and slot 2 across, so the top margin is 120 + 108 +
            // 20 = 248 and the left margin is LeftOffset + 2*110 + 2*HorizontalOffset.
            var column = number / RowSize;
            var row = number % RowSize;
            Margin = new Offset(LeftOffset + row * Size.X + row * HorizontalOffset, TopOffest + column * 108 + column * VerticalOffset);
            // Base image for unlocked tiles, drawn under the optional progress overlay.
            _activeImage = new UIImage(content.Load<Texture2D>(@"Sprites\Buttons\LevelButton\Idle0"))
            {
                Size = OriginalSize,
            };
            _inactiveImage = new UIImage(content.Load<Texture2D>(@"Sprites\Buttons\LevelButton\Inactive"))
            {
                Size = InactiveSize,
                Margin = new Offset(-6, 0, 0, 0),
            };

            // The overlay texture name is built from the progress value, e.g. progress 2 loads
            // Idle2. Because of this, every later use of _idleImage and _idleEffect checks for
            // null.
            if (progress != 0)
            {
                _idleImage = new UIImage(content.Load<Texture2D>(@"Sprites\Buttons\LevelButton\Idle" + progress))
                {
                    Size = OriginalSize,
                };
            }


            _levelNumLabel = new UIText(content, "LevelNumberFont", (_number + 1).ToString(CultureInfo.InvariantCulture))
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Margin = new Offset(0, 22,0,0),

            };
            // The twentieth tile, whose label reads 20, gets its label nudged 2 px to the right.
            if (number == 19)
            {
                _levelNumLabel.Margin = new Offset(2, 22, 0, 0);
            }
            // Input area matches the unscaled tile, starting at its own origin.
            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
            Enabled = true;
            // The child order sets draw order: base image, then overlay, then label on top.
            if (isUnlock)
            {
                _levelNumLabel.Foreground = Color.White;
                Childrens.Add(_activeImage);
                if (_idleImage != null)
                    Childrens.Add(_idleImage);
                Childrens.Add(_levelNumLabel);

                if (playVideo != null)
                {
                    // The target screen is built once, when the tile is created, and the same
                    // instance is reused on every tap.
                    var screen = new LevelScreen(Level);

                    // Each tile keeps its own VideoManager and installs it as the shared one on
                    // ScreenManager when tapped.
                    var videoManager = new VideoManager();
                    videoManager.OnEnded+= (sender, e) =>
                    { 
                        screen.PlayBackground();
                    };
                    // VideoManager must be installed before PlayStartVideo, because the video is
                    // played through ScreenManager.VideoManager. The OnEnded handler then starts
                    // the screen's background when the video finishes.
                    OnClickOrTap += () =>
                    {
                        ScreenManager.VideoManager = videoManager;
                        ScreenManager.CurrentInstance.TryChangeTopScreen(screen);
                        ScreenManager.VideoManager.PlayStartVideo(playVideo);
                    };
                }
                else
                {
                    OnClickOrTap += () => SelectLevelScreen.CurrentInstance.StartSelectLevel(Level);
                }
            }
            else
            {
                // Locked tiles get a dark blue label, no overlay, and a tap that opens the
                // purchase prompt instead of starting the level.
                _levelNumLabel.Foreground = Color.FromNonPremultiplied(13, 66, 111, 255);
                Childrens.Add(_inactiveImage);
                Childrens.Add(_levelNumLabel);
                OnClickOrTap += BuyLevel;
            }
            OnOutMouseOrTapping += OnOutMouseOrTappingButtons;
            OnOverMouseOrTapping += OnOverMouseOrTappingButtons;
            // Effects start at the unscaled size. The hover handlers replace them with effects
            // built for the current size.
            if (_idleImage != null)
            _idleEffect = new DeltaStretchingEffect(_idleImage, OriginalSize);
            _activeEffect = new DeltaStretchingEffect(_activeImage, OriginalSize);
        }

        /// <summary>
        /// Locked tiles skip the base hover-out and hover-over behaviour entirely.
        /// </summary>
        public override void OnOut()
        {
            if (!IsUnlock)
                return;
            base.OnOut();
        }

        public override void OnOver()
        {
            if (!IsUnlock)
                return;
            base.OnOver();
        }

        /// <summary>
        /// Scales the current image sizes by 1.2 and rebuilds both effects around the enlarged
        /// sizes. The old effects are stopped first so they no longer change the images. The label
        /// is scaled to match.
        /// </summary>
        private void OnOverMouseOrTappingButtons()
        {
            if (IsUnlock)
            {
                if (_activeEffect != null)
                    _activeEffect.StopAnimation();
                if (_idleEffect != null)
                    _idleEffect.StopAnimation();
                if (_idleImage != null)
                    _idleImage.Size = _idleImage.Size * 1.2f;
                _activeImage.Size = _activeImage.Size*1.2f;
                if (_idleImage != null)
                    _idleEffect = new DeltaStretchingEffect(_idleImage, _idleImage.Size);
                _activeEffect = new DeltaStretchingEffect(_activeImage, _activeImage.Size);
                _levelNumLabel.Scale = new Vector2(1.2f);
            }
        }

        /// <summary>
        /// On release, sizes and the label scale snap back to their originals rather than dividing,
        /// so repeated presses cannot drift.
        /// </summary>
        private void OnOutMouseOrTappingButtons()
        {
            if (IsUnlock)
            {
                if (_idleImage != null)
                {
                    _idleImage.Size = OriginalSize;
                    _idleImage.Margin = new Offset();
                }
                _activeImage.Size = OriginalSize;
                _activeImage.Margin = new Offset();
                if (_idleImage != null)
                    _idleEffect = new DeltaStretchingEffect(_idleImage, OriginalSize);
                _activeEffect = new DeltaStretchingEffect(_activeImage, OriginalSize);
                _levelNumLabel.Scale = Vector2.One;
            }
        }

        /// <summary>
        /// Asks the license manager to show its purchase message for the chapter that contains this
        /// level.
        /// </summary>
        private void BuyLevel()
        {
            LicenseManager.Instance.BuyMessage(LevelManager.GetChapterNumber(Level), true);
        }

        /// <summary>
        /// Gap between tiles. The free width is the unscaled viewport width minus five tile widths,
        /// shared among four inner gaps plus two side margins of OffsetCoefficient gaps each.
        /// Example: width 1280 at scale 1 leaves 730, and with coefficient 1 that gives 730 / 6 ≈
        /// 121.7.
        /// </summary>
        private static float HorizontalOffset
        {
            get
            {
                var w = Camera.ViewPort.Width / Camera.ResolutionScale - OriginalSize.X * RowSize;
                return w / (4 + 2 * OffsetCoefficient);
            }
        }

        /// <summary>
        /// Truncated to int, so the 121.7 gap from the example gives a left offset of 121.
        /// </summary>
        public static int LeftOffset
        {
            get { return (int)(OffsetCoefficient * HorizontalOffset); }
        }

        public static int RightOffset
        {
            get { return LeftOffset; }
        }

        /// <summary>
        /// The early return stops a second call from adding the start-level handler twice. BuyLevel
        /// is removed so that a tap no longer opens the purchase prompt.
        /// </summary>
        public void Unlock()
        {
            if (IsUnlock) 
                return;
            IsUnlock = true;
            _levelNumLabel.Foreground = Color.White;
            OnClickOrTap -= BuyLevel;
            OnClickOrTap += () => SelectLevelScreen.CurrentInstance.StartSelectLevel(Level);
        }

        public bool NeedSqueezeAnimation { get; set; }

        /// <summary>
        /// The stretching effects advance only while the flag is set. The idle effect is skipped
        /// when no overlay exists.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (NeedSqueezeAnimation)
            {
                _activeEffect.Update(gameTime);
                if (_idleImage!=null)
                _idleEffect.Update(gameTime);
            }
        }
    }
}
