/*
 * Defines a satellite particle that travels in a straight line at a constant rate per second. Its
 * heading comes from its angle minus a quarter turn of π/4, so the sprite's rotation and its
 * direction of travel stay linked. It is sized from its type's texture and a scale factor and
 * centred on the start position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.SpaceObject
{
    public class Satelite : Particle
    {
        private readonly float _speed;

        public Satelite(ContentManager content, int type, float sizeScale, Vector2 startPosition, float speed, float angel)
        {
            _speed = speed;
            Angle = angel;
            var texture = content.Load<Texture2D>(@"Sprites\SpaceObjects\Satelite" + type);
            FrameHeight = (int)(texture.Width * sizeScale);
            FrameWidth = (int)(texture.Height * sizeScale);
            Animations.Add("idle", new Engine.Graphics.AnimationStrip(texture, texture.Width, texture.Height, "idle"));
            PlayAnimation("idle");
            // Half the frame is subtracted so the sprite is centred on startPosition.
            WorldLocation = startPosition - new Vector2(FrameWidth / 2, FrameHeight / 2);
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            float deltaTimeInSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The velocity (speed, 0) is rotated by Angle − π/4. For example, Angle π/4 moves
            // along +X and Angle 3π/4 moves along +Y.
            WorldLocation += Vector2.Transform(new Vector2(_speed * (deltaTimeInSeconds), 0), Matrix.CreateRotationZ(Angle - (float)Math.PI / 4));
            
        }
    }
}
