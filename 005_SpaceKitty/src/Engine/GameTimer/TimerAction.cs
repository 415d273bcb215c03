using System;

namespace SpaceKitty.Engine.GameTimer
{
    /// <summary>
    /// One-shot entry for Timer. RemainingTime drops by elapsed game time each Update, and
    /// FinishAction runs once it reaches zero, after which the entry is removed.
    /// </summary>
    class TimerAction
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the remaining time.
        /// </summary>
        /// <value>
        /// The remaining time.
        /// </value>
        public TimeSpan RemainingTime { get; set; }

        /// <summary>
        /// Gets or sets the finish action.
        /// </summary>
        /// <value>
        /// The finish action.
        /// </value>
        public Action FinishAction { get; set; }
    }
}
