/*
 * Checks that progress and the sound switches survive a save and a fresh read. The two progress
 * tests serialize the live summary first and save it back in finally, so the game's own progress
 * stays as it was for later tests. The sound test instead builds a new SettingsManager by
 * reflection, as a new run would, after resetting its static switches.
 */
using System;
using System.Linq;
using System.Reflection;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class ProgressTests
    {
        [Fact]
        public void AWonLevelsAliensCoinsAndTheNextLevelAreSavedAndReadBack()
        {
            RunningGame.AtStartMenu();
            // The summary is kept as a serialized string so later changes to the live Summary
            // cannot alter the copy.
            var kept = RunningGame.OnGame(() => ProgressManagerHelper.SerializeSummaryProgress(ProgressManager.Instance.Summary));
            Levels.Open();
            try
            {
                var level = RunningGame.OnGame(() => LevelScreen.CurrentLevel);
                var next = RunningGame.OnGame(() => LevelManager.GetNextLevel(level).Path);
                var coins = RunningGame.OnGame(() =>
                {
                    // Three aliens, then a won level end: the same calls a level makes as the cat
                    // collects and reaches the door.
                    for (var i = 0; i < 3; i++)
                        ScoreManager.CollectAlien();
                    ScoreManager.EndLevel(true);
                    // Read right after the win, so the total already holds the reward.
                    return ProgressManager.Instance.CoinsCount;
                });

                // What the next run reads from disk, once the background save has written it.
                SummaryProgress saved = null;
                // The read is retried until the background save has written the next level; the
                // assignment keeps the last summary read for the asserts below.
                RunningGame.WaitUntil(() => (saved = ProgressManager.Instance.GetSummaryProgressAsync().Result).LevelsProgress.Any(p => p.LevelPath == next));
                var won = saved.LevelsProgress.Single(p => p.LevelPath == level.Path);
                Assert.Equal(1, won.FinishCount);
                Assert.Equal(3, won.AlienCount);
                Assert.Contains(saved.LevelsProgress, p => p.LevelPath == next);
                // The first finish rewards 1 + 1 + 2 coins for three aliens.
                Assert.Equal(4, ScoreManager.LastCoinReward);
                // The coin total on disk must match the one in memory after the win.
                Assert.Equal(coins, saved.CoinsCount);
            }
            finally
            {
                // Restoring in finally puts the player's progress back even when an assert failed.
                RunningGame.OnGame(() => ProgressManager.Instance.SaveSummaryProgressAsync(ProgressManagerHelper.DeserializeSummaryProgress(kept)));
                Levels.Leave();
            }
        }

        [Fact]
        public void AStartChecksTheSaveItReads()
        {
            RunningGame.AtStartMenu();
            var kept = RunningGame.OnGame(() => ProgressManagerHelper.SerializeSummaryProgress(ProgressManager.Instance.Summary));
            try
            {
                // A save from the old free levels starts over.
                var old = new SummaryProgress { CountChangedGravitation = 5 };
                // An entry with a path under the free levels folder makes this save count as old.
                old.LevelsProgress.Add(new LevelProgress(@"Levels\Free\1.xml"));
                RunningGame.OnGame(() => ProgressManager.Instance.SaveSummaryProgressAsync(old));
                // The read-back summary keeps no level entries at all.
                Assert.Empty(RunningGame.OnGame(() => ProgressManager.Instance.GetSummaryProgressAsync().Result).LevelsProgress);
                // One where the world never turned shows the store tutorials again.
                RunningGame.OnGame(() => ProgressManager.Instance.SaveSummaryProgressAsync(new SummaryProgress { HeartTutorialCount = 2, SkillTutorialCount = 2 }));
                var read = RunningGame.OnGame(() => ProgressManager.Instance.GetSummaryProgressAsync().Result);
                // The sum is zero only if both stored counts of 2 were reset on reading.
                Assert.Equal(0, read.HeartTutorialCount + read.SkillTutorialCount);
            }
            finally
            {
                RunningGame.OnGame(() => ProgressManager.Instance.SaveSummaryProgressAsync(ProgressManagerHelper.DeserializeSummaryProgress(kept)));
            }
        }

        [Fact]
        public void TheSoundSwitchesComeBackAsTheLastRunLeftThem()
        {
            try
            {
                // Muted from the menu, then the music turned back on: the stored master stays off.
                RunningGame.OnGame(() =>
                {
                    SettingsManager.Instance.SoundOn = false;
                    SettingsManager.Instance.MusicOn = true;
                });
                // NextRun resets the static switches and builds a new manager, which then has only
                // the stored values to go by.
                RunningGame.OnGame(NextRun);
                Assert.True(RunningGame.OnGame(() => SettingsManager.Instance.SoundOn && SettingsManager.Instance.MusicOn));
                // After that run the effects stay off while the audio is not muted.
                Assert.False(RunningGame.OnGame(() => SettingsManager.Instance.EffectOn || AudioManager.Mute));

                RunningGame.OnGame(() => SettingsManager.Instance.SoundOn = false);
                RunningGame.OnGame(NextRun);
                // Sound turned off on its own brings every switch back off, and the audio muted.
                Assert.False(RunningGame.OnGame(() => SettingsManager.Instance.SoundOn || SettingsManager.Instance.MusicOn || SettingsManager.Instance.EffectOn));
                Assert.True(RunningGame.OnGame(() => AudioManager.Mute));
            }
            finally
            {
                // Sound is turned back on for the tests that follow.
                RunningGame.OnGame(() => SettingsManager.Instance.SoundOn = true);
            }
        }

        /// <summary>A new run's settings: the switches at their defaults, then the manager reads the stored ones.</summary>
        private static void NextRun()
        {
            // Each private static switch is set to true first, so any false seen after the new run
            // must come from what the constructor reads.
            foreach (var name in new[] { "_soundOn", "_effectOn", "_musicOn" })
                typeof(SettingsManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            // Passing true lets CreateInstance call SettingsManager's non-public parameterless
            // constructor.
            Activator.CreateInstance(typeof(SettingsManager), true);
        }
    }
}
