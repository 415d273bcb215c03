using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using SpaceKitty.Android;
using SpaceKitty.Engine;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class StartTests
    {
        [Fact]
        public void TheLauncherStartsTheGameOnTheStartMenuOverTheSpaceBackground()
        {
            RunningGame.AtStartMenu();
            var screens = RunningGame.OnGame(() => ScreenManager.CurrentInstance.GetScreens());
            // The space background is the bottom of the screen stack and the start menu its top.
            Assert.IsType<SpaceBackgroundScreen>(screens.First());
            Assert.IsType<StartScreen>(screens.Last());
            // The level struct is already loaded when the start menu shows.
            Assert.NotEmpty(RunningGame.OnGame(() => LevelManager.LevelStruct));
        }

        [Fact]
        public void TheBackKeyOnTheStartMenuDoesNothing()
        {
            RunningGame.AtStartMenu();
            var screens = RunningGame.OnGame(() => ScreenManager.CurrentInstance.GetScreens());
            RunningGame.Back();
            // An empty call gives the game a turn to handle the back key before the screens are
            // compared.
            RunningGame.OnGame(() => { });
            // The lists must hold the same screens in the same order.
            Assert.Equal(screens, RunningGame.OnGame(() => ScreenManager.CurrentInstance.GetScreens()));
        }

        [Fact]
        public void AGameKilledInTheBackgroundComesBackOnTheLevelGridItLeft()
        {
            RunningGame.AtStartMenu();
            // Index 1 is the second chapter.
            var chapter = RunningGame.OnGame(() => LevelManager.LevelStruct[1]);
            var chapters = Chapters.Open();
            RunningGame.OnGame(() => chapters.StartSelectChapter(chapter));
            Chapters.WaitFor<SelectLevelScreen>();
            // Leaving the foreground saves the open screen and its chapter.
            RunningGame.OnGame(() => typeof(GamePage).GetMethod("OnPause", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GamePage.Instance, null));
            // Saving may land later, so both keys are polled: the screen's class name and the
            // chapter name.
            RunningGame.WaitUntil(() => Settings.GetString("currentScreen", "") == "SelectLevelScreen" && Settings.GetString("chapter", "") == chapter.Name);

            Relaunch();
            var grid = Chapters.WaitFor<SelectLevelScreen>();
            Assert.Equal(chapter.Name, Chapters.Field<Chapter>(grid, "_chapter").Name);
            // Relaunch set this flag; the restored game must have cleared it.
            Assert.False(global::SpaceKitty.SpaceKitty.IsTerminanted);
            Chapters.Leave();
        }

        [Fact]
        public void AGameKilledInALevelComesBackInThatLevel()
        {
            RunningGame.AtStartMenu();
            var level = RunningGame.OnGame(() => LevelManager.LevelStruct[0].Levels[3]);
            // Writes the saved state by hand, as if the game was killed while paused in the fourth
            // level (index 3) of the first chapter.
            RunningGame.OnGame(() => Settings.Edit().PutString("currentScreen", "PauseScreen").PutString("levelPath", level.Path).Commit());

            Relaunch();
            Chapters.WaitFor<LevelScreen>();
            // The level loads asynchronously; a non-null player means it is ready to read.
            RunningGame.WaitUntil(() => LevelScreen.CurrentLevel != null && LevelScreen.CurrentLevel.Player != null);
            Assert.Equal(level.Path, RunningGame.OnGame(() => LevelScreen.CurrentLevel.Path));
            Assert.False(global::SpaceKitty.SpaceKitty.IsTerminanted);
            Chapters.Leave();
        }

        private static ISharedPreferences Settings
        {
            get { return Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private); }
        }

        /// <summary>Android starts the killed game again with its saved state: the splash comes first.</summary>
        private static void Relaunch()
        {
            RunningGame.OnGame(() =>
            {
                // Marks the relaunch of a killed game; the tests expect the restored game to clear
                // it.
                global::SpaceKitty.SpaceKitty.IsTerminanted = true;
                foreach (var screen in ScreenManager.CurrentInstance.GetScreens())
                    ScreenManager.CurrentInstance.RemoveScreen(screen);
                ScreenManager.CurrentInstance.AddScreen(new MineRioSplashScreen());
            });
        }
    }
}
