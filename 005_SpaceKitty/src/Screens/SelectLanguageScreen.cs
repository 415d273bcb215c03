/*
 * Shows a language picker: a title, twelve language buttons in two columns of six, and a back
 * button, and switches the game's language when a button is tapped. LoadContent fills _uiObjects
 * in a fixed order: the title first, then the buttons in _languages order, then the back button
 * last. ChangeLanguage depends on that order to find buttons by position. Each frame the screen
 * passes Update, HandleInput and Draw on to every object in the list. Both the on-screen back
 * button and the BackButton override go to SettingsScreen.CurrentInstance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using Color = Microsoft.Xna.Framework.Color;

namespace SpaceKitty.Screens
{
	internal class SelectLanguageScreen : GameScreen
	{
		/// <summary>
		/// Set in the constructor, so it refers to the most recently constructed instance.
		/// </summary>
		public static SelectLanguageScreen CurrentInstance;

		/// <summary>
		/// Order is significant: index 0 is the title, 1–12 are the language buttons matching
		/// _languages indices 0–11, and the last entry is the back button.
		/// </summary>
		private List<IUIObject> _uiObjects;

		private readonly SettingsManager _settingsManager;
		private UIText _title;
		/// <summary>
		/// Reassigned for every button, so after LoadContent it refers only to the last one created
		/// (Japanese); the full set lives in _uiObjects.
		/// </summary>
		private TextButton _languageButton;

		/// <summary>
		/// A language's position in this list is its button position and the argument its button
		/// passes to ChangeLanguage. Its code is compared with LocalizationManager.Instance.Lang to
		/// pick the highlighted button.
		/// </summary>
		private readonly List<Language> _languages = new List<Language>
		{
			new Language { Name = "English", TwoLetterIsoLanguageName = "en" },
			new Language { Name = "Deutsch", TwoLetterIsoLanguageName = "de" },
			new Language { Name = "Español", TwoLetterIsoLanguageName = "es" },
			new Language { Name = "Français", TwoLetterIsoLanguageName = "fr" },
			new Language { Name = "Italiano", TwoLetterIsoLanguageName = "it" },
			new Language { Name = "Português", TwoLetterIsoLanguageName = "pt" },
			new Language { Name = "Nederlands", TwoLetterIsoLanguageName = "nl" },
			new Language { Name = "Русский", TwoLetterIsoLanguageName = "ru" },
			new Language { Name = "Suomalainen", TwoLetterIsoLanguageName = "fi" },
			new Language { Name = "한국의", TwoLetterIsoLanguageName = "ko" },
			new Language { Name = "中文", TwoLetterIsoLanguageName = "zh" },
			new Language { Name = "日本語", TwoLetterIsoLanguageName = "jp" }
		};

		public SelectLanguageScreen()
		{
			// Only tap and horizontal drag gestures are enabled for this screen.
			EnabledGestures = GestureType.Tap | GestureType.HorizontalDrag;

			CurrentInstance = this;

			_settingsManager = SettingsManager.Instance;
		}

		public override void LoadContent()
		{
			base.LoadContent();

			_uiObjects = new List<IUIObject>();

			// The font asset name is built from SpaceKitty.FontSuff at load time; ChangeLanguage
			// rebuilds it after a language switch.
			_title = new UIText(Content, "AchievementsScreenTitleFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["SelectLanguage"])
			{
				Margin = new Offset(0f, 18f, 0f, 0f),
				Foreground = new Color(11, 176, 219),
				Align = Alignment.Top | Alignment.HorizontalCenter
			};
			_uiObjects.Add(_title);

			// Margins offset each button from the screen centre. Indices 0–5 use x = -180 and
			// indices 6–11 use x = 180, with y running from -200 to 300 in steps of 100. For
			// example, index 8 lands at (180, 0). The current language's text is blue (11, 176,
			// 219) and the others are GhostWhite.
			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[0].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(0); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, -200, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[0].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[1].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(1); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, -100, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[1].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[2].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(2); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, 0f, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[2].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[3].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(3); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, 100, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[3].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[4].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(4); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, 200, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[4].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[5].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(5); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(-180, 300, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[5].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[6].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(6); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, -200, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[6].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[7].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(7); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, -100, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[7].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[8].Name, Content, "SettingsScreenFont", () => { ChangeLanguage(8); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, 0, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[8].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			// Korean, Chinese and Japanese load their own font assets named with a language suffix
			// instead of the plain SettingsScreenFont.
			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[9].Name, Content, "SettingsScreenFont.ko", () => { ChangeLanguage(9); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, 100, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[9].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[10].Name, Content, "SettingsScreenFont.zh", () => { ChangeLanguage(10); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, 200, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[10].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			_languageButton = new TextButton(Content.Load<Texture2D>("Backgrounds\\blank"), _languages[11].Name, Content, "SettingsScreenFont.jp", () => { ChangeLanguage(11); })
			{
				Opacity = .3f,
				Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
				Margin = new Offset(180, 300, 0, 0),
				Size = new Vector2(320, 70),
				TextControl = { Foreground = LocalizationManager.Instance.Lang == _languages[11].TwoLetterIsoLanguageName ? new Color(11, 176, 219) : Color.GhostWhite }
			};
			_uiObjects.Add(_languageButton);

			// Added last, which is why ChangeLanguage's loop stops one short of Count. Its content
			// comes from ScreenManager.Game.Content rather than this screen's Content.
			_uiObjects.Add(new BackButton(ScreenManager.Game.Content, () => { ScreenManager.TryChangeTopScreen(SettingsScreen.CurrentInstance); }));
		}

		/// <summary>
		/// Being async void, callers cannot await it. Everything after the await runs once
		/// localization has reloaded, possibly on a later frame.
		/// </summary>
		private async void ChangeLanguage(int index)
		{
			// Starting at 1 and stopping before Count - 1 skips the title and the back button.
			// With 14 objects, i runs 1 to 12 and resets every language button's colour.
			for (var i = 1; i < _uiObjects.Count - 1; i++)
			{
				var button = _uiObjects[i] as TextButton;
				if (button != null)
					button.TextControl.Foreground = Color.GhostWhite;
			}

			// The +1 skips the title at index 0. For example, index 3 (Français) highlights
			// _uiObjects[4].
			var textButton = _uiObjects[index + 1] as TextButton;
			if (textButton != null) textButton.TextControl.Foreground = new Color(11, 176, 219);
			var selectedLanguage = _languages[index];
			// The chosen code is saved to settings before localization reloads.
			SettingsManager.CurrentLanguage = selectedLanguage.TwoLetterIsoLanguageName;
			// Awaited so that the notification update and the title refresh below see the reloaded
			// strings.
			await LocalizationManager.Instance.ReInitialize(selectedLanguage.TwoLetterIsoLanguageName);
			PushNotificationManager.UpdateNotificationLanguage();
			// The font name is recomputed after the reload, so it uses whatever FontSuff holds at
			// that moment.
			_title.ChangeFont(Content, "AchievementsScreenTitleFont" + SpaceKitty.FontSuff);
			_title.Text = LocalizationManager.Instance["SelectLanguage"];
		}

		public override void UnloadContent()
		{
			// Unloads the assets loaded through this screen's Content, such as button textures and
			// fonts. The back button's content came from the game's ContentManager and is not
			// unloaded here.
			Content.Unload();
			base.UnloadContent();
		}

		public override void Draw(GameTime gameTime)
		{
			// BackToFront sorting with the camera's screen matrix. Objects are drawn in list order
			// within one Begin/End pair.
			ScreenManager.SpriteBatch.Begin(SpriteSortMode.BackToFront, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

			foreach (var uiObject in _uiObjects)
			{
				uiObject.Draw(ScreenManager.SpriteBatch);
			}

			ScreenManager.SpriteBatch.End();

			// The base draw runs after this screen's batch has ended.
			base.Draw(gameTime);
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			// The base screen updates first, then every UI object is updated.
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			foreach (var uiObject in _uiObjects)
			{
				uiObject.Update(gameTime);
			}
		}

		public override void HandleInput(InputState input)
		{
			// Every object receives the input on each call; nothing stops it from reaching later
			// objects.
			foreach (var uiObject in _uiObjects)
			{
				uiObject.HandleInput(input);
			}
		}

		public override void BackButton()
		{
			// The hardware back action goes to the same screen as the on-screen back button.
			ScreenManager.TryChangeTopScreen(SettingsScreen.CurrentInstance);
		}
	}
}
