/*
 * Achievement based on total deaths. Every method sums DeathCount over all per-level progress
 * entries and compares the result to 9, which serves as the unlock threshold, the 100% mark and
 * the step maximum.
 */
using System;
using System.Linq;
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class TenDeath : IAchievement, IProgressAchievement
    {
        #region IAchievement implementation

        public string Code
        {
            get{ return "tenDeath"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["TenDeathAchievementTitle"]; }
        }

        public string Description
        {
            get{ return LocalizationManager.Instance["TenDeathAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(2, 0); }
        }

        #endregion

        #region IAchievement implementation

        /// <summary>
        /// The summed deaths across all levels must be at least 9 for the code to be returned;
        /// below that it is null.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.LevelsProgress.Sum(progress => progress.DeathCount) < 9)
            {
                return null;
            }
            return Code;
        }

        #endregion

        #region IProgressAchievement implementation

        /// <summary>
        /// Divides the summed deaths by 9 and scales to percent, e.g. 3 deaths give about 33.3; the
        /// result is clamped to 0–100.
        /// </summary>
        public float GetProcentageProgress()
        {
            return MathHelper.Clamp((ProgressManager.Instance.Summary.LevelsProgress.Sum(progress => progress.DeathCount) / (float)9) * 100F, 0, 100);
        }

        #endregion

        /// <summary>
        /// The sum is clamped to 0–9; the final return computes the same sum again over
        /// LevelsProgress instead of reusing value.
        /// </summary>
        public int GetStepsProgress()
        {
            var value = ProgressManager.Instance.Summary.LevelsProgress.Sum(progress => progress.DeathCount);
            if (value <= 0)
            {
                return 0;
            }
            if (value >= 9)
            {
                return 9;
            }
            return ProgressManager.Instance.Summary.LevelsProgress.Sum(progress => progress.DeathCount);
        }
    }
}
