/*
 * Emits a capped number of DustParticles at a movable Position and Angle, for example behind a
 * walking character. Callers spawn particles with CreateRandomParticle, then call Update and Draw
 * each frame; expired particles are removed in Update.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.Effects
{
    class WalkingDustEffect
    {
        private readonly TimeSpan MaxLifeTime = TimeSpan.FromSeconds(0.3);
        private readonly Random _random = new Random();
        private readonly Texture2D _particleTexture;

        private readonly List<DustParticle> _particles;

        public WalkingDustEffect(Texture2D texture)
        {
            _particleTexture = texture;
            _particles = new List<DustParticle>();
            Position = new Vector2(0);
            // Caps live particles at 20 by default.
            MaxParticles = 20;
        }

        public Vector2 Position { get; set; }
        public float Angle { get; set; }
        public int MaxParticles { get; set; }

        public void CreateRandomParticle(float direction)
        {
            // When the cap is reached, the request is dropped without any error.
            if (_particles.Count >= MaxParticles)
                return;
            // Lifetime of 0.3 to 0.7 s.
            var lifeTime = MaxLifeTime + TimeSpan.FromSeconds(0.4f * _random.NextDouble());
            // The argument scales only the x spread, from 0 to 6 times direction, while y gets 0
            // to 3; DustParticle moves against this vector, so a direction of -1 makes the dust
            // drift toward positive x before rotation.
            var direction2 = new Vector2((float) (direction * 6 * _random.NextDouble()),(float) (3 * _random.NextDouble()));
            var particle = new DustParticle(_particleTexture, Position, direction2, Angle, lifeTime);
            _particles.Add(particle);
        }

        public void Reset()
        {
            _particles.Clear();
        }

        public void Update(GameTime gameTime)
        {
            for (var i = _particles.Count - 1; i >= 0; i--)
            {
                var particle = _particles[i];
                // Live particles take the current Angle, so their drift rotates along with the
                // effect.
                particle.Angle = Angle;
                particle.Update(gameTime);
                if (particle.LifeTime < TimeSpan.Zero)
                {
                    _particles.RemoveAt(i);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (var particle in _particles)
            {
                particle.Draw(spriteBatch, 255);
            }
        }
    }
}
