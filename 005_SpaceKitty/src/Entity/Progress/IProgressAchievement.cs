using System;

namespace SpaceKitty.Entity.Progress
{
    /// <summary>
    /// Achievements that progress gradually and can report how far along they are.
    /// </summary>
    interface IProgressAchievement
    {
        /// <summary>
        /// Продвинутость в процентах 0-1
        /// </summary>
        float GetProcentageProgress();

        /// <summary>
        /// Получить прогресс в шагах
        /// </summary>
        int GetStepsProgress();
    }
}
