using System;
using System.IO;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class VideoTests
    {
        [Fact]
        public void TheStartMenuDownloadsTheSnowVideoThatTheFirstLevelOfChapterFivePlays()
        {
            RunningGame.AtStartMenu();
            // The documents folder, where the video is kept, is the app's own.
            var video = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Snow.mp4");
            // ANDROID_APP_DATA must be set; StartsWith throws ArgumentNullException on a null
            // prefix.
            Assert.StartsWith(Environment.GetEnvironmentVariable("ANDROID_APP_DATA"), video);
            // Waits for both: the request logged by the server and the file on disk.
            RunningGame.WaitUntil(() => RunningGame.ServerLog.ToString().Contains("video Snow.mp4") && File.Exists(video));

            // Index 4 is the fifth chapter.
            var chapter = RunningGame.OnGame(() => LevelManager.LevelStruct[4]);
            var levels = RunningGame.OnGame(() => new SelectLevelScreen(chapter));
            // TryChangeTopScreen is retried on every poll until the level grid is on top.
            RunningGame.WaitUntil(() =>
            {
                if (ScreenManager.CurrentInstance.CurrentTopScreen == levels)
                    return true;
                ScreenManager.CurrentInstance.TryChangeTopScreen(levels);
                return false;
            });
            // Enter taps the first level button once the buttons are built.
            var enter = new InputState();
            enter.LastKeyboardStates[0] = new KeyboardState(Keys.Enter);
            // The video view writes its path to the console, which is swapped here and restored in
            // finally.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The stand-in video ends at once, so its start is seen in the output.
                RunningGame.WaitUntil(() =>
                {
                    // Input is sent on every poll, since the level buttons may not be built on the
                    // first ones.
                    levels.HandleInput(enter);
                    // Also stops once the grid leaves the top, so a missing output line fails at
                    // the assertion below instead of waiting on.
                    return output.ToString().Contains("VideoView: ") || ScreenManager.CurrentInstance.CurrentTopScreen != levels;
                });
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("VideoView: " + video, output.ToString());

            // The video reports its end: the level goes on.
            RunningGame.WaitUntil(() => !VideoManager.IsVideoPlaying);
            Assert.IsType<LevelScreen>(RunningGame.Top);
            // The level loads asynchronously; a non-null player means it has loaded.
            RunningGame.WaitUntil(() => LevelScreen.CurrentLevel.Path == chapter.Levels[0].Path && LevelScreen.CurrentLevel.Player != null);
            // Goes back to the start menu so later tests begin there.
            RunningGame.WaitUntil(() =>
            {
                if (ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen)
                    return true;
                ScreenManager.CurrentInstance.TryChangeTopScreen(StartScreen.CurrentInstance);
                return false;
            });
        }
    }
}
