/*
 * Runs two particle sets around a movable Position and Angle: textured AlienCollectParticles
 * placed at random offsets, and short-lived glowing BasicParticles from the achievements particle
 * system. Callers spawn particles with the Create methods, then call Update and Draw each frame.
 * Every particle is given the effect's current Angle on each Update. Reset drops both sets at
 * once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.Effects
{
    class CollectEffect
    {
        /// <summary>
        /// Base lifetime; each alien particle adds up to 0.3 s of random time, giving 0.2 to 0.5 s.
        /// </summary>
        private readonly TimeSpan MaxLifeTime = TimeSpan.FromSeconds(0.2);
        private readonly Random _random = new Random();

        public Texture2D ParticleTexture;

        private readonly List<AlienCollectParticle> _particles;
        private readonly List<AchievementsParticleSystem.BasicParticle> _basicParticles;

        public CollectEffect(Texture2D texture)
        {
            ParticleTexture = texture;
            _particles = new List<AlienCollectParticle>();
            _basicParticles = new List<AchievementsParticleSystem.BasicParticle>();
            Position = new Vector2(0);
        }

        public Vector2 Position { get; set; }
        public float Angle { get; set; }

        public void CreateRandomParticle()
        {
            var lifeTime = MaxLifeTime + TimeSpan.FromSeconds(0.3f*_random.NextDouble());
            // Each axis lands in [-82, -14): a random value from -34 to 34, shifted by -48, so
            // particles start up and left of Position in unrotated space.
            var offset = new Vector2((float)(_random.NextDouble()-0.5)*68 -48, (float)(_random.NextDouble() - 0.5) * 68 - 48);
            // Random drift of up to 40 units either way on each axis.
            var direction = new Vector2((float)(_random.NextDouble() - 0.5) * 80, (float)(_random.NextDouble() - 0.5) * 80);

            var particle = new AlienCollectParticle(ParticleTexture, Position+offset, direction, Angle, lifeTime);
            _particles.Add(particle);
        }

        public void CreateRandomBasicParticle()
        {
            const float glowScale = 0.06f;
            // Lifetime of 0.03 to 0.06 s, so these glow particles show for only a few frames.
            var lifeTime = TimeSpan.FromSeconds(0.03) + TimeSpan.FromSeconds(0.03f*_random.NextDouble());
            var direction = new Vector2((float)(_random.NextDouble() - 0.5) * 10, (float)(_random.NextDouble() - 0.5) * 10);
            // Even odds between white and yellow.
            var color = _random.Next(0, 2) == 0 ? Color.White : Color.Yellow;
            var colorV = new Vector4(color.R, color.G, color.B, 1);
            

            var particle = new AchievementsParticleSystem.BasicParticle(ParticleTexture, Position, direction, Angle, 0, colorV,
                                                                   glowScale, 0, 0,
                                                                   0, lifeTime);
            _basicParticles.Add(particle);
        }

        public void Reset()
        {
            _particles.Clear();
            _basicParticles.Clear();
        }

        public void Update(GameTime gameTime)
        {
            // Iterates backwards so expired particles can be removed in place.
            for (var i = _particles.Count - 1; i >= 0; i--)
            {
                var particle = _particles[i];
                particle.Angle = Angle;
                particle.Update(gameTime);
                // A particle is removed once its remaining lifetime drops below zero after its
                // update.
                if (particle.LifeTime < TimeSpan.Zero)
                {
                    _particles.RemoveAt(i);
                }
            }

            for (var i = _basicParticles.Count - 1; i >= 0; i--)
            {
                var particle = _basicParticles[i];
                particle.Angle = Angle;
                particle.Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (var particle in _particles)
            {
        
                // Drawn with the 255 argument passed to Particle.Draw.
                particle.Draw(spriteBatch, 255);
            }

            foreach (var particle in _basicParticles)
            {
                
                particle.Draw(spriteBatch);
            }
        }
    }
}
