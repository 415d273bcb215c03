/*
 * Tutorial step that finishes once the player's world center falls inside one target map cell.
 * Each Update converts the player's position with TileMap.GetCellByPixel and compares the result
 * with the stored target. It draws nothing, and HandleInput always returns true.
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
    public class PositionWaiter : ITutorialScenario
    {
        /// <summary>
        /// Target cell, compared with == against the result of GetCellByPixel, so it must be given
        /// in the same cell units and not in pixels.
        /// </summary>
        private Vector2 _position;

        public bool IsFinished { get; private set; }

        public PositionWaiter(Vector2 position)
        {
            _position = position;
        }


        public void Activating(ContentManager content)
        {
            IsFinished = false;
        }

        public void Update(GameTime gameTime)
        {
            var curPlayerPos = TileMap.GetCellByPixel(Screens.LevelScreen.CurrentLevel.Player.WorldCenter);

            // Nothing here clears IsFinished; only Activating resets it.
            if(curPlayerPos == _position) IsFinished = true;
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
