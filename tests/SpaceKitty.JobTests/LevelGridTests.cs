using System.Collections.Generic;
using System.Linq;
using SpaceKitty.Engine.UI;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class LevelGridTests
    {
        [Fact]
        public void TheGridShowsCollectedAliensAndOpensTheFirstAndPlayedLevelsOnly()
        {
            // The level list and the progress are loaded once the start menu shows.
            RunningGame.AtStartMenu();
            var chapter = RunningGame.OnGame(() => LevelManager.LevelStruct[0]);
            var summary = RunningGame.OnGame(() => ProgressManager.Instance.Summary);
            // Kept so the real progress is put back in finally.
            var kept = summary.LevelsProgress;
            // The first level won with two aliens, which opened the second.
            RunningGame.OnGame(() => summary.LevelsProgress = new List<LevelProgress>
            {
                new LevelProgress(chapter.Levels[0].Path) { AlienCount = 2, FinishCount = 1 },
                new LevelProgress(chapter.Levels[1].Path)
            });
            try
            {
                var chapters = Chapters.Open();
                RunningGame.OnGame(() => chapters.StartSelectChapter(chapter));
                var screen = Chapters.WaitFor<SelectLevelScreen>();
                RunningGame.WaitUntil(() => !Chapters.Field<bool>(screen, "_isLoading"));

                // Reads the screen's private fields by name.
                var tiles = Chapters.Field<List<IUIObject>>(screen, "_uiObjects").OfType<LevelButton>().ToList();
                Assert.Equal(chapter.Levels.Count, tiles.Count);
                // A tile's progress is its collected aliens: 2 on the won level, 0 elsewhere.
                Assert.Equal(new[] { 2, 0, 0 }, tiles.Take(3).Select(t => t.Progress));
                // The first level is always open; the second is open because it has a progress
                // entry.
                Assert.Equal(new[] { true, true, false }, tiles.Take(3).Select(t => t.IsUnlock));
                Assert.All(tiles.Skip(2), t => Assert.False(t.IsUnlock));
                // The total counts three aliens per level: with 20 levels it reads "2/60".
                Assert.Equal("2/" + chapter.Levels.Count * 3, Chapters.Field<UIText>(screen, "_globalStatisticsLabel").Text);
            }
            finally
            {
                RunningGame.OnGame(() => summary.LevelsProgress = kept);
                Chapters.Leave();
            }
        }
    }
}
