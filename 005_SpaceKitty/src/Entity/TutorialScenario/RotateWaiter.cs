/*
 * Tutorial step with no visuals that finishes after the camera has made a given number of smooth
 * rotations. Update detects each rotation ending through Camera.IsSmoothRotation and counts down.
 * HandleInput always returns true.
 */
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
    internal class RotateWaiter : ITutorialScenario
    {
        private int _rotateCount;
        private bool _isActivate;
        /// <summary>
        /// Set while a rotation is under way so its end can be counted on a later frame.
        /// </summary>
        private bool _startRotating;

        public bool IsFinished { get; private set; }

        public RotateWaiter(int rotateCount)
        {
            _rotateCount = rotateCount;
        }


        public void Activating(ContentManager content)
        {
            IsFinished = false;
        }

        public void Update(GameTime gameTime)
        {
            if (Camera.IsSmoothRotation)
            {
                _startRotating = true;
            }

            // Counts one rotation when IsSmoothRotation is off again after having been on.
            if (!Camera.IsSmoothRotation && _startRotating)
            {
                _rotateCount--;
                _startRotating = false;
            }
            // Finishes only when the count is exactly 0, so a step built with 0 finishes on its
            // first Update.
            if (_rotateCount == 0)
            {
                IsFinished = true;
            }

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
