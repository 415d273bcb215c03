/*
 * A scenario step that finishes once the current level's player angle is within 0.01 of the angle
 * passed to the constructor.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Screens;

namespace SpaceKitty.Entity.TutorialScenario
{
    internal class AngleWaiter : ITutorialScenario
    {
        private float _angle;

        public bool IsFinished { get; private set; }

        public AngleWaiter(float angle)
        {
            _angle = angle;
        }

        public void Activating(ContentManager content)
        {
            // Reset here so the same instance can be activated again, since Update only ever sets
            // it to true.
            IsFinished = false;
        }

        public void Update(GameTime gameTime)
        {
            var curAngle = LevelScreen.CurrentLevel.Player.Angle;

            if (Math.Abs(curAngle - _angle) < 0.01)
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
