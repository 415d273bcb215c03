/*
 * Achievement for the first chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullFirstBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullFirstBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullFirstBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullFirstBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(0, 1); }
        }

        /// <summary>
        /// Null if no chapters are loaded; otherwise index 0 is the first chapter, and only a total
        /// of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 1)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[0];
            // The chapter's collected total comes from ProgressManager, which receives the whole
            // chapter entry from LevelManager.
            int sumCatCount = ProgressManager.Instance.CollectedAliensInChapter(chapterForTest);
            if (sumCatCount != 60)
            {
                return null;
            }
            return Code;
        }
    }
}
