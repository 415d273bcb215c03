using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics.CameraActions;

namespace SpaceKitty.Engine.Graphics
{
    /// <summary>
    /// Manage cameras actions
    /// </summary>
    class CameraDirector
    {
        private static CameraDirector _instance;
        private readonly Queue<CameraAction> _actions;

        /// <summary>
        /// Camera is active?
        /// </summary>
        public bool Active = true;

        /// <summary>
        /// Return the active sequence
        /// </summary>
        public static CameraDirector Instance => _instance ?? (_instance = new CameraDirector());

        /// <summary>
        /// Is cameraing?
        /// </summary>
        public bool Running;

        /// <summary>
        /// Current action
        /// </summary>
        public CameraAction CurrentAction
        {
            get
            {
                // The head is the running action; null when empty.
                return _actions.Count <= 0 ? null : _actions.Peek();
            }
        }

        protected CameraDirector()
        {
            _actions = new Queue<CameraAction>();
        }

        /// <summary>
        /// Add a action
        /// </summary>
        /// <param name="action"></param>
        public void AddActionInEnd(CameraAction action)
        {
            _actions.Enqueue(action);
            // If the length is 1, the no action are running, activate
            if (_actions.Count == 1)
            {
                // Only an action arriving at an empty queue is activated here; later ones are
                // activated in Update when the one before them finishes.
                _actions.Peek().Activating();
            }
        }

        /// <summary>
        /// Clear actions
        /// </summary>
        public void Clear()
        {
            // Running stays unchanged until the next active Update.
            _actions.Clear();
        }

        /// <summary>
        /// Update actions
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            // While paused, the queue is frozen and Running keeps its last value.
            if (!Active) return;

            if (_actions.Count <= 0)
            {
                Running = false;
                return;
            }

            Running = true;
            var current = _actions.Peek();
            current.Update(gameTime);

            if (!current.IsFinished) return;
            // Fineshed
            _actions.Dequeue();
            if (_actions.Count > 0)
            {
                // Activated in the same frame the previous action finishes, but first updated on
                // the next Update.
                _actions.Peek().Activating();
            }
        }
    }
}
