/*
 * Achievement for the second chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullSecondBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullSecondBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullSecondBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullSecondBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(0, 2); }
        }

        /// <summary>
        /// Null if fewer than two chapters exist; otherwise index 1 is the second chapter, and only
        /// a total of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 2)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[1];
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
