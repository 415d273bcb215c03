/*
 * A particle that spirals inward onto a GameObject's centre and follows it as it moves. It fades
 * and grows in during the first half of its life, then shrinks and fades out during the second.
 * Its distance from the centre shrinks in step with its remaining life.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
    class SpiralParticle : Particle
    {
        readonly GameObject _center;
        readonly float _radius;
        readonly float _offset;
        readonly float _totalLifeSeconds;
        readonly float _appearanceSeconds;

        public TimeSpan LifeTime { get; private set; }

        public SpiralParticle(Texture2D texture,  GameObject center, float radius, float offset, TimeSpan lifeTime)
        {
            _center = center;
            _radius = radius;
            _offset = offset;
            LifeTime = lifeTime;
            _totalLifeSeconds = (float)lifeTime.TotalSeconds;
            // The midpoint of life, where opacity and size peak.
            _appearanceSeconds = _totalLifeSeconds / 2;

            Animations.Add("idle", new AnimationStrip(texture, texture.Width, texture.Height, "idle"));
            PlayAnimation("idle");
            FrameHeight = 14;
            FrameWidth = 14;
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            LifeTime -= gameTime.ElapsedGameTime;
            // Peaks at 0.6 at half life and falls to 0 at both ends.
            Opacity = 0.6f * ((float)LifeTime.TotalSeconds > _appearanceSeconds ? ((float) (_totalLifeSeconds - LifeTime.TotalSeconds)/_appearanceSeconds) : (float) (LifeTime.TotalSeconds/_appearanceSeconds));
            // Size rises from 0 to 5 pixels and back, truncated to whole pixels.
            FrameHeight = (int) (5*((float) LifeTime.TotalSeconds > _appearanceSeconds? (float)(_totalLifeSeconds - LifeTime.TotalSeconds)/ _appearanceSeconds : (float)(LifeTime.TotalSeconds) / _appearanceSeconds));
            FrameWidth = (int)(5*((float)LifeTime.TotalSeconds > _appearanceSeconds? (float) (_totalLifeSeconds - LifeTime.TotalSeconds)/_appearanceSeconds:(float) LifeTime.TotalSeconds/_appearanceSeconds));
            // Distance is radius times the share of life left, so with radius 100 and 1 s of 2 s
            // left it is 50; the phase of remaining time times 3 plus the offset turns the
            // particle 3 radians per second.
            WorldLocation = _center.WorldCenter + new Vector2((float)(_radius * LifeTime.TotalSeconds/_totalLifeSeconds * -Math.Cos(LifeTime.TotalSeconds * 3 + _offset)), (float)(_radius * LifeTime.TotalSeconds / _totalLifeSeconds * Math.Sin(LifeTime.TotalSeconds * 3 + _offset)));
        }
    }
}
