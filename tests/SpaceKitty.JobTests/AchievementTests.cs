using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Entity.Progress.Achievements;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class AchievementTests
    {
        [Fact]
        public void DyingOnASpikeEarnsAnAchievementWhosePopupSharesAndTheListShowsItUnlocked()
        {
            LevelPlay.Start(1, 5);

            var played = RunningGame.OnGame(() => LevelScreen.CurrentLevel);
            // The code is removed first so this death unlocks it again, even if an earlier test
            // earned it.
            RunningGame.OnGame(() => ProgressManager.Instance.Summary.AchievementCodeUnlock.Remove("firstDeathOnSpike"));
            // Sets off the level's first spike directly rather than walking the cat there.
            RunningGame.OnGame(() => played.Objects.OfType<Spike>().First().PlayerActive());
            Assert.True(RunningGame.OnGame(() => ProgressManager.Instance.IsUnlock("firstDeathOnSpike")));
            RunningGame.WaitUntil(() => AchievementPopup.IsShow);

            // Back in the restarted level, the banner's share button sends the achievement's title.
            RunningGame.WaitUntil(() => LevelScreen.CurrentLevel != played && LevelScreen.CurrentLevel.Player != null);
            var title = RunningGame.OnGame(() => new FirstDeathOnSpike().Title);
            var shared = new StringWriter();
            // The share intent is read from the console output; the writer is put back in finally
            // so a failing click leaves later tests writing to the real console.
            var console = Console.Out;
            Console.SetOut(shared);
            try { RunningGame.Click(293, -333); }
            finally { Console.SetOut(console); }
            Assert.Contains("act=android.intent.action.SEND typ=text/plain android.intent.extra.TEXT=#SpaceKitty - " + title + " :)", shared.ToString());

            RunningGame.OnGame(() => LevelScreen.CurrentScreen.GoToSelectLevel());
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SelectLevelScreen);
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.TryChangeTopScreen(new AchievementsScreen()));
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is AchievementsScreen);
            // The list is built on a task of its own; the earned ones are listed with a share button.
            var list = (UIListBox)typeof(AchievementsScreen).GetField("_achievementList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(RunningGame.Top);
            RunningGame.WaitUntil(() => list.Items.Count == AchievementsFactory.GetList().Count);
            var rows = RunningGame.OnGame(() => list.Items.Select(row => row.Childrens.OfType<SimpleButton>().Any()).ToList());
            // In factory order, a row has a share button exactly when its achievement is unlocked.
            Assert.Equal(RunningGame.OnGame(() => AchievementsFactory.GetList().Select(a => ProgressManager.Instance.IsUnlock(a.Code)).ToList()), rows);

            RunningGame.OnGame(() => RunningGame.Top.BackButton());
            // Each test ends at the start menu, where the next one expects to begin.
            RunningGame.AtStartMenu();
        }
    }
}
