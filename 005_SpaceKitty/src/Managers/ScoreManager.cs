/*
 * Tracks one level attempt at a time. StartLevel zeroes the alien counter and coin reward and
 * stamps a start time, CollectAlien counts pickups during play, and EndLevel stamps the end time,
 * pays coins for newly reached alien counts on a win and hands the result to ProgressManager.
 * Because this state is static and shared, StartLevel must run before each attempt; otherwise
 * counts and times carry over from the previous one.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SpaceKitty.Analytics;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Screens;

namespace SpaceKitty.Managers
{
    /// <summary>
    /// Manager for taking and tallying player's game score.
    /// </summary>
    public static class ScoreManager
    {
        #region Field(s)
        
        /// <summary>
        /// Number of Alien collected.
        /// </summary>
        static int _alienCount;

        static DateTime _startLevelTime;
        static DateTime _endLevelTime;

        public static int LastCoinReward = 0;
        #endregion Field(s)

        #region Properties

        /// <summary>
        /// Number of Alien collected.
        /// </summary>
        public static int AlienCount { get { return _alienCount; } }

        /// <summary>
        /// Uses local clock time, and only describes the current attempt after EndLevel has set the
        /// end time.
        /// </summary>
        public static TimeSpan ElapsedTime { get { return _endLevelTime - _startLevelTime; } }

        #endregion Properties

        #region Method(s)

        /// <summary>
        /// Register alien collected.
        /// </summary>
        public static void CollectAlien()
        {
            _alienCount++;
        }

        /// <summary>
        /// Start the game.
        /// </summary>
        public static void StartLevel()
        {
            _alienCount = 0;
            LastCoinReward = 0;
            _startLevelTime = DateTime.Now;
        }

        /// <summary>
        /// Tally the game score.
        /// </summary>
        public static void EndLevel(bool isWin)
        {
            _endLevelTime = DateTime.Now;
            // The free-heart flag is cleared on every level end, win or loss.
            AddFreeHeart = false; 
            if (isWin)
            {
                var levelProgress = ProgressManager.Instance.Summary.LevelsProgress.FirstOrDefault(l => l.LevelPath == LevelScreen.CurrentLevel.Path);
                // On a first finish (no stored progress or FinishCount 0), analytics records the
                // level time and coins count from zero; otherwise coins count only above the
                // stored best alien count.
                if (levelProgress == null || levelProgress.FinishCount == 0)
                {
                    AnalyticsTracker.Instance.TrackLevelTime(LevelScreen.CurrentLevel, AnalyticsTimer.Instance.LevelTime);
                    RewardCoins(0, _alienCount);             
                }
                else
                {
                    RewardCoins(levelProgress.AlienCount, _alienCount);
                }
            }

            // Reported for wins and losses alike, along with how many Key objects in the level
            // were collected.
            ProgressManager.Instance.AddResultAsync(LevelScreen.CurrentLevel.Path, isWin, ElapsedTime, _alienCount, LevelScreen.CurrentLevel.Objects.OfType<Key>().Count(k => k.IsGet));
        }

        private static void RewardCoins(int lastCount, int newCount)
        {
            // No coins are paid when the new count does not beat the previous one, and
            // LastCoinReward keeps its value, which StartLevel sets to 0.
            if (lastCount >= newCount)
            {
                return;
            }

            int countToAdd = 0;
            if (lastCount < 1 && newCount >= 1)
            {
                countToAdd++;
            }

            if (lastCount < 2 && newCount >= 2)
            {
                countToAdd++;
            }

            // The thresholds pay 1 coin for the first alien, 1 for the second and 2 when exactly
            // three are held. For example, previous 1 and new 3 gives 1 + 2 = 3 coins, and a first
            // win with 3 gives 4.
            if (lastCount < 3 && newCount == 3 )
            {
                countToAdd += 2;
            }

            LastCoinReward = countToAdd;
            ProgressManager.Instance.AddCoins(countToAdd, true, false);
        }

        public static bool AddFreeHeart = false;
        
        #endregion Method(s)
    }
}
