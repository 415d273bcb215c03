/*
 * Builds the top-right HUD bar with the heart count, a heart restore countdown, the coin count and
 * a small package button, created together with superskill widgets. Tapping the bar or the package
 * opens the general store. Labels are refreshed through ProgressManager change events and also by
 * comparing strings in Update. OnOver enlarges the bar and its children and shifts their margins,
 * saving the label margins it had. OnOut divides the sizes back and restores those saved margins,
 * so it only acts after an OnOver. Update also wobbles the package button in bursts of three with
 * a pause between bursts.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using UIImage = SpaceKitty.Engine.UI.UIImage;

namespace SpaceKitty.Objects.UI
{
    /// <summary>
    /// Кнопка переход в магазин на экране в игре
    /// </summary>
    internal class HudButton : SimpleButton
    {
        private readonly UIText _heartCount;
        private readonly UIText _coinsCount;
        private readonly HudHeartCountdown _heart;
        private readonly UIImage _coin;
        private readonly SimpleButton _package;
        private readonly UIImage _superskill;
        private readonly UIText _superskillCount;

        /// <summary>
        /// Margins OnOut puts back; the label margins are re-saved on each OnOver because
        /// ConvertMargin makes them depend on the current text length.
        /// </summary>
        private readonly Offset _originalMargin;
        private Offset _originalHeartCountMargin;
        private readonly Offset _originalHeartMargin;
        private Offset _originalCoinsCountMargin;
        private readonly Offset _originalCoinsMargin;
        private readonly Offset _originalSuperskillMargin;
        private Offset _originalSuperskillCountMargin;

        public HudButton(
            ContentManager content)
            : base(
                content.Load<Texture2D>("Sprites/PackageObjects/EmptyHUD"),
            () => ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen()))
        {
            Opacity = 1f;
            Align = Alignment.Right | Alignment.Top;
            // Outside the start screen the bar gets a right margin of -123; on the start screen it
            // keeps the default margin.
            if (!(ScreenManager.CurrentInstance.LoadingScreen is StartScreen))
            {
                Margin = new Offset(0, 0, -123, 0);
            }
            ScaleFactor = 1.2f;
            Size = new Vector2(545, 80);


            _heartCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1),
                Scale = new Vector2(0.8f, 0.8f),
                Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? MathHelper.PiOver2 : 0
            };

            _heart = new HudHeartCountdown(content)
            {
                Align = Alignment.Center,
                Enabled = true
            };

            _superskill = new UIImage(content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
            {
                Align = Alignment.Center,
                Size = new Vector2(64, 64),
                Margin = new Offset(-116, -5, 0, 0)
            };

            _superskillCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 1),
                Scale = new Vector2(0.8f, 0.8f),
                Angel = ProgressManager.Instance.SuperSkillCount == Int32.MaxValue ? MathHelper.PiOver2 : 0
            };

            _coinsCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 2),
                Scale = new Vector2(0.8f, 0.8f)
            };

            _coin = new UIImage(content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(48, 48),
                Margin = new Offset(115, -5, 0, 0)
            };

            // A second entry point to the same GeneralStoreScreen that the bar itself opens,
            // placed 230 to the right of center.
            _package = new SimpleButton(
              content.Load<Texture2D>("Sprites/BuyDialog/BuyItem"),
              () => ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen()))
            {
                Size = new Vector2(100, 100),
                Align = Alignment.Center,
                Margin = new Offset(230, 0, 0, 0),
                ScaleFactor = 1
            };

            // Taken after the StartScreen check, so it records whichever margin that check
            // produced; OnOut returns the bar to it.
            _originalMargin = Margin;
            _originalHeartMargin = new Offset(-115, -7, 0, 0);
            _originalCoinsMargin = new Offset(115, -5, 0, 0);
            _originalSuperskillMargin = new Offset(-116, -5, 0, 0);

            Childrens.Add(_coinsCount);
            Childrens.Add(_coin);
            Childrens.Add(_package);
            Childrens.Add(_heartCount);
            Childrens.Add(_heart);

            // All three counters share one handler that rewrites every label, so a change to any
            // one of them refreshes all three.
            ProgressManager.Instance.ChangeHeartCount += ChangeCount;
            ProgressManager.Instance.ChangeCoinsCount += ChangeCount;
            ProgressManager.Instance.ChangeSuperSkillCount += ChangeCount;
            // Any existing interval timer named "HudUpdate" is removed; this constructor registers
            // no new one.
            if (Timer.Instance.IntervalTimerExists("HudUpdate"))
            {
                Timer.Instance.RemoveIntervalTimer("HudUpdate");
            }

            ShakeAnimation = true;
        }

        /// <summary>
        /// Rewrites text, margin, alignment, rotation and size of each label from ProgressManager.
        /// The margin has to be recomputed with the text because ConvertMargin picks it by string
        /// length. Update calls this with null arguments, so the body must not read sender or
        /// eventArgs.
        /// </summary>
        private void ChangeCount(object sender, EventArgs eventArgs)
        {
            _heartCount.Text = ProgressManager.Instance.HeartCountString;
            _heartCount.Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1);
            _heartCount.Align = Alignment.Center;
            _heartCount.Angel = ProgressManager.Instance.HeartCount == Int32.MaxValue ? MathHelper.PiOver2 : 0;
            _heartCount.Size = new Vector2(50, 150);

            _coinsCount.Text = ProgressManager.Instance.CoinsCountString;
            _coinsCount.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 2);
            _coinsCount.Align = Alignment.Center;
            _coinsCount.Size = new Vector2(50, 150);

            _superskillCount.Text = ProgressManager.Instance.SuperSkillCountString;
            _superskillCount.Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 1);
            _superskillCount.Align = Alignment.Center;
            _superskillCount.Angel = ProgressManager.Instance.SuperSkillCount == Int32.MaxValue ? MathHelper.PiOver2 : 0;
            _superskillCount.Size = new Vector2(50, 150);         
        }

        public bool ShakeAnimation { get; set; }

        /// <summary>
        /// Clock for the package wobble; starting at -2.5 delays the first wobble by about 2.5
        /// seconds of game time. _count is the number of wobbles finished in the current burst.
        /// </summary>
        private float _time = -2.5f;
        private int _count;

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Besides the events, labels are rebuilt whenever the shown heart or coin text no
            // longer matches ProgressManager; the superskill string is not compared here.
            if (_heartCount.Text != ProgressManager.Instance.HeartCountString ||
                _coinsCount.Text != ProgressManager.Instance.CoinsCountString)
            {
                ChangeCount(this, null);
            }

            if (ShakeAnimation)
            {
                float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

                _time += dt;
                // Each half second is one wobble in four linear quarters: at 0.1 the angle is 0.4,
                // at 0.2 it is (0.25 - 0.2) * 4 = 0.2, at 0.3 it is -0.2, and at 0.45 it is -0.2.
                // The angle peaks near +0.5 and -0.5 and ends near 0. Outside 0.01 to 0.5 the
                // angle is not touched, so it keeps its last value during the pause.
                if (_time > 0.01f && _time < 0.125f)
                {
                    _package.Angle = _time * 4;
                }
                if (_time >= 0.125f && _time < 0.25f)
                {
                    _package.Angle = (0.25f - _time) * 4;
                }
                if (_time >= 0.25f && _time < 0.375f)
                {
                    _package.Angle = -(_time - 0.25f) * 4;
                }
                if (_time >= 0.375f && _time < 0.5f)
                {
                    _package.Angle = -(0.5f - _time) * 4;
                }

                // The first two wobbles restart the clock at 0 right away; the third resets it to
                // -2.5 and clears _count, giving three wobbles and then a 2.5 second pause.
                if (_time >= 0.5f)
                {
                    _count++;
                    if (_count < 3)
                    {
                        _time = 0;
                    }
                    else
                    {
                        _time = -2.5f;
                        _count = 0;
                    }
                }
            }
        }

        /// <summary>
        /// numButton 1 is used for the heart and superskill labels, 2 for coins, and anything else
        /// gives a zero offset. Longer strings move further left: hearts "5" gives -166, "12" gives
        /// -194 and "123" gives -222, about 28 per character. Coins step by about 33 per character.
        /// Lengths outside each table fall back to Left 0 with Top 25.
        /// </summary>
        private Offset ConvertMargin(string str, int numButton)
        {
            switch (numButton)
            {
                //Сердца
                case 1:
                    // This matches the quarter-turned label that callers set for Int32.MaxValue,
                    // using Top -2 instead of 25.
                    if (ProgressManager.Instance.HeartCount == Int32.MaxValue)
                        return new Offset(-200, -2, 0, 0);

                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(-166, 25, 0, 0);
                        case 2:
                            return new Offset(-194, 25, 0, 0);
                        case 3:
                            return new Offset(-222, 25, 0, 0);
                        default:
                            return new Offset(0, 25, 0, 0);
                    }
                //Монетки
                case 2:
                    switch (str.Length)
                    {
                        case 1:
                            return new Offset(64, 25, 0, 0);
                        case 2:
                            return new Offset(31, 25, 0, 0);
                        case 3:
                            return new Offset(1, 25, 0, 0);
                        case 4:
                            return new Offset(-34, 25, 0, 0);
                        default:
                            return new Offset(0, 25, 0, 0);
                    }
                //кнопка покупки
                default:
                    return new Offset(0, 0, 0, 0);
            }
        }

        public override void OnOver()
        {
            // The flag stops hover from enlarging the bar again on every call while the pointer
            // stays over it; BlockTap suppresses hover entirely.
            if (_onOver || BlockTap)
                return;

            _onOver = true;

            // For the base 545x80 the bar becomes 654x96, so upScale is 109x16 and the margin
            // moves 8 up and 54.5 on the right, half of each growth.
            Size = Size * 1.2f;
            // The input area is made one percent larger than the enlarged bar.
            InputRectangle = new Rectangle(0, 0, (int)(Size.X * 1.01), (int)(Size.Y * 1.01));
            Vector2 upScale = Size - new Vector2(545, 80);
            Margin = new Offset(Margin.Left, Margin.Top - upScale.Y / 2, Margin.Right - upScale.X / 2, Margin.Bottom);

            //Сердца
            var topShift = 14;
            int leftShift;
            // The heart label moves left by its text length: 34 for one character, 40 for two, 0
            // otherwise. The Int32.MaxValue case below replaces both shifts.
            switch (_heartCount.Text.Length)
            {
                case 1:
                    leftShift = 34;
                    break;
                case 2:
                    leftShift = 40;
                    break;

                default:
                    leftShift = 0;
                    break;
            }
            if (ProgressManager.Instance.HeartCount == Int32.MaxValue)
            {
                topShift = 8;
                leftShift = 38;
            }
            _heartCount.Scale *= 1.2f;
            // Saved just before the shift, so OnOut restores exactly the ConvertMargin value that
            // was in place when the hover began.
            _originalHeartCountMargin = _heartCount.Margin;
            _heartCount.Margin = new Offset(_heartCount.Margin.Left - leftShift, _heartCount.Margin.Top + topShift, _heartCount.Margin.Right, _heartCount.Margin.Bottom);


            // For the 64x64 heart the growth is 12.8 each way, so its left margin drops by 6.4 +
            // 16 and its top rises by 6.4.
            Vector2 uSize = _heart.Size * 1.2f - _heart.Size;
            _heart.Size *= 1.2f;
            _heart.Margin = new Offset(_heart.Margin.Left - uSize.X / 2 - 16, _heart.Margin.Top + uSize.Y / 2, _heart.Margin.Right, _heart.Margin.Bottom);
            // This also enlarges the colored fill inside the heart; HudHeartCountdown keeps
            // reapplying that scale each frame until CountOnOut.
            _heart.CountOnOver();

            //Суперсила
            topShift = 14;
            // Same shifts as the heart label, plus 46 for three characters.
            switch (_superskillCount.Text.Length)
            {
                case 1:
                    leftShift = 34;
                    break;
                case 2:
                    leftShift = 40;
                    break;
                case 3:
                    leftShift = 46;
                    break;

                default:
                    leftShift = 0;
                    break;
            }
            if (ProgressManager.Instance.SuperSkillCount == Int32.MaxValue)
            {
                topShift = 8;
                leftShift = 38;
            }

            _superskillCount.Scale *= 1.2f;
            _originalSuperskillCountMargin = _superskillCount.Margin;
            _superskillCount.Margin = new Offset(_superskillCount.Margin.Left - leftShift, _superskillCount.Margin.Top + topShift, _superskillCount.Margin.Right, _superskillCount.Margin.Bottom);
            // The superskill icon grows by 1.1 rather than 1.2, and OnOut divides it by the same
            // 1.1.
            uSize = _superskill.Size * 1.1f - _superskill.Size;
            _superskill.Size *= 1.1f;
            _superskill.Margin = new Offset(_heart.Margin.Left - uSize.X / 2,
                _heart.Margin.Top + uSize.Y / 2, _heart.Margin.Right, _heart.Margin.Bottom);

            //Монетки
            switch (_coinsCount.Text.Length)
            {
                case 1:
                    leftShift = 18;
                    break;
                case 2:
                    leftShift = 24;
                    break;
                case 3:
                    leftShift = 30;
                    break;
                case 4:
                    leftShift = 36;
                    break;
                default:
                    leftShift = 0;
                    break;
            }
            _coinsCount.Scale *= 1.2f;
            _originalCoinsCountMargin = _coinsCount.Margin;
            _coinsCount.Margin = new Offset(_coinsCount.Margin.Left - leftShift, _coinsCount.Margin.Top + 14, _coinsCount.Margin.Right, _coinsCount.Margin.Bottom);

            uSize = _heart.Size * 1.2f - _heart.Size;
            _coin.Size *= 1.2f;
            _coin.Margin = new Offset(_coin.Margin.Left - uSize.X / 2, _coin.Margin.Top + uSize.Y / 2, _coin.Margin.Right, _coin.Margin.Bottom);

            //Кнопка плюса
            _package.Size *= 1.1f;
            // The package button grows by 1.1 and shifts 10 left and 4 down; OnOut resets it to a
            // fixed 100x100 instead of dividing.
            _package.Margin = new Offset(_package.Margin.Left - 10, _package.Margin.Top + 4, _package.Margin.Right, _package.Margin.Bottom);
        }

        public override void OnOut()
        {
            // Does nothing unless OnOver has run, so sizes are never divided without first having
            // been multiplied.
            if (!_onOver)
                return;

            _onOver = false;
            Size = Size / 1.2f;

            _heartCount.Scale /= 1.2f;
            _heart.Size /= 1.2f;
            _coinsCount.Scale /= 1.2f;
            _coin.Size /= 1.2f;
            _superskill.Size /= 1.1f;
            _superskillCount.Scale /= 1.2f;
            _package.Size = new Vector2(100, 100);

            if (ExtraSourceSize != Vector2.Zero)
            {
                // A nonzero ExtraSourceSize replaces the divided size, so the bar comes back at
                // that size rather than at Size / 1.2.
                Size = ExtraSourceSize;
            }

            Margin = _originalMargin;
            _heartCount.Margin = _originalHeartCountMargin;
            _heart.Margin = new Offset(0, -8, 115, 0);
            _coinsCount.Margin = _originalCoinsCountMargin;
            _coin.Margin = new Offset(115, -5, 0, 0);
            _package.Margin = new Offset(230, 0, 0, 0);
            _superskillCount.Margin = _originalSuperskillCountMargin;
            _superskill.Margin = _originalSuperskillMargin;
            _heart.CountOnOut();
            // Rebuilt last, from the final Size, so the input area matches the restored bar.
            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
        }

    }

    /// <summary>
    /// A 64-pixel form of the heart countdown placed inside HudButton. It has no tap handler, and
    /// its OnOver and OnOut do nothing. Its hover scaling therefore happens only when HudButton
    /// calls CountOnOver and CountOnOut.
    /// </summary>
    public class HudHeartCountdown : TileButton
    {
        private readonly UIText _countdownLifeText;
        private readonly UIImage _countdownProgres;
        private bool _onOver;

        public HudHeartCountdown(
            ContentManager content)
        {
            Size = new Vector2(64, 64);
            Margin = new Offset(0, -8, 115, 0);
            Align = Alignment.Right | Alignment.Top;

            var texture = content.Load<Texture2D>("Sprites/BuyDialog/GrayHeart");
            Animations.Add("default", new Engine.Graphics.AnimationStrip(texture, texture.Width, texture.Height, "default"));
            PlayAnimation("default");

            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);

            

            _countdownProgres = new UIImage(content.Load<Texture2D>("Sprites/BuyDialog/Heart"))
            {
                Size = new Vector2(64, 64),
                Align = Alignment.Left | Alignment.Top
            };

            _countdownLifeText = new UIText(
                content,
                "DeskNumberFont",
                ProgressManager.Instance.RemaingNextRestoreHeartString,
                new Rectangle(0, 0, 64, 64),
                Alignment.Left)
            {
                Foreground = Color.White,
                Align = Alignment.Center,
                Size = new Vector2(64, 64),
                Scale = new Vector2(0.3f, 0.3f),
                Margin = new Offset(-17, -4, 0, 0)
            };

            Childrens.Add(_countdownProgres);
            Childrens.Add(_countdownLifeText);
        }

        public override void Update(GameTime gameTime)
        {
            _countdownLifeText.Text = ProgressManager.Instance.RemaingNextRestoreHeartString;

            // With no seconds remaining proc is 1, giving FrameWidth 221, origin X 109 and width 9
            // + 46 = 55. With all 420 seconds remaining proc is 0 and the width is 9.
            var proc = (420 - ProgressManager.Instance.RemaingNextRestoreHeartSecond()) / 420f;
            _countdownProgres.Animations["default"].FrameWidth = 39 + (int)(proc * 182);
            _countdownProgres.Origin = new Vector2(18 + proc * 91, 127);
            _countdownProgres.Size = new Vector2(9 + 46 * proc, 64);

            if (_onOver)
            {
                _countdownProgres.Size *= 1.2f;
            }

            base.Update(gameTime);
        }

        public void CountOnOver()
        {
            _countdownProgres.Size *= 1.2f;
            _onOver = true;
        }

        public void CountOnOut()
        {
            _countdownProgres.Size /= 1.2f;
            _onOver = false;
        }

        /// <summary>
        /// Both hover overrides do nothing and skip the base handling, so only the parent HudButton
        /// drives this widget's hover look.
        /// </summary>
        public override void OnOut()
        {
            return;
        }

        public override void OnOver()
        {
            return;
        }
    }
}
