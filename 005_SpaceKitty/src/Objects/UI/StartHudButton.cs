/*
 * Builds the top-right HUD panel that shows heart, coin and super-skill counts around a package
 * button, and opens the general store when the panel or the package is tapped. The constructor
 * places labels and images using margins that ConvertMargin picks from each count string's length.
 * It subscribes ChangeCount to ProgressManager's count events so the labels are rebuilt when
 * counts change, and Update also polls the heart and coin strings. OnOver scales the panel and its
 * children and shifts their margins, saving the label margins it overwrites; OnOut divides the
 * sizes back and restores those margins, so the two must alternate, which _onOver enforces. Update
 * also drives a periodic wiggle of the package button.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.Objects.UI
{
	public class StartHudButton : SimpleButton
	{
		readonly UIText _heartCount;
        readonly UIText _coinsCount;
        readonly HudHeartCountdown _heart;
        readonly UIImage _coin;
		readonly SimpleButton _package;
        readonly UIImage _superskill;
        readonly UIText _superskillCount;
        readonly Engine.UI.Offset _originalMargin;
        /// <summary>
        /// The three non-readonly label margins (heart, super-skill and coin counts) are captured
        /// by OnOver just before it shifts the labels and written back by OnOut; they stay at their
        /// default until the first OnOver.
        /// </summary>
        Engine.UI.Offset _originalHeartCountMargin;
        Engine.UI.Offset _originalSuperskillCountMargin;
        readonly Engine.UI.Offset _originalHeartMargin;
        readonly Engine.UI.Offset _originalSuperskillMargin;
        Engine.UI.Offset _originalCoinsCountMargin;
        readonly Engine.UI.Offset _originalCoinsMargin;
		int _count;
        /// <summary>
        /// _time is the position in the current wiggle in seconds and starts at -2.5, so the first
        /// burst waits 2.5 seconds; _count counts finished wiggles in the current burst.
        /// </summary>
        float _time = -2.5f;

		/// <summary>
		/// Both the panel itself and _package push a new GeneralStoreScreen when tapped.
		/// </summary>
		public StartHudButton(ContentManager content) : base(content.Load<Texture2D>("Sprites/PackageObjects/EmptyHUD"),
            () => Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen(), null))
		{
		    Opacity = 1;
			Align = Engine.UI.Alignment.Right | Engine.UI.Alignment.Top;
			Margin = new Engine.UI.Offset(0, 0, -4, 0);
			ScaleFactor = 1.2f;
			Size = new Vector2(360, 260);
		    // Text, margin and rotation come from the current ProgressManager values; a count
		    // equal to int.MaxValue turns the label a quarter turn (PiOver2) and gets
		    // ConvertMargin's dedicated offset.
		    _heartCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.HeartCountString)
		    {
		        Align = Engine.UI.Alignment.Top | Engine.UI.Alignment.HorizontalCenter,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1),
                Scale = new Vector2(0.8f, 0.8f),
                Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0
            };
		    _heart = new HudHeartCountdown(content)
		    {
		        Align = Engine.UI.Alignment.Top | Engine.UI.Alignment.HorizontalCenter,
		        Enabled = true,
                Margin = new Engine.UI.Offset(-45,0,0,0)
            };

		    _coinsCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.CoinsCountString)
		    {             
                Align = Engine.UI.Alignment.Right | Engine.UI.Alignment.Top,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 2),
                Scale = new Vector2(0.8f, 0.8f)
            };
            _coin = new UIImage(content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Engine.UI.Alignment.Right | Engine.UI.Alignment.Top,
                Size = new Vector2(48, 48),
                Margin = new Engine.UI.Offset(-5,10,0,0)
            };

            _superskillCount = new UIText(content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString)
		    {
		        Align = Engine.UI.Alignment.Top | Engine.UI.Alignment.HorizontalCenter,
		        Foreground = Color.White,
		        Size = new Vector2(50, 150),
		        Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 1),
		        Scale = new Vector2(0.8f, 0.8f),
		        Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? MathHelper.PiOver2 : 0
		    };
            _superskill = new UIImage(content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton"))
		    {
		        Align = Engine.UI.Alignment.Left | Engine.UI.Alignment.Top,
                Size = new Vector2(64, 64),
                Margin = new Engine.UI.Offset(93, 1, 0, 0)
		    };

		    _package = new SimpleButton(content.Load<Texture2D>(@"Sprites/BuyDialog/BuyItem"), () => Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen(), null))
		    {
		        Size = new Vector2(250, 250),
		        Align = Engine.UI.Alignment.Center,
		        Margin = new Engine.UI.Offset(15, 20, 0, 0),
		        ScaleFactor = 1
		    };

		    // _originalMargin is the panel margin OnOut restores; the other three are fixed
		    // reference offsets.
		    _originalMargin = Margin;
		    _originalHeartMargin = new Engine.UI.Offset(-115, -7, 0, 0);
		    _originalCoinsMargin = new Engine.UI.Offset(115, -5, 0, 0);
            _originalSuperskillMargin = new Engine.UI.Offset(93, 1, 0, 0);
            Childrens.Add(_coinsCount);
		    Childrens.Add(_coin);
            Childrens.Add(_package);
		    Childrens.Add(_heart);
            Childrens.Add(_heartCount);

            // One handler serves all three events, so any single count change refreshes every
            // label.
            ProgressManager.Instance.ChangeHeartCount += ChangeCount;
            ProgressManager.Instance.ChangeCoinsCount += ChangeCount;
            ProgressManager.Instance.ChangeSuperSkillCount += ChangeCount;

		    // Any interval timer registered under HudUpdate is removed when a panel is
		    // constructed.
		    if (Engine.GameTimer.Timer.Instance.IntervalTimerExists("HudUpdate"))
		        Engine.GameTimer.Timer.Instance.RemoveIntervalTimer("HudUpdate");

		    // Shaking is on by default; Update advances the wiggle only while ShakeAnimation is
		    // true.
		    ShakeAnimation = true;
		}

        /// <summary>
        /// Resets text, margin, alignment, size and, for hearts and super skills, rotation of each
        /// label, so a label whose string length changes is re-placed through ConvertMargin. The
        /// arguments are not read, which is why Update can pass null.
        /// </summary>
        void ChangeCount(object sender, EventArgs eventArgs)
        {
		    _heartCount.Text = ProgressManager.Instance.HeartCountString;
            _heartCount.Margin = ConvertMargin(ProgressManager.Instance.HeartCountString, 1);
            _heartCount.Align = Engine.UI.Alignment.Top | Engine.UI.Alignment.HorizontalCenter;
            _heartCount.Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? MathHelper.PiOver2 : 0;
            _heartCount.Size = new Vector2(50, 150);

		    _superskillCount.Text = ProgressManager.Instance.SuperSkillCountString;
            _superskillCount.Margin = ConvertMargin(ProgressManager.Instance.SuperSkillCountString, 1);
            _superskillCount.Align = Engine.UI.Alignment.Top | Engine.UI.Alignment.HorizontalCenter;
            _superskillCount.Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? MathHelper.PiOver2 : 0;
            _superskillCount.Size = new Vector2(50, 150);
            
            _coinsCount.Text = ProgressManager.Instance.CoinsCountString;
            _coinsCount.Margin = ConvertMargin(ProgressManager.Instance.CoinsCountString, 2);
            _coinsCount.Align = Engine.UI.Alignment.Right | Engine.UI.Alignment.Top;
            _coinsCount.Size = new Vector2(50, 150);
            
        }

        public bool ShakeAnimation { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Polling catches heart or coin string changes that arrive without an event; the
            // super-skill label is refreshed only through events or through a call made here for
            // the other two.
            if(_heartCount.Text != ProgressManager.Instance.HeartCountString || _coinsCount.Text != ProgressManager.Instance.CoinsCountString)
                ChangeCount(this, null);

            if (ShakeAnimation)
            {
                // One wiggle is four linear 0.125 s ramps of slope 4 rad/s: from 0 to about 0.5
                // rad, back to 0, to about -0.5 rad, back to 0. While _time is below 0.01 no
                // branch matches, so the angle keeps whatever the previous frame set.
                var elapsed = (float)(gameTime.ElapsedGameTime.TotalSeconds);
                _time += elapsed;
                if (_time > 0.01 && _time < 0.125)
                    _package.Angle = _time*4;
                if (_time >= 0.125 && _time < 0.25)
                    _package.Angle = (0.25f - _time)*4;
                if (_time >= 0.25 && _time < 0.375)
                    _package.Angle = -(_time - 0.25f)*4;
                if (_time >= 0.375 && _time < 0.5)
                    _package.Angle = -(0.5f - _time)*4;
                // After each 0.5 s wiggle _count grows; counts 1 and 2 restart at 0, and the third
                // resets _count and sets _time to -2.5, giving three wiggles and then a 2.5 s
                // pause.
                if (_time >= 0.5)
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
        /// numButton 1 picks offsets for the heart and super-skill labels, 2 for the coin label;
        /// longer strings get larger negative left offsets. Example: a coin string "250" has length
        /// 3 and gives (-115, -10). Lengths without a case and any other numButton give a zero
        /// offset.
        /// </summary>
        Engine.UI.Offset ConvertMargin(string str, int numButton)
        {
            switch (numButton)
            {
                case 1:
                    // For numButton 1, a heart count of int.MaxValue returns the rotated-label
                    // offset before the string length is looked at.
                    if (ProgressManager.Instance.HeartCount == int.MaxValue)
                        return new Engine.UI.Offset(-130, -35, 0, 0);
                    switch (str.Length)
                    {
                        case 1:
                            return new Engine.UI.Offset(-95, -10, 0, 0);
                        case 2:
                            return new Engine.UI.Offset(-119, -10, 0, 0);
                        case 3:
                            return new Engine.UI.Offset(-153, -10, 0, 0);
                        default:
                            return new Engine.UI.Offset(0, 0, 0, 0);
                    }
                case 2:
                    switch (str.Length)
                    {
                        case 1:
                            return new Engine.UI.Offset(-50, -10, 0, 0);
                        case 2:
                            return new Engine.UI.Offset(-85, -10, 0, 0);
                        case 3:
                            return new Engine.UI.Offset(-115, -10, 0, 0);
                        case 4:
                            return new Engine.UI.Offset(-150, -10, 0, 0);
                        default:
                            return new Engine.UI.Offset(0, 0, 0, 0);
                    }
                default:
                    return new Engine.UI.Offset(0, 0, 0, 0);
            }
        }

		/// <summary>
		/// Returns at once if already hovered or if BlockTap is set, so repeated calls do not
		/// compound the 1.2 scaling.
		/// </summary>
		public override void OnOver()
		{
			if (_onOver || BlockTap)
				return;

			_onOver = true;
			Size = Size * 1.2f;
			// The input area is made 1% larger than the scaled panel.
			InputRectangle = new Rectangle(0, 0, (int)(Size.X * 1.01), (int)(Size.Y * 1.01));
            
            // With the constructor size 360x260 the hovered size is 432x312, so delta.Y is 312 -
            // 80 = 232 and the bottom margin drops by 116.
            var delta = Size - new Vector2(545, 80);
            Margin = new Engine.UI.Offset(Margin.Left, Margin.Top,Margin.Right,Margin.Bottom - delta.Y/2);

		    // Heart label shift: one character moves it 34 left, two characters 40, longer strings
		    // not at all, always 18 down; an int.MaxValue count overrides this with 38 left and 14
		    // down.
		    int deltaY = 18;
		    int deltaX;
		    switch (_heartCount.Text.Length)
		    {
		        case 1:
		            deltaX = 34;
		            break;
		        case 2:
		            deltaX = 40;
		            break;
		        default:
		            deltaX = 0;
		            break;
		    }

		    if (ProgressManager.Instance.HeartCount == int.MaxValue)
		    {
		        deltaY = 14;
		        deltaX = 38;
		    }

            _heartCount.Scale *= 1.2f;
            // The pre-hover margin is saved so OnOut can undo this shift exactly.
            _originalHeartCountMargin = _heartCount.Margin;
            _heartCount.Margin = new Engine.UI.Offset(_heartCount.Margin.Left - deltaX, _heartCount.Margin.Top + deltaY, _heartCount.Margin.Right, _heartCount.Margin.Bottom);

            // The heart grows by 1.2 and moves left by half its growth plus 16 and down by half
            // its growth.
            delta = _heart.Size*1.2f - _heart.Size;
            _heart.Size *= 1.2f;
            _heart.Margin = new Engine.UI.Offset(_heart.Margin.Left - delta.X/2 - 16, _heart.Margin.Top + delta.Y/2, _heart.Margin.Right, _heart.Margin.Bottom);
            _heart.CountOnOver();

		    // The coin label moves left 18, 24, 30 or 36 for one to four characters, 0 for longer
		    // strings, and always 18 down.
		    switch (_coinsCount.Text.Length)
		    {
		        case 1:
		            deltaX = 18;
		            break;
		        case 2:
		            deltaX = 24;
		            break;
		        case 3:
		            deltaX = 30;
		            break;
		        case 4:
		            deltaX = 36;
		            break;
		        default:
		            deltaX = 0;
		            break;
		    }

            _coinsCount.Scale *= 1.2f;
            _originalCoinsCountMargin = _coinsCount.Margin;
            _coinsCount.Margin = new Engine.UI.Offset(_coinsCount.Margin.Left - deltaX, _coinsCount.Margin.Top + 18,
                _coinsCount.Margin.Right, _coinsCount.Margin.Bottom);

            delta = _heart.Size * 1.2f - _heart.Size;
            _coin.Size *= 1.2f;
            _coin.Margin = new Engine.UI.Offset(_coin.Margin.Left - delta.X/2, 
                _coin.Margin.Top + delta.Y/2,
                _coin.Margin.Right, _coin.Margin.Bottom);

		    // deltaY is set back to 18 because the heart branch may have left it at 14; the
		    // super-skill label moves 34, 40 or 46 left for one to three characters, or 38 left
		    // and 14 down for int.MaxValue.
		    deltaY = 18;
		    switch (_superskillCount.Text.Length)
		    {
		        case 1:
		            deltaX = 34;
		            break;
		        case 2:
		            deltaX = 40;
		            break;
                case 3:
		            deltaX = 46;
		            break;
		        default:
		            deltaX = 0;
		            break;
		    }

            if (ProgressManager.Instance.SuperSkillCount == int.MaxValue)
            {
                deltaY = 14;
                deltaX = 38;
            }

            _superskillCount.Scale *= 1.2f;
            _originalSuperskillCountMargin = _superskillCount.Margin;
            _superskillCount.Margin = new Engine.UI.Offset(_superskillCount.Margin.Left - deltaX, _superskillCount.Margin.Top + deltaY,
                _superskillCount.Margin.Right, _superskillCount.Margin.Bottom);

            // Unlike the heart, the super-skill image moves right by half its growth.
            delta = _superskill.Size*1.2f - _superskill.Size;
            _superskill.Size *= 1.2f;
            _superskill.Margin = new Engine.UI.Offset(_superskill.Margin.Left + delta.X / 2, _superskill.Margin.Top + delta.Y/2,
                _superskill.Margin.Right, _heart.Margin.Bottom);

		    // The package grows by only 1.1 and moves 10 left and 4 down; OnOut gives it back its
		    // fixed 250x250 size and margin instead of dividing.
		    _package.Size *= 1.1f;
            _package.Margin = new Engine.UI.Offset(_package.Margin.Left-10, _package.Margin.Top+4, _package.Margin.Right, _package.Margin.Bottom);
        }

		/// <summary>
		/// Undoes OnOver only if it ran. Sizes and scales are divided by 1.2; the panel, heart,
		/// coin and package margins go back to _originalMargin or the constructor's constants, and
		/// the label margins go back to the values saved in OnOver.
		/// </summary>
		public override void OnOut()
		{
			if (!_onOver)
				return;

			_onOver = false;
			Size = Size / 1.2f;

		    _heartCount.Scale /= 1.2f;
		    _heart.Size /= 1.2f;
		    _coinsCount.Scale /= 1.2f;
		    _coin.Size /= 1.2f;
		    _superskill.Size /= 1.2f;
		    _superskillCount.Scale /= 1.2f;
		    _package.Size = new Vector2(250,250);

			// A non-zero ExtraSourceSize replaces the size computed by the division.
			if (ExtraSourceSize != Vector2.Zero)
				Size = ExtraSourceSize;

		    Margin = _originalMargin;
		    _heartCount.Margin = _originalHeartCountMargin;
            _heart.Margin = new Engine.UI.Offset(-45, 0, 0, 0);
            _coinsCount.Margin = _originalCoinsCountMargin;
            _coin.Margin = new Engine.UI.Offset(-5, 10, 0, 0);
            _package.Margin = new Engine.UI.Offset(15, 20, 0, 0);
            _superskill.Margin = _originalSuperskillMargin;
            _superskillCount.Margin = _originalSuperskillCountMargin;
            _heart.CountOnOut();

            // The input area is reset to the restored size, without OnOver's 1% padding.
            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
		}
	}
}
