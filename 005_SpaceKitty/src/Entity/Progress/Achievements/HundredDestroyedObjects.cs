/*
 * Achievement that unlocks once the destroyed breakable objects and breakable switches together
 * reach 100. Both counters come from the progress summary and are added in every method.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class HundredDestroyedObjects : IAchievement, IProgressAchievement
    {
        public string Code
        {
            get{ return "100DestroyedObjects"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["HundredDestroyedObjectsAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["HundredDestroyedObjectsAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(3, 3); }
        }

        /// <summary>
        /// Both counters count toward the same threshold; e.g. 60 plain breakables plus 40
        /// breakable switches unlock it.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch < 100)
            {
                return null;
            }
            return Code;
        }

        #region IProgressAchievement implementation

        /// <summary>
        /// With a target of 100 the combined sum is itself the percentage, so it is only clamped to
        /// 0–100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch), 0, 100);

        }

        #endregion

        /// <summary>
        /// The combined total is computed once and clamped to 0–100 for the step display.
        /// </summary>
        public int GetStepsProgress()
        {
            var value = ProgressManager.Instance.Summary.CountDestroyedBreakable + ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch;
            if (value <= 0)
            {
                return 0;
            }
            if (value >= 100)
            {
                return 100;
            }
            return value;
        }
    }
}
