/*
 * Drives the settings screen through its real buttons and checks both the in-memory
 * SettingsManager values and what lands in the "Settings" shared preferences. Each test reaches
 * the screen from the start menu by calling StartScreen's private ShowSettings, opens a child
 * screen (language picker or about), goes back and expects the same settings instance.
 * Chapters.Leave sits in finally so it runs even when an assertion fails. The about test also
 * captures console output to read the mail intent, restoring it before leaving.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class SettingsTests
    {
        /// <summary>
        /// Order matters here: music off alone keeps SoundOn true, then effects off drops it, then
        /// turning both back on must restore all three flags.
        /// </summary>
        [Fact]
        public void TheSettingsSwitchMusicAndEffectsAndChangeTheLanguageWithItsFonts()
        {
            var settings = OpenSettings();
            try
            {
                var music = Chapters.Field<SimpleButton>(settings, "_soundButton");
                var effects = Chapters.Field<SimpleButton>(settings, "_effectButton");
                RunningGame.OnGame(() => music.OnClickOrTap());
                Assert.False(RunningGame.OnGame(() => SettingsManager.Instance.MusicOn));
                Assert.True(RunningGame.OnGame(() => SettingsManager.Instance.SoundOn));
                // With music and effects off, the master switch goes off too, and all is stored.
                RunningGame.OnGame(() => effects.OnClickOrTap());
                Assert.False(RunningGame.OnGame(() => SettingsManager.Instance.SoundOn));
                var stored = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
                // Each read defaults to true, so this passes only if all three keys were written
                // as false; a missing key fails it.
                Assert.False(stored.GetBoolean("MusicOn", true) || stored.GetBoolean("EffectOn", true) || stored.GetBoolean("SoundOn", true));
                RunningGame.OnGame(() => { music.OnClickOrTap(); effects.OnClickOrTap(); });
                Assert.True(RunningGame.OnGame(() => SettingsManager.Instance.SoundOn && SettingsManager.Instance.MusicOn && SettingsManager.Instance.EffectOn));

                RunningGame.OnGame(() => Chapters.Field<TextButton>(settings, "_languageButton").OnClickOrTap());
                var languages = Chapters.WaitFor<SelectLanguageScreen>();
                var names = RunningGame.OnGame(() => Chapters.Field<List<IUIObject>>(languages, "_uiObjects").OfType<TextButton>().ToList());
                // Buttons are picked by their shown text, and Single throws if no button, or more
                // than one, carries that text.
                RunningGame.OnGame(() => names.Single(b => b.TextControl.Text == "한국의").OnClickOrTap());
                Assert.Equal("ko", RunningGame.OnGame(() => SettingsManager.CurrentLanguage));
                Assert.Equal(".ko", RunningGame.OnGame(() => global::SpaceKitty.SpaceKitty.FontSuff));
                // A device set to Japanese names it "ja".
                RunningGame.OnGame(() => SettingsManager.CurrentLanguage = "ja");
                Assert.Equal(".jp", RunningGame.OnGame(() => global::SpaceKitty.SpaceKitty.FontSuff));
                RunningGame.OnGame(() => names.Single(b => b.TextControl.Text == "English").OnClickOrTap());
                // English is stored as "en" and gives an empty font suffix.
                Assert.Equal("en", stored.GetString("CurrentLanguage", null));
                Assert.Equal("", RunningGame.OnGame(() => global::SpaceKitty.SpaceKitty.FontSuff));
                RunningGame.Back();
                // Assert.Same requires Back to return to the very settings instance opened
                // earlier, not a fresh one.
                Assert.Same(settings, Chapters.WaitFor<SettingsScreen>());
            }
            finally
            {
                Chapters.Leave();
            }
        }

        [Fact]
        public void AboutShowsTheCreditsAndWritesToTheStudio()
        {
            var settings = OpenSettings();
            // Capture starts before the mail button is tapped so the intent it prints is recorded.
            var output = Chapters.CaptureConsole();
            try
            {
                RunningGame.OnGame(() => Chapters.Field<TextButton>(settings, "_aboutButton").OnClickOrTap());
                var about = Chapters.WaitFor<AboutScreen>();
                var credits = RunningGame.OnGame(() => Chapters.Field<List<UIControl>>(about, "_uiObjects"));
                // Every UIText among the about screen's controls must have non-empty text.
                Assert.All(credits.OfType<UIText>(), line => Assert.False(string.IsNullOrEmpty(line.Text)));
                RunningGame.OnGame(() => credits.OfType<TextButton>().Single().OnClickOrTap());
                // The tap is expected to print a send intent of type message/rfc822 that includes
                // the studio address.
                Assert.Contains("act=android.intent.action.SEND typ=message/rfc822", output.ToString());
                Assert.Contains(AboutScreen.SpaceKittyEmail, output.ToString());
                RunningGame.Back();
                Assert.Same(settings, Chapters.WaitFor<SettingsScreen>());
            }
            finally
            {
                Chapters.RestoreConsole();
                Chapters.Leave();
            }
        }

        /// <summary>What the Settings button of the start menu does.</summary>
        private static SettingsScreen OpenSettings()
        {
            RunningGame.AtStartMenu();
            var start = (StartScreen)RunningGame.Top;
            // Waits for the start screen to be Active before opening settings from it.
            RunningGame.WaitUntil(() => start.ScreenState == ScreenState.Active);
            // ShowSettings is not public, so it is looked up by reflection; if it is renamed,
            // GetMethod returns null and Invoke throws.
            RunningGame.OnGame(() => typeof(StartScreen).GetMethod("ShowSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, null));
            return Chapters.WaitFor<SettingsScreen>();
        }
    }
}
