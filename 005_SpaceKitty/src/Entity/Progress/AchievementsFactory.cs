/*
 * Builds the list of achievement objects the game works with, in a fixed order.
 */
using System;
using System.Collections.Generic;
using SpaceKitty.Entity.Progress.Achievements;

namespace SpaceKitty.Entity.Progress
{
    static class AchievementsFactory
    {
        /// <summary>
        /// Each call creates fresh instances, so callers do not share achievement objects between
        /// separate lists.
        /// </summary>
        public static List<IAchievement> GetList()
        {
            return new List<IAchievement>()
            {
                new TutorialCompleted(),
                new FirstDeathOnSpike(),
                new FirstBlockCompleted(),
                new FullFirstBlockCompleted(),
                new HundredAliens(),
                new FullSecondBlockCompleted(),
                new HundredSwitched(),
                new FullThirdBlockCompleted(),
                new HundredDestroyedObjects(),
                new FullFourthBlockCompleted(),
                new HundredPortal(),
                new LastLevelCompleted(),
                new TenDeath(),
                new ThreeHundredAliens(),
                new TenMoew(),
                new ThousandSwitched(),
                new ThousandDestroyedObjects()
            };
        }
    }
}
