/*
 * A particle that moves straight outward from a fixed point along its own angle, fading in, then
 * fading out over the last eighth of its life, while its green and red tints grow. The static
 * Speed scales both its ageing and its outward motion, and it is shared by every instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
    class SuperSkillParticle : Particle
    {
        public static float Speed = 1;
        readonly Vector2 _center;
        float _radius;
        readonly float _angle;
        readonly float _totalLifeSeconds;
        readonly float _appearanceSeconds;

        public TimeSpan LifeTime { get; private set; }

        public SuperSkillParticle(Texture2D texture, Vector2 center, float radius, float angle, TimeSpan lifeTime)
        {
            _center = center;
            _radius = radius;
            _angle = angle;
            Angle = angle;
            LifeTime = lifeTime;
            _totalLifeSeconds = (float)lifeTime.TotalSeconds;
            // The final eighth of life is used for the fade-out.
            _appearanceSeconds = _totalLifeSeconds / 8;

            Animations.Add("idle", new AnimationStrip(texture, texture.Width, texture.Height, "idle"));
            PlayAnimation("idle");
            FrameHeight = 21;
            FrameWidth = 12;
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            LifeTime = LifeTime - TimeSpan.FromSeconds(gameTime.ElapsedGameTime.TotalSeconds * Speed);
            // Rises from 0 to 1 until one eighth of life remains, then falls to 0; with an 8 s
            // life and 4 s left this gives 4/7, about 0.57.
            Opacity = (float)LifeTime.TotalSeconds > _appearanceSeconds ? ((float)(_totalLifeSeconds - LifeTime.TotalSeconds) / (_totalLifeSeconds - _appearanceSeconds)) : (float)(LifeTime.TotalSeconds / _appearanceSeconds);
            // Green rises from 0 to 1 and red from 0 to 0.3 over the whole life.
            GreenChannel = ((float) (_totalLifeSeconds - LifeTime.TotalSeconds)/_totalLifeSeconds);
            RedChannel = 0.3f*((float) (_totalLifeSeconds - LifeTime.TotalSeconds)/_totalLifeSeconds);
            // Moves outward 37.5 units per second times Speed.
            _radius += (float)gameTime.ElapsedGameTime.TotalSeconds*37.5f*Speed;
            // Sits on a fixed ray from the centre, shifted by (-3, -10).
            WorldLocation = _center + new Vector2((float)(_radius * Math.Cos(_angle)) - 3, (float)(_radius * Math.Sin(_angle) - 10));
        }
    }
}
