/*
 * Achievement for the fifth chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullFifthBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullFifthBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullFifthBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullFifthBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(1, 1); }
        }

        /// <summary>
        /// Null if fewer than five chapters exist; otherwise index 4 is the fifth chapter, and only
        /// a total of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 5)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[4];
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
