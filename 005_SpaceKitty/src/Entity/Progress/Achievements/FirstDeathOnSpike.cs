/*
 * Achievement that unlocks after the first death on a spike, as counted by CountDeathOnSpike in
 * the progress summary.
 */
using System;
using SpaceKitty.Managers;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class FirstDeathOnSpike : IAchievement
    {
        public string Code
        {
            get{ return "firstDeathOnSpike"; }
        }

        public string Title
        {
            get{ return LocalizationManager.Instance["FirstDeathOnSpikeAchievementTitle"]; }
        }

        public string Description
        {
            get { return LocalizationManager.Instance["FirstDeathOnSpikeAchievementDescription"]; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(1, 3); }
        }

        #region IAchievement implementation

        /// <summary>
        /// Any count above zero unlocks it; zero or less returns null.
        /// </summary>
        public string TestUnlock()
        {
            if (ProgressManager.Instance.Summary.CountDeathOnSpike <= 0)
            {
                return null;
            }
            return Code;
        }

        #endregion
    }
}
