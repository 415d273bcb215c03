/*
 * Keeps a fixed-size swarm of SpiralParticles drawn in toward a GameObject. Whenever a particle
 * expires during Update, a random replacement is created, so the count given at construction stays
 * constant. The initial particles are staggered so that they do not all expire together.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
    class SuctionEffect
    {
        private readonly Texture2D _particleTexture;
        private readonly GameObject _center;
        private readonly int _radius;
        private readonly int _particleCount;
        private readonly List<SpiralParticle> _particles;

        private readonly TimeSpan MaxLifeTime = TimeSpan.FromSeconds(2);
        private readonly Random _random = new Random();

        public SuctionEffect(Texture2D texture, GameObject center, int radius, int count)
        {
            _particleTexture = texture;
            _center = center;
            _radius = radius;
            _particleCount = count;
            _particles = new List<SpiralParticle>();

            // Lifetimes are spread evenly from 0 up to just under 2 s; with a count of 4 they are
            // 0, 0.5, 1 and 1.5 s, so the first one is replaced on the first Update.
            for (var i = 0; i < _particleCount ; i++)
            {
                _particles.Add(new SpiralParticle(_particleTexture, _center, _radius, 0, TimeSpan.FromSeconds(MaxLifeTime.TotalSeconds*((float) i/_particleCount))));
            }
        }

        private void CreateRandomParticle()
        {
            // Replacements live 2 to 6 s.
            var lifeTime = MaxLifeTime + TimeSpan.FromSeconds(_random.NextDouble()*4);

            // A random phase of 0 to 4π spreads replacements around the circle.
            var particle = new SpiralParticle(_particleTexture, _center, _radius, (float)(_random.NextDouble() * MathHelper.Pi * 4), lifeTime);
            _particles.Add(particle);
        }

        public void Update(GameTime gameTime)
        {
            for (var i = _particles.Count - 1; i >= 0; i--)
            {
                var particle = _particles[i];
                particle.Update(gameTime);
                if (particle.LifeTime < TimeSpan.Zero)
                {
                    _particles.RemoveAt(i);
                    // The new particle goes to the end of the list, past index i, so it is not
                    // updated until the next frame.
                    CreateRandomParticle();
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
