/*
 * A small dust mote that grows, fades and drifts against its Direction vector, rotated by Angle,
 * over a fixed lifetime. Each Update lowers LifeTime by the frame time and recomputes size,
 * opacity and position from the share of life already used.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
    class DustParticle : Particle
    {
        private readonly float _totalLifeSeconds;

        public DustParticle(Texture2D texture, Vector2 position, Vector2 direction, float angle, TimeSpan lifeTime) 
        {
            WorldLocation = position;
            Direction = direction;
            Angle = angle;
            LifeTime = lifeTime;
            // Kept so that each frame can turn the remaining time into a fraction of life used.
            _totalLifeSeconds = (float)lifeTime.TotalSeconds;

            Animations.Add("idle", new AnimationStrip(texture, texture.Width, texture.Height, "idle"));
            PlayAnimation("idle");
            FrameHeight = 6;
            FrameWidth = 6;
        }

        public Vector2 Direction { get; set; }

        public TimeSpan LifeTime { get; private set; }

        public override void Update(GameTime gameTime)
        {
            LifeTime -= gameTime.ElapsedGameTime;
            // Starts at 2 and only drops below 1 in the second half of life, so the mote stays
            // fully opaque until halfway.
            Opacity = 2 * ((float)LifeTime.TotalSeconds) / _totalLifeSeconds;
            // Grows from 0 to 6 pixels, truncated: at half life it is 3 by 3.
            FrameHeight = (int)(6f*(( _totalLifeSeconds - LifeTime.TotalSeconds)/ _totalLifeSeconds));
            FrameWidth = (int)(6f * ((_totalLifeSeconds - LifeTime.TotalSeconds) / _totalLifeSeconds));

            // Each frame moves by (0.5p, p) scaled by Direction, where p is the fraction of life
            // used, so the step grows with age and the drift speeds up; the vector is rotated by
            // Angle and then subtracted.
            WorldLocation = WorldLocation -
                            Vector2.Transform(new Vector2((float)(0.5 * (_totalLifeSeconds - LifeTime.TotalSeconds) / _totalLifeSeconds), (float)(_totalLifeSeconds - LifeTime.TotalSeconds ) / _totalLifeSeconds)*Direction,
                                              Matrix.CreateRotationZ(Angle));

            Enabled = true;
        }
    }
}
