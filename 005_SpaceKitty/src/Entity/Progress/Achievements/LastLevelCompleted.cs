/*
 * Achievement that unlocks once the final level of the final chapter has been finished at least
 * once. It reads the chapter layout from LevelManager and the per-level records from
 * ProgressManager.
 */
using System;
using System.Linq;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class LastLevelCompleted : IAchievement
    {
        public string Code
        {
            get{ return "lastLevelCompleted"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["LastLevelCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["LastLevelCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(2, 2); }
        }

        /// <summary>
        /// Null unless at least two chapters are loaded; the target is the last level of the last
        /// chapter.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 2)
            {
                return null;
            }

            var lastLevelPath = LevelManager.LevelStruct.Last().Levels.Last().Path;
            // Matches on a substring of the recorded path, so any entry whose LevelPath contains
            // the target path and has a FinishCount above zero counts.
            var progress = ProgressManager.Instance.Summary.LevelsProgress.FirstOrDefault(l => l.LevelPath.Contains(lastLevelPath) && l.FinishCount > 0);
            if (progress == null)
            {
                return null;
            }
            return Code;
        }
    }
}
