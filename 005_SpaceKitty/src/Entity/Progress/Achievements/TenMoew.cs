/*
 * Achievement driven by CountMoew in the progress summary, with 3 as the unlock threshold, the
 * 100% mark and the step maximum.
 */
using System;
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class TenMoew : IAchievement, IProgressAchievement
    {
        #region IAchievement implementation

        public string Code
        {
            get{ return "10moew"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["TenMoewAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["TenMoewAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(3, 0); }
        }

        /// <summary>
        /// Returns the code once CountMoew is 3 or more, otherwise null.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountMoew < 3)
            {
                return null;
            }
            return Code;
        }

        #endregion

        #region IProgressAchievement implementation

        /// <summary>
        /// Percentage is CountMoew divided by 3 and scaled to percent, e.g. 2 gives about 66.7,
        /// clamped to 0–100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.Summary.CountMoew / (float)3) * 100F, 0, 100);
        }

        #endregion

        /// <summary>
        /// Clamps CountMoew to 0–3 for the step display.
        /// </summary>
        public int GetStepsProgress()
        {
            if (ProgressManager.Instance.Summary.CountMoew <= 0)
            {
                return 0;
            }
            if (ProgressManager.Instance.Summary.CountMoew >= 3)
            {
                return 3;
            }
            return ProgressManager.Instance.Summary.CountMoew;
        }
    }
}
