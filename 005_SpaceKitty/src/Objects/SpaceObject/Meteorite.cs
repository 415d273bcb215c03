/*
 * Defines a drifting meteorite particle, sized from its type's texture and a scale factor and
 * centred on its start position. Each update it moves along world X at a fixed rate and spins by a
 * fixed rate, both multiplied by elapsed seconds, so motion does not depend on frame rate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.SpaceObject
{
    public class Meteorite:Particle
    {
        private readonly float _speed;
        private readonly float _rotateSpeed;

        public Meteorite(ContentManager content, int type, float sizeScale, Vector2 startPosition, float speed, float rotateSpeed, float angle)
        {
            _speed = speed;
            _rotateSpeed = rotateSpeed;
            var texture = content.Load<Texture2D>(@"Sprites\SpaceObjects\Meteorite"+type);
            FrameHeight = (int)(texture.Width*sizeScale);
            FrameWidth = (int)(texture.Height * sizeScale);
            
            Animations.Add("idle", new Engine.Graphics.AnimationStrip(texture, texture.Width, texture.Height, "idle"));
            PlayAnimation("idle");
            Angle = angle;
            // Subtracting half the frame puts the sprite's centre at startPosition.
            WorldLocation = startPosition - new Vector2(FrameWidth/2,FrameHeight/2);
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            float deltaTimeInSeconds = (float) gameTime.ElapsedGameTime.TotalSeconds;
            // The motion is horizontal only, whatever the angle. A negative speed moves the
            // meteorite left.
            WorldLocation += new Vector2(_speed * (deltaTimeInSeconds), 0);
            Angle += deltaTimeInSeconds*_rotateSpeed;
        }
    }
}
