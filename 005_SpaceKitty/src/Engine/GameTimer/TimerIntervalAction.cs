using System;

namespace SpaceKitty.Engine.GameTimer
{
    /// <summary>
    /// Repeating entry for Timer. When RemainingTime reaches zero it is reset to Interval and
    /// IntervalAction runs. Names are unique among interval timers.
    /// </summary>
    class TimerIntervalAction
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>
        /// The interval.
        /// </value>
        public TimeSpan Interval { get; set; }

        /// <summary>
        /// Gets or sets the remaining time.
        /// </summary>
        /// <value>
        /// The remaining time.
        /// </value>
        public TimeSpan RemainingTime { get; set; }

        /// <summary>
        /// Gets or sets the interval action.
        /// </summary>
        /// <value>
        /// The interval action.
        /// </value>
        public Action IntervalAction { get; set; }
    }
}
