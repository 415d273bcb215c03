/*
 * Player state contract: it advances with the game time and reacts to a PlayerAction value.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.Objects
{
    interface IPlayerState
    {
        void Update(GameTime gameTime);
        void HandleInput(PlayerAction playerAction);
    }
}
