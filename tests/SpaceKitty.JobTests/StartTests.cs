using System.Linq;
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
            Assert.IsType<SpaceBackgroundScreen>(screens.First());
            Assert.IsType<StartScreen>(screens.Last());
            Assert.NotEmpty(RunningGame.OnGame(() => LevelManager.LevelStruct));
        }
    }
}
