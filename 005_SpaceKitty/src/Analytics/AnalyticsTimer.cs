/*
 * Accumulates three separate running totals (menu, game and level time) by adding each frame's
 * elapsed game time to whichever of them is flagged as running, and also holds a completed-level
 * count that callers set directly. A single lazily created instance holds all of this state, so
 * Start, Stop and Reset calls made from anywhere act on the same totals. Time only advances while
 * Update is called every frame.
 */
using System;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Analytics
{
    internal class AnalyticsTimer
    {
        /// <summary>
        /// Created on the first read of Instance; the constructor is private, so no other instance
        /// can exist.
        /// </summary>
        private static AnalyticsTimer _instance;
        private AnalyticsTimer()
        {
            MenuTime = TimeSpan.FromSeconds(0);
            GameTime = TimeSpan.FromSeconds(0);
            LevelTime = TimeSpan.FromSeconds(0);

            MenuTimerRunning = false;
            GameTimerRunning = false;
            LevelTimerRunning = false;

            CompletedLevels = 0;
        }

        public static AnalyticsTimer Instance
        {
            // The ?? assigns a new instance only while the field is still null, so every later
            // read returns the same object.
            get { return _instance ?? (_instance = new AnalyticsTimer()); }
        }

        public bool MenuTimerRunning
        {
            get;
            private set;
        }

        public bool GameTimerRunning
        {
            get;
            private set;
        }

        public bool LevelTimerRunning
        {
            get;
            private set;
        }

        public TimeSpan MenuTime
        {
            get;
            private set;
        }

        public TimeSpan GameTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Derived on each read rather than stored; for example, 2 minutes of menu time plus 5 of
        /// game time gives 7. Level time is not part of the sum.
        /// </summary>
        public TimeSpan TotalTime
        {
            get { return MenuTime + GameTime; }
        }

        public TimeSpan LevelTime
        {
            get;
            private set;
        }

        public int CompletedLevels { get; set; }

        /// <summary>
        /// Every running timer gets the same frame delta, so menu and game time both grow in one
        /// frame if both are started. Stopped timers keep their current value.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            var delta = gameTime.ElapsedGameTime;

            if (MenuTimerRunning)
                MenuTime += delta;

            if (GameTimerRunning)
                GameTime += delta;

            if (LevelTimerRunning)
                LevelTime += delta;
        }

        public void StartMenuTimer()
        {
            MenuTimerRunning = true;
        }

        public void StopMenuTimer()
        {
            MenuTimerRunning = false;
        }

        /// <summary>
        /// Reset both stops and zeroes the timer, so it must be started again before it counts.
        /// </summary>
        public void ResetMenuTimer()
        {
            MenuTimerRunning = false;
            MenuTime = TimeSpan.FromSeconds(0);
        }

        public void StartGameTimer()
        {
            GameTimerRunning = true;
        }

        public void StopGameTimer()
        {
            GameTimerRunning = false;
        }

        public void ResetGameTimer()
        {
            GameTimerRunning = false;
            GameTime = TimeSpan.FromSeconds(0);
        }

        public void StartLevelTimer()
        {
            LevelTimerRunning = true;
        }

        public void StopLevelTimer()
        {
            LevelTimerRunning = false;
        }

        public void ResetLevelTimer()
        {
            LevelTimerRunning = false;
            LevelTime = TimeSpan.FromSeconds(0);
        }
    }
}
