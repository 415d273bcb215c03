/*
 * Builds a scrollable credits page. LoadContent creates a back button, logs the visit and builds a
 * list of centred image, text and mail-button controls, each with its own vertical margin. It adds
 * them all as children of one tall AboutFakeButton and puts that single item in a list box, so
 * dragging scrolls the whole credits block at once. Update, HandleInput and Draw pass each frame
 * to the back button and the list box. Both the on-screen back button and the BackButton override
 * return to SettingsScreen.CurrentInstance.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Android;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using Color = Microsoft.Xna.Framework.Color;

namespace SpaceKitty.Screens
{
    internal class AboutScreen : GameScreen
    {
        #region Constants
        /// <summary>
        /// Used both as the mail button's caption and as the recipient in OpenSendMail, so the
        /// shown address and the one sent to stay in step.
        /// </summary>
        public const string SpaceKittyEmail = "app@studio.example";
        #endregion
        #region Fields
        /// <summary>
        /// Set by the constructor to the most recently built instance, the same pattern this screen
        /// relies on when it navigates through SettingsScreen.CurrentInstance.
        /// </summary>
        public static AboutScreen CurrentInstance;

        /// <summary>
        /// Credit controls, kept only so LoadContent can move them into the list box item.
        /// </summary>
        private List<UIControl> _uiObjects;
        private UIListBox _uiListBox;
        private UIButton _backButton;
        #endregion
        #region Public methods
        public AboutScreen()
        {
            // Free drag feeds the list box's vertical drag scrolling, and tap is needed for the
            // buttons.
            EnabledGestures = GestureType.FreeDrag | GestureType.Tap;
            CurrentInstance = this;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // The delegate here and the BackButton override both switch the top screen to the
            // settings screen.
            _backButton = new BackButton(ScreenManager.Game.Content, delegate
            {
                ScreenManager.TryChangeTopScreen(SettingsScreen.CurrentInstance);
            });

            AnalyticsTracker.Instance.TrackNavigation(GetType().Name);

            // The last credit line uses a Cyrillic spelling when the language code is "ru" and a
            // Latin one otherwise, while every other name comes from a localized key.
            var authorDesignerName = (LocalizationManager.Instance.Lang == "ru" ?
                "Иван Петров" :
                "Ivan Petrov");

            // Margins run from -540 for the logo to 1000 for the last line. Title rows use colour
            // (11, 176, 219) and are followed 60 units lower by white name rows, with 80 units
            // from one group's last row to the next title, e.g. -140 title, -80 name, 0 next
            // title.
            _uiObjects = new List<UIControl>
            {
                new UIImage(Content.Load<Texture2D>(@"Logos/MineRioLogo"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, -540, 0, 0)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, "Space Kitty")
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, -340, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff,
                    string.Format(LocalizationManager.Instance["AboutVersion"] + " {0}", GetAppVersion()))
                {
                    // The version text asks GetAppVersion on every LoadContent, so the shown
                    // version follows the installed package.
                    Align = Alignment.Center,
                    Margin = new Offset(0, -280, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new TextButton(Content.Load<Texture2D>(@"Backgrounds\blank"), SpaceKittyEmail, Content, 
                    "AboutScreenFont" + SpaceKitty.FontSuff, OpenSendMail)
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, -220, 0, 0), 
                    TextControl = { Foreground = new Color(255, 255, 255) },
                    Size = new Vector2(320, 80)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutProducerTitle"])
                {
                    Align = Alignment.Center,
                    Margin =  new Offset(0, -140, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutProducerAuthor"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, -80, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutGameDesignTitle"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutGameDesignAuthor"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 60, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutLeadDeveloperTitle"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 140, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutLeadDeveloperAuthor"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 200, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDeveloperTitle"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 280, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDeveloperAuthor1"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 340, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDeveloperAuthor2"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 400, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDesignTitle"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 480, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDesignAuthor1"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 540, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutDesignAuthor2"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 600, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutMusicTitle"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 680, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutMusicAuthor1"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 740, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    LocalizationManager.Instance["AboutMusicAuthor2"])
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 800, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    "Special thanks")
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 880, 0, 0),
                    Foreground = new Color(11, 176, 219)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    "AppCampus team")
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 940, 0, 0),
                    Foreground = new Color(255, 255, 255)
                },

                new UIText(Content, "AboutScreenFont" + SpaceKitty.FontSuff, 
                    authorDesignerName)
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 1000, 0, 0),
                    Foreground = new Color(255, 255, 255)
                }
            };

            // ItemHeight is copied from this 1460-unit height, so the list box treats the whole
            // credits block as one item. That item is much taller than the 440-unit visible area,
            // which gives the drag scrolling room to move.
            var button = new AboutFakeButton {Size = new Vector2(789, 1460)};
            _uiListBox = new UIListBox
            {
                Size = new Vector2(789, 440),
                ItemHeight = (int)button.Size.Y,
                Align = Alignment.Top | Alignment.HorizontalCenter,
                Margin = new Offset(0, 0, 0, 0),
                ContentOffset = new Offset(0, 140, 0, 0),
                IsKeyScrollEnabled = true,
                IsVerticalDragScrollEnabled = true,
                IsSmoothScroll = true,
                ScrollFactor = 1f
            };
			 
            // Each credit control becomes a child of the one fake button rather than a list item
            // of its own, so they keep their relative margins while scrolling.
            foreach (var uiObject in _uiObjects)
            {
                button.Childrens.Add(uiObject);
            }

            _uiListBox.Items.Add(button);
            // Containers are built only after the single item is in Items, so the list is complete
            // when they are set up.
            _uiListBox.InitializeContainers(0);
        }
        /// <summary>
        /// Starts an Android send intent with the constant as recipient. The "message/rfc822" MIME
        /// type narrows the chooser to apps that handle mail. The method is static because it
        /// touches no screen state.
        /// </summary>
        private static void OpenSendMail()
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraEmail, new string[] { SpaceKittyEmail });
            intent.SetType("message/rfc822");
            Game.Activity.StartActivity(intent);
        }

        /// <summary>
        /// Reads the installed package's version name through the Android package manager; flag 0
        /// asks for no extra package details.
        /// </summary>
        public static String GetAppVersion()
        {
            var packageManager = GamePage.Instance.PackageManager;
            var pInfo = packageManager.GetPackageInfo(GamePage.Instance.PackageName, 0);
            return pInfo.VersionName;
        }

        public override void UnloadContent()
        {
            // Unloads everything loaded through Content, then lets the base screen finish its
            // cleanup.
            Content.Unload();

            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            // Immediate mode draws each call in order, so the list box, drawn second, lands above
            // the back button wherever they overlap. Camera.ScreenMatrix maps the fixed layout to
            // the screen.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());

            _backButton.Draw(ScreenManager.SpriteBatch);
            _uiListBox.Draw(ScreenManager.SpriteBatch);

            ScreenManager.SpriteBatch.End();

            base.Draw(gameTime);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs before the controls are updated.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            _backButton.Update(gameTime);

            _uiListBox.Update(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            // Input reaches the back button before the list box.
            _backButton.HandleInput(input);

            _uiListBox.HandleInput(input);
        }

        /// <summary>
        /// Does the same as the on-screen back button's delegate.
        /// </summary>
        public override void BackButton()
        {
            ScreenManager.TryChangeTopScreen(SettingsScreen.CurrentInstance);
        }

        #endregion
    }
}
