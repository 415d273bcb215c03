/*
 * Achievement for the third chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullThirdBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullThirdBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullThirdBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullThirdBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(0, 3); }
        }

        /// <summary>
        /// Null if fewer than three chapters exist; otherwise index 2 is the third chapter, and
        /// only a total of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 3)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[2];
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
