/*
 * Route contract that gives the next particle position and its mirrored position for a GameTime.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.Objects.Effects.AchievementsParticleSystem
{
    interface IParticlesRoute
    {
        Vector2 GetNextPosition(GameTime gameTime);
        Vector2 GetNextMirrorPosition(GameTime gameTime);
    }
}
