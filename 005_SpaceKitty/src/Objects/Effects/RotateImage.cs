/*
 * A UI image that spins continuously at 0.35 radians per second of game time, about 18 s per full
 * turn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.Effects
{
    public class RotateImage : UIImage
    {
        private float _time;

        public RotateImage(Texture2D texture)
            :base(texture)
        {
            Angle = 0;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            var time = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _time += time;
            // The angle comes from total time, not from adding small increments to the previous
            // angle.
            Angle = _time * 0.35f;
        }
    }
}
