/*
 * Tutorial step that waits a fixed time, measured from the first Update in which the camera
 * director's current action is FocusCameraOnPlayer. The step then finishes from a Timer callback
 * rather than from Update itself. HandleInput always returns true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Entity.TutorialScenario;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using Timer = SpaceKitty.Engine.GameTimer.Timer;

namespace SpaceKitty.Entity.TutorialScenario
{
    internal class TutorialWaiter : ITutorialScenario
    {
        /// <summary>
        /// Set once the timer is scheduled, so it is added only once per instance.
        /// </summary>
        private bool _isActivate;
        private readonly TimeSpan _span;

        public bool IsFinished { get; private set; }

        public TutorialWaiter(TimeSpan span)
        {
            _span = span;
        }


        public void Activating(ContentManager content)
        {
            IsFinished = false;
        }

        public void Update(GameTime gameTime)
        {
            var isCameraInIdle = CameraDirector.Instance.CurrentAction is FocusCameraOnPlayer;
            // Does nothing while the camera is still running any other action, and does nothing
            // after the timer has been scheduled.
            if (!isCameraInIdle || _isActivate) return;


            _isActivate = true;
            // Unnamed timer; when _span elapses, its callback sets IsFinished.
            Timer.Instance.AddTimer(_span, () => { IsFinished = true; });
        }

        public void Draw(SpriteBatch spriteBatch)
        {
        }

        public bool HandleInput(InputState input)
        {
            return true;
        }
    }
}
