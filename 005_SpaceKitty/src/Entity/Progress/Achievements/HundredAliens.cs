/*
 * Achievement that unlocks when ProgressManager's total of collected aliens reaches 100. It
 * reports progress toward that total both as a percentage and as a step count.
 */
using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class HundredAliens : IAchievement, IProgressAchievement
    {
        public string Code
        {
            get{ return "100aliens"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["HundredAliensAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["HundredAliensAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(2, 3); }
        }

        #region IAchievement implementation

        /// <summary>
        /// Returns the code at 100 or more collected aliens and null below that.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.CollectedAliens < 100)
            {
                return null;
            }
            return Code;
        }

        #endregion

        #region IProgressAchievement implementation

        /// <summary>
        /// With a target of exactly 100, the alien count is already the percentage, so it is only
        /// clamped: 37 aliens give 37, and 150 give 100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.CollectedAliens), 0, 100);
        }

        #endregion

        /// <summary>
        /// Clamps the count to the 0–100 range for display as steps.
        /// </summary>
        public int GetStepsProgress()
        {
            if (ProgressManager.Instance.CollectedAliens <= 0)
            {
                return 0;
            }
            if (ProgressManager.Instance.CollectedAliens >= 100)
            {
                return 100;
            }
            return ProgressManager.Instance.CollectedAliens;
        }
    }
}
