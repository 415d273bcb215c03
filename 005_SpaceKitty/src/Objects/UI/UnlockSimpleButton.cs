/*
 * Banner button with a text label that slides down from above when shown and back up when hidden.
 * Show and Hide only set IsShow; Update moves the top margin at ShowSpeed units per second until
 * it passes ShowY or HideY. Hovering enlarges the button and its text by 1.2, and leaving restores
 * them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.UI
{
	internal class UnlockSimpleButton : SimpleButton
	{
		private UIText _text;

		public string Text = "";
		public readonly int HideY = -200;
		public readonly int ShowY = -10;
		public float ShowSpeed = 800;
		private readonly Offset _originalMargin;
		private Offset _originalTextMargin;
		public int RightOffset;
		public bool IsShow;

		/// <summary>Конструктор кнопки сет сообщений</summary>
		/// <param name="content">Content Manager</param> 
		/// <param name="text">Текст кнопки</param>
		public UnlockSimpleButton(ContentManager content, string text)
			: base(content.Load<Texture2D>("Sprites/PackageObjects/MirrorEmptyHUD"), null)
		{
			Opacity = 1;
			Align = Alignment.Left | Alignment.Top;
			Text = text;
			// On the start screen the button keeps its base margin; on any other screen it starts
			// hidden at HideY.
			if (!(ScreenManager.CurrentInstance.LoadingScreen is StartScreen))
			{
				Margin = new Offset(0, HideY, 0, 0);
			}
			ScaleFactor = 1.2f;
			Size = new Vector2(545, 80);

			_text = new UIText(content, "SettingsScreenFont" + SpaceKitty.FontSuff, Text)
			{
				Margin = new Offset(-20, -5, 0, 0),
				Align = Alignment.Center,
				Foreground = Color.White,
				Size = new Vector2(500, 1500),
				Scale = new Vector2(0.7f, 0.7f),
				Text = Text
			};
			Childrens.Add(_text);

			_originalMargin = Margin;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
			_text.Text = Text;
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (IsShow && Margin.Top < ShowY)
			{
				// At 800 units per second, a 16 ms frame moves 12.8 units, so the 190 units from
				// HideY to ShowY take about a quarter second. Each step resets Left to 0 and takes
				// Right from RightOffset.
				Margin = new Offset(0, Margin.Top + ShowSpeed * elapsedTime, RightOffset, 0);
			}
			if (!IsShow && Margin.Top > HideY)
			{
				Margin = new Offset(0, Margin.Top - ShowSpeed * elapsedTime, RightOffset, 0);
			}
		}

		public override void OnOver()
		{
			// The _onOver flag stops repeated hover events from enlarging the button again.
			if (_onOver || BlockTap) return;
			_onOver = true;
			Size = Size * 1.2f;
			// The hit area is one percent larger than the enlarged size.
			InputRectangle = new Rectangle(0, 0, (int)(Size.X * 1.01), (int)(Size.Y * 1.01));
			_text.Scale = _text.Scale * 1.2f;
			_originalTextMargin = _text.Margin;
			_text.Margin = new Offset(_text.Margin.Left - 10, _text.Margin.Top + 5, _text.Margin.Right, _text.Margin.Bottom);
		}

		public override void OnOut()
		{
			if (!_onOver) return;
			_onOver = false;
			Size = Size / 1.2f;
			_text.Scale = _text.Scale / 1.2f;
			// A nonzero ExtraSourceSize replaces the size restored by division.
			if (ExtraSourceSize != Vector2.Zero)
			{
				Size = ExtraSourceSize;
			}
			_text.Margin = _originalTextMargin;
			InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
		}

		public void Show()
		{
			if (IsShow) return;
			IsShow = true;
		}

		public void Hide()
		{
			if (!IsShow) return;
			IsShow = false;
		}
	}
}
