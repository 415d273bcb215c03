/*
 * Builds the settings menu as a centred column of controls. Touch input, per-frame updates and
 * drawing all go through the single _uiObjects list, and list order is also the order of drawing,
 * updating and input handling. LoadContent creates every control once and wires each button to a
 * callback. Language, about and back change the top screen. The coupon button pushes a screen on
 * top, reset goes to SettingsManager, and the sound and effect buttons flip SettingsManager flags
 * and swap their own icon. Update repositions the globe icon every frame from the language
 * button's text layout and scale.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.Screens
{
    internal class SettingsScreen : GameScreen
    {
        /// <summary>
        /// Overwritten by each constructor call, so it refers to the most recently built settings
        /// screen.
        /// </summary>
        public static SettingsScreen CurrentInstance;

        private List<IUIObject> _uiObjects;

        /// <summary>
        /// Display names paired with two-letter codes, one entry per offered language.
        /// </summary>
        private readonly List<Language> _languages = new List<Language>
        {
            new Language{Name = "English",TwoLetterIsoLanguageName = "en"},
            new Language{Name = "Deutsch",TwoLetterIsoLanguageName = "de"},
            new Language{Name = "Español",TwoLetterIsoLanguageName = "es"},
            new Language{Name = "Français",TwoLetterIsoLanguageName = "fr"},
            new Language{Name = "Italiano",TwoLetterIsoLanguageName = "it"},
            new Language{Name = "Português",TwoLetterIsoLanguageName = "pt"},
            new Language{Name = "Nederlands",TwoLetterIsoLanguageName = "nl"}, 
            new Language{Name = "Русский",TwoLetterIsoLanguageName = "ru"},
            new Language{Name = "Suomalainen",TwoLetterIsoLanguageName = "fi"},
            new Language{Name = "한국의",TwoLetterIsoLanguageName = "ko"}, 
            new Language{Name = "中文",TwoLetterIsoLanguageName = "zh"}, 
            new Language{Name = "日本語",TwoLetterIsoLanguageName = "jp"}, 
        };
        
        private readonly SettingsManager _settingsManager;

        private UIText _title;

        private TextButton _resetButton;
        private TextButton _signInButton;

        private TextButton _languageButton;
        private UIImage _languageImage;
        private TextButton _pushButton;
        private TextButton _aboutButton;

        private SimpleButton _soundButton;
        private SimpleButton _effectButton;

        public SettingsScreen()
        {
            // Taps and horizontal drags are the only gestures enabled for this screen.
            EnabledGestures = GestureType.Tap | GestureType.HorizontalDrag;
            CurrentInstance = this;
            _settingsManager = SettingsManager.Instance;
        }

        public override void LoadContent()
        {
            AnalyticsTracker.Instance.TrackNavigation("SettingsScreen");
            base.LoadContent();
            // The current language's own display name, used as the language button's label.
            string languageName = LocalizationManager.Instance["Language"];

            _uiObjects = new List<IUIObject>();

            // Every font name here is built from a base name plus SpaceKitty.FontSuff.
            _title = new UIText(Content, "AchievementsScreenTitleFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["SettingsScreenTitle"])
            {
                Margin = new Offset(0, 18, 0, 0),
                Foreground = new Color(11, 176, 219),
                Align = Alignment.Top | Alignment.HorizontalCenter
            };
            _uiObjects.Add(_title);

            // Controls are centred and stacked by vertical margin: language at -100, reset at 0,
            // about at 100, coupon at 200, sound and effect at 300.
            _languageButton = new TextButton(
                Content.Load<Texture2D>("Backgrounds\\blank"), languageName, Content,
                "SettingsScreenFont" + SpaceKitty.FontSuff, () => { ScreenManager.TryChangeTopScreen(new SelectLanguageScreen()); }, false)
            {
                Opacity = 0.3f,
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Margin = new Offset(0, -100, 0, 0),
                Size = new Vector2(320, 70),
                TextControl = { Foreground = Color.GhostWhite },
               
            };
            _uiObjects.Add(_languageButton);

            // These layout values only hold until the first Update, which replaces Align, Margin
            // and Size every frame.
            _languageImage = new UIImage(Content.Load<Texture2D>(@"Sprites\Buttons\GlobeIcon"))
            {
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Margin = new Offset(0, _languageButton.Margin.Top - 3, 0, 0),
                Size = new Vector2(64, 64)
            };
            _uiObjects.Add(_languageImage);

            // The reset button only asks SettingsManager to show its reset dialog; nothing is
            // cleared here.
            _resetButton = new TextButton(
                Content.Load<Texture2D>("Backgrounds\\blank"), LocalizationManager.Instance["ResetButtonContent"], Content,
                "SettingsScreenFont" + SpaceKitty.FontSuff, Reset, false)
            {
                Opacity = 0.3f,
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Margin = new Offset(0, 0, 0, 0),
                Size = new Vector2(320, 70),
                TextControl = { Foreground = Color.GhostWhite },
            };
            _uiObjects.Add(_resetButton);

            //Coupon Button
            TextButton couponBtn= new TextButton(
                Content.Load<Texture2D>(@"Sprites\Buttons\SignButton\status2"), LocalizationManager.Instance["Coupon"], Content,
                "SettingsScreenFont" + SpaceKitty.FontSuff, () =>
                {
                    // Pushed with AddScreen over this screen, unlike the language and about
                    // buttons, which go through TryChangeTopScreen.
                    Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new CouponScreen());
                }, false)
            {
                Opacity = 0.3f,
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Margin = new Offset(0, 200, 0, 0),
                Size = new Vector2(320, 70),
                TextControl = { Foreground = Color.GhostWhite },
            };
            _uiObjects.Add(couponBtn);

            //About Button
            _aboutButton = new TextButton(
                Content.Load<Texture2D>("Backgrounds\\blank"), LocalizationManager.Instance["AboutTitle"], Content,
                "SettingsScreenFont" + SpaceKitty.FontSuff, ShowAbout, false)
            {
                Opacity = 0.3f,
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Margin = new Offset(0, 100, 0, 0 ),
                Size = new Vector2(320,70),
                TextControl = { Foreground = Color.GhostWhite }
            };
            _uiObjects.Add(_aboutButton);

            // The starting icon reflects MusicOn at load time; SoundButtonClick keeps it in step
            // afterwards.
            _soundButton = new SimpleButton(SettingsManager.Instance.MusicOn
                ? Content.Load<Texture2D>(@"Sprites\Buttons\SettingsSoundOn")
                : Content.Load<Texture2D>(@"Sprites\Buttons\SettingsSoundOff"), SoundButtonClick)
            {
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Size = new Vector2(64, 64),
                Margin = new Offset(-50, 300, 50, 0),
                Opacity = 1
            };
            _uiObjects.Add(_soundButton);

            // Mute = true is set on this button only.
            _effectButton = new SimpleButton(
                SettingsManager.Instance.EffectOn
                    ? Content.Load<Texture2D>(@"Sprites\Buttons\SettingsEffectOn")
                    : Content.Load<Texture2D>(@"Sprites\Buttons\SettingsEffectOff"),
                EffectButtonClick)
            {
                Align = Alignment.HorizontalCenter | Alignment.VerticalCenter,
                Size = new Vector2(64, 64),
                Margin = new Offset(140, 300, 50, 0),
                Opacity = 1,
                Mute = true
            };
            _uiObjects.Add(_effectButton);

         

            // The back button calls this screen's BackButton override.
            _uiObjects.Add(new BackButton(ScreenManager.Game.Content,BackButton));
        }

        /// <summary>
        /// Toggles MusicOn and swaps the "default" animation texture so the icon matches the new
        /// state.
        /// </summary>
        private void SoundButtonClick()
        {
            if (SettingsManager.Instance.MusicOn)
            {
                SettingsManager.Instance.MusicOn = false;
                _soundButton.Animations["default"].Texture =  Content.Load<Texture2D>(@"Sprites\Buttons\SettingsSoundOff");
            }
            else
            {
                SettingsManager.Instance.MusicOn = true;
                _soundButton.Animations["default"].Texture = Content.Load<Texture2D>(@"Sprites\Buttons\SettingsSoundOn");
            }
        }
        /// <summary>
        /// Same toggle for EffectOn, and the click sound plays only when effects are switched on,
        /// so turning them off is silent.
        /// </summary>
        private void EffectButtonClick()
        {
            if (SettingsManager.Instance.EffectOn)
            {
                SettingsManager.Instance.EffectOn = false;
                _effectButton.Animations["default"].Texture = Content.Load<Texture2D>(@"Sprites\Buttons\SettingsEffectOff");
            }
            else
            {
                SettingsManager.Instance.EffectOn = true;
                _effectButton.Animations["default"].Texture = Content.Load<Texture2D>(@"Sprites\Buttons\SettingsEffectOn");

                // Played only after EffectOn has been set to true.
                AudioManager.PlaySound("Click");
            }
        }

        /// <summary>
        /// Delegates entirely to SettingsManager.DialogResetProgress.
        /// </summary>
        private void Reset()
        {
            _settingsManager.DialogResetProgress();    
        }

        private void ShowAbout()
        {
            ScreenManager.TryChangeTopScreen(new AboutScreen());
        }

        /// <summary>
        /// Releases everything this screen's ContentManager loaded, including icons loaded later by
        /// the toggle handlers.
        /// </summary>
        public override void UnloadContent()
        {
            Content.Unload();
            base.UnloadContent();
        }

        /// <summary>
        /// UI objects are drawn in one batch using the camera's screen matrix; base.Draw runs after
        /// that batch ends.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.BackToFront,
               SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            foreach (IUIObject obj in _uiObjects)
            {
                obj.Draw(ScreenManager.SpriteBatch);
            }
            ScreenManager.SpriteBatch.End();
            base.Draw(gameTime);
        }


       

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            foreach (IUIObject o1 in _uiObjects)
            {
                o1.Update(gameTime);
            }
            // padding grows with text scale above 1: scale 1 gives 0, and scale 1.5 gives 64.5 -
            // 43 = 21.5.
            float padding = _languageButton.TextControl.Scale.X*(43)-(43);
            // Adds a small extra upward nudge for Korean (-3) and Chinese (-5); other languages
            // get 0.
            float supp = LocalizationManager.Instance.Lang == "ko" ? -3 : 0;
            supp = LocalizationManager.Instance.Lang == "zh" ? -5 : supp;
            // Switched to Left|Top so the margin below is a position derived from the text's
            // LayoutLocation.
            _languageImage.Align = Alignment.Left | Alignment.Top;
            // Places the icon to the left of the label. Example: LayoutLocation (300, 200), scale
            // 1.5, English gives x = 300 - 66 - 21.5 = 212.5 and y = 200 + 4.5 - 10.75 = 193.75.
            _languageImage.Margin = new Offset(
                _languageButton.TextControl.LayoutLocation.X -
                44*_languageButton.TextControl.Scale.X -
                padding,
                _languageButton.TextControl.LayoutLocation.Y +
                3*_languageButton.TextControl.Scale.X -
                padding/2 + supp, 0, 0);
            // A square icon 43 units per unit of text scale, so 64.5 at scale 1.5.
            _languageImage.Size = new Vector2(43*_languageButton.TextControl.Scale.X,
                                              43*_languageButton.TextControl.Scale.X);
        }

        /// <summary>
        /// Every control receives the input in list order; base.HandleInput is not called.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            foreach (IUIObject obj in _uiObjects)
            {
                obj.HandleInput(input);   
            }
        }

        /// <summary>
        /// Returns to the start screen's existing static instance instead of creating a new one.
        /// </summary>
        public override void BackButton()
        {
            ScreenManager.TryChangeTopScreen(StartScreen.CurrentInstance);
        }
    }
}
