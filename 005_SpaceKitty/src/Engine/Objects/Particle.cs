using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.Objects
{
    /// <summary>
    /// World object that needs no tile collision: it animates and moves by its velocity.
    /// </summary>
    public abstract class Particle : GameObject
    {
        public override string SerializeState()
        {
            return null;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Enabled)
            {
                return;
            }

            base.Update(gameTime);
            WorldLocation += (Velocity + SystemVelocity) * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }
    }
}
