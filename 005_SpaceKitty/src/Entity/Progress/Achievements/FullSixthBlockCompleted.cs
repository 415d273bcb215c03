/*
 * Achievement for the sixth chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullSixthBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullSixthBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullSixthBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullSixthBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(1, 2); }
        }

        /// <summary>
        /// Null if fewer than six chapters exist; otherwise index 5 is the sixth chapter, and only
        /// a total of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 6)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[5];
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
