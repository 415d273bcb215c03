using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.GameTimer
{
    /// <summary>
    /// Game-time scheduler. Nothing runs unless Update is called each frame.
    /// </summary>
    public class Timer
    {

        #region singleton patter
        private static Timer _instance;

        protected Timer()
        {
            _actions = new List<TimerAction>();
            _intervalActions = new List<TimerIntervalAction>();
        }

        public static Timer Instance
        {
            get
            {
                return _instance ?? (_instance = new Timer());
            }
        }
        #endregion


        /// <summary>
        /// List of timer only-once actions.
        /// </summary>
        private readonly List<TimerAction> _actions;

        /// <summary>
        /// List of timer interval repeatedly actions.
        /// </summary>
        private readonly List<TimerIntervalAction> _intervalActions;

        /// <summary>
        /// Runs one-shot actions before interval actions. Both lists are walked from the end so
        /// removals do not skip entries. Entries a callback adds land past the current index and
        /// first count down on the next Update.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Update only-once actions
            for (int i = _actions.Count - 1; i >= 0; i--)
            {
                _actions[i].RemainingTime -= gameTime.ElapsedGameTime;
                // Fires once the remaining time is 0 or below. A zero TimeSpan fires on the first
                // Update.
                if (_actions[i].RemainingTime.TotalSeconds < float.Epsilon)
                {
                    // Held by reference and removed with Remove after the callback, because the
                    // callback may add or remove timers and shift indexes.
                    TimerAction timerAction = _actions[i];
                    timerAction.FinishAction();
                    _actions.Remove(timerAction);
                    if (i > _actions.Count)
                    {
                        i = _actions.Count;
                    }
                }
            }

            // Update repeatedly actions
            for (int i = _intervalActions.Count - 1; i >= 0; i--)
            {
                _intervalActions[i].RemainingTime -= gameTime.ElapsedGameTime;
                if (_intervalActions[i].RemainingTime.TotalSeconds < float.Epsilon)
                {
                    // Reset before the callback, so the callback can remove itself. Overshoot is
                    // dropped and an entry fires at most once per Update. At 60 frames per second
                    // a 50 ms timer fires about every third Update.
                    _intervalActions[i].RemainingTime = _intervalActions[i].Interval;    // Reset counter
                    _intervalActions[i].IntervalAction();
                }
            }
        }



        /// <summary>
        /// Determines whether a timer with the specified name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        ///   <c>true</c> if a timer with the specified name exists; otherwise, <c>false</c>.
        /// </returns>
        public bool TimerExists(string name)
        {
            // Checks one-shot timers only.
            return _actions.Any(action => action.Name == name);
        }

        /// <summary>
        /// Adds the timer.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="finishedAction">The action to do after time is out.</param>
        /// <param name="name">The name.</param>
        public void AddTimer(TimeSpan time, Action finishedAction, string name = "")
        {
            // Duplicate names are allowed here.
            _actions.Add(new TimerAction{
                RemainingTime = time,
                FinishAction = finishedAction,
                Name = name
            });
        }

        /// <summary>
        /// Removes the timer.
        /// </summary>
        /// <param name="name">The name.</param>
        public void RemoveTimer(string name)
        {
            // Removes every match. i-- rechecks the entry that shifted into slot i.
            for (int i = 0; i < _actions.Count; i++)
            {
                if (_actions[i].Name==name)
                {
                    _actions.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Determines whether an interval timer with the specified name exists.
        /// </summary>
        /// <param name="name">The name of timer.</param>
        /// <returns>
        ///   <c>true</c> if an interval timer with the specified name exists; otherwise, <c>false</c>.
        /// </returns>
        public bool IntervalTimerExists(string name)
        {
            return _intervalActions.Any(action => action.Name == name);
        }

        /// <summary>
        /// Adds the interval timer.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="interval">The interval.</param>
        /// <param name="intervalAction">The interval action.</param>
        /// <returns>false when timer with the same name already exists.</returns>
        public bool AddIntervalTimer(string name, TimeSpan interval, Action intervalAction)
        {
            // Interval names stay unique. A second add with the same name keeps the existing timer
            // and its callback.
            if (IntervalTimerExists(name))
            {
                return false;
            }

            _intervalActions.Add(new TimerIntervalAction { 
                Name = name, 
                Interval = interval, 
                RemainingTime = interval,
                IntervalAction = intervalAction 
            });
            return true;
        }

        /// <summary>
        /// Removes the interval timer with specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>false if timer doesn't exist;</returns>
        public bool RemoveIntervalTimer(string name)
        {
            if (IntervalTimerExists(name))
            {
                // AddIntervalTimer keeps names unique, so the first match is the only one.
                for (int i = 0; i < _intervalActions.Count; i++)
                {
                    if (_intervalActions[i].Name == name)
                    {
                        _intervalActions.RemoveAt(i);
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
