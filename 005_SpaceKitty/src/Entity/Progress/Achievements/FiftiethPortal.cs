/*
 * Achievement that unlocks once the player has used portals at least 50 times, read from the
 * progress summary. Besides the unlock test, it reports progress toward 50 both as a percentage
 * and as a step count.
 */
using System;
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FiftiethPortal : IAchievement, IProgressAchievement
    {
        #region IAchievement implementation

        /// <summary>
        /// Stable code string that identifies this achievement when it unlocks.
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
        /// Returns the code once CountUsedPortal reaches 50, and null before that.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountUsedPortal < 50)
            {
                return null;
            }
            return Code;
        }

        #endregion

        #region IProgressAchievement implementation

        /// <summary>
        /// Scales the count to a 0–100 range, e.g. 20 portals give 40; counts above 50 clamp to
        /// 100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.Summary.CountUsedPortal / (float)50) * 100F, 0, 100);
        }
        #endregion

        /// <summary>
        /// Clamps the portal count to the 0–50 range, so 73 uses report 50 and negative counts
        /// report 0.
        /// </summary>
        public int GetStepsProgress()
        {
            if (ProgressManager.Instance.Summary.CountUsedPortal <= 0)
            {
                return 0;
            }
            if (ProgressManager.Instance.Summary.CountUsedPortal >= 50)
            {
                return 50;
            }
            return ProgressManager.Instance.Summary.CountUsedPortal;
        }
    }
}
