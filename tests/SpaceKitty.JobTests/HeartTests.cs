using System;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class HeartTests
    {
        [Fact]
        public void ALevelSpendsTheLastHeartThenAsksForHeartsWhichCoinsBuy()
        {
            RunningGame.AtStartMenu();
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.TryChangeTopScreen(new SelectChapterScreen()));
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SelectChapterScreen);
            RunningGame.OnGame(() => SelectChapterScreen.CurrentInstance.StartSelectChapter(LevelManager.LevelStruct[0]));
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SelectLevelScreen);
            RunningGame.OnGame(() =>
            {
                var summary = ProgressManager.Instance.Summary;
                // Seven at most, one left, and the last change stamped now so no heart comes back
                // during the test.
                summary.MaxHeartCount = 7;
                summary.HeartCount = 1;
                summary.LastChangeHeart = DateTime.Now;
                summary.CoinsCount = 100;
            });

            // From the ninth level on, playing costs a heart, and the countdown to the next starts.
            var level = LevelManager.LevelStruct[0].Levels[8];
            RunningGame.OnGame(() => SelectLevelScreen.CurrentInstance.StartSelectLevel(level));
            // Up to 60 seconds, as the level has to load before the heart is spent.
            RunningGame.WaitUntil(() => ProgressManager.Instance.HeartCount == 0, 60);
            RunningGame.WaitUntil(() => ProgressManager.Instance.RemaingNextRestoreHeartSecond() >= 410, 5);

            RunningGame.OnGame(() => LevelScreen.CurrentScreen.GoToSelectLevel());
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SelectLevelScreen);
            // With no heart left, starting the same level shows the popup instead of playing.
            RunningGame.OnGame(() => SelectLevelScreen.CurrentInstance.StartSelectLevel(level));
            Assert.IsType<HeartEndedPopup>(RunningGame.Top);

            RunningGame.Click(275, 27);
            // Buying refills to the maximum 7 and costs 70 coins: 100 - 70 = 30.
            Assert.Equal((7, 30), RunningGame.OnGame(() => (ProgressManager.Instance.HeartCount, ProgressManager.Instance.CoinsCount)));
            RunningGame.Click(314, 301);
            // The second click closes the popup back to the level grid.
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SelectLevelScreen);
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.TryChangeTopScreen(StartScreen.CurrentInstance));
            RunningGame.AtStartMenu();
        }
    }
}
