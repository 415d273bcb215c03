/*
 * Achievement for the fourth chapter: it unlocks when the aliens collected across that chapter, as
 * reported by ProgressManager, add up to exactly 60.
 */
using System.Linq;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FullFourthBlockCompleted : IAchievement
    {
        public string Code
        {
            get{ return "fullFourthBlock"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FullFourthBlockCompletedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FullFourthBlockCompletedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(1, 0); }
        }

        /// <summary>
        /// Null if fewer than four chapters exist; otherwise index 3 is the fourth chapter, and
        /// only a total of exactly 60 returns the code.
        /// </summary>
        public string TestUnlock()
        {
            if (LevelManager.LevelStruct.Count < 4)
            {
                return null;
            }
            var chapterForTest = LevelManager.LevelStruct[3];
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
