/*
 * Achievement that unlocks after 100 portal uses, read from the progress summary. It reports
 * progress toward 100 both as a percentage and as a step count.
 */
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class HundredPortal : IAchievement, IProgressAchievement
    {
        #region IAchievement implementation

        /// <summary>
        /// This code string is what TestUnlock returns when the achievement unlocks.
        /// </summary>
        public string Code
        {
            get{ return "fiftiethPortal"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FiftiethPortalAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["FiftiethPortalAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(2, 1); }
        }

        #endregion

        #region IAchievement implementation

        /// <summary>
        /// Null below 100 portal uses; at 100 or more the code is returned.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountUsedPortal < 100)
            {
                return null;
            }
            return Code;
        }

        #endregion

        #region IProgressAchievement implementation

        /// <summary>
        /// Because the target is 100, the portal count maps directly to a percentage and is only
        /// clamped, e.g. 64 uses give 64.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.Summary.CountUsedPortal), 0, 100);
        }
        #endregion


        /// <summary>
        /// Clamps the portal count to 0–100, so 130 uses report 100 steps.
        /// </summary>
        public int GetStepsProgress()
        {
            if (ProgressManager.Instance.Summary.CountUsedPortal <= 0)
            {
                return 0;
            }
            if (ProgressManager.Instance.Summary.CountUsedPortal >= 100)
            {
                return 100;
            }
            return ProgressManager.Instance.Summary.CountUsedPortal;
        }
    }
}
