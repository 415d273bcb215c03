/*
 * Achievement based on destroyed breakable objects and breakable switches combined, with 500 as
 * the unlock threshold, the 100% mark and the step maximum.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class ThousandDestroyedObjects : IAchievement, IProgressAchievement
    {
        public string Code
        {
            get{ return "1000DestroyedObjects"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["ThousandDestroyedObjectsAchievementTitle"]; }
        }

        public string Description
        {
            get { return LocalizationManager.Instance["ThousandDestroyedObjectsAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(4, 0); }
        }

        /// <summary>
        /// Both counters are summed; the code is returned once the sum reaches 500.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch < 500)
            {
                return null;
            }
            return Code;
        }

        #region IProgressAchievement implementation

        /// <summary>
        /// Percentage is the combined sum divided by 500 and scaled to percent, e.g. 250 gives 50,
        /// clamped to 0–100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp(((ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch) / (float)500) * 100f, 0, 100);
        }

        #endregion

        /// <summary>
        /// The combined total is clamped to 0–500 for the step display.
        /// </summary>
        public int GetStepsProgress()
        {
            var value = ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch;
            if (value <= 0)
            {
                return 0;
            }
            if (value >= 500)
            {
                return 500;
            }
            return value;
        }
    }
}
