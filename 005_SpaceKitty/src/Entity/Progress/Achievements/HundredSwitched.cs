using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
    /// <summary>
    /// Unlocks after 100 gravity changes and reports progress toward that count.
    /// </summary>
    class HundredSwitched : IAchievement, IProgressAchievement
    {
        public string Code
        {
            get{ return "100Switched"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["HundredSwitchedAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["HundredSwitchedAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(3, 1); }
        }

        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountChangedGravitation < 100)
            {
                return null;
            }
            return Code;
        }

        #region IProgressAchievement implementation

        public float GetProcentageProgress()
        {
            // With a target of 100, the clamped count is already the percentage.
            return MathHelper.Clamp((ProgressManager.Instance.Summary.CountChangedGravitation), 0, 100);
        }

        #endregion

        /// <summary>
        /// Returns the gravity change count clamped to 0..100.
        /// </summary>
        public int GetStepsProgress()
        {
            if (ProgressManager.Instance.Summary.CountChangedGravitation <= 0)
            {
                return 0;
            }
            if (ProgressManager.Instance.Summary.CountChangedGravitation >= 100)
            {
                return 100;
            }
            return ProgressManager.Instance.Summary.CountChangedGravitation;
        }
    }
}
