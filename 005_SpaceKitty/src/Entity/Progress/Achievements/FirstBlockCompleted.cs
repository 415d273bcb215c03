/*
 * Achievement that unlocks when the twentieth level of the first chapter has been finished at
 * least once. It reads the chapter layout from LevelManager and the per-level records from
 * ProgressManager.
 */
using System;
using System.Linq;
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FirstBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "firstBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FirstBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FirstBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(0, 0); }
        }


        /// <summary>
        /// Null when the first chapter has fewer than 20 levels; otherwise the level at index 19 is
        /// the one that has to be finished.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct[0].Levels.Count < 20)
            {
                return null;
            }
            var lastLevelPath = LevelManager.LevelStruct[0].Levels[19].Path;
            // Matches on a substring of the recorded path, so any progress entry whose LevelPath
            // contains that level path and has a FinishCount above zero counts.
            var progress = ProgressManager.Instance.Summary.LevelsProgress.FirstOrDefault(l => l.LevelPath.Contains(lastLevelPath) && l.FinishCount > 0);
            if (progress == null)
            {
                return null;
            }
            return Code;
        }
    }
}
