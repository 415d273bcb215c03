/*
 * Drives a particle aura around a central game object and makes that object bob while the effect
 * is enabled. While enabled, Update releases a batch of particles every 0.1 s of game time.
 * Particles live for 2 seconds and are removed once their lifetime goes negative. Float offset,
 * phase counter and particle speed are static, so every instance shares them and each enabled
 * instance advances the phase.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Effects;

namespace SpaceKitty.Objects
{
    public class SuperSkillEffect
    {
        /// <summary>
        /// The last offset applied to a centre object; the next float step moves the object by the
        /// change from this value.
        /// </summary>
        public static Vector2 FloatOffset = Vector2.Zero;

        private static Vector2 _floatRadius = new Vector2(5, 5);

        private static float _floatSpeed = 100;
        private readonly Texture2D _particleTexture;
        private readonly GameObject _center;
        private readonly int _radius;
        private readonly int _particleCount;
        private readonly List<SuperSkillParticle> _particles;
        /// <summary>
        /// Starts at zero, so the first enabled Update releases a batch at once.
        /// </summary>
        private TimeSpan _nextGenerateTime;
        readonly Random _random = new Random();
        private static int _floatIncrement;
        public bool IsEnabled;

        public SuperSkillEffect(Texture2D texture,GameObject center, int radius, int count)
        {
            _particleTexture = texture;
            _center = center;
            _radius = radius;
            _particleCount = count;
            _particles = new List<SuperSkillParticle>();
            IsEnabled = false;
        }

        /// <summary>
        /// Releases one burst of particles with random starting angles in [0, 4π) and sets the
        /// shared particle speed to 3.
        /// </summary>
        public void CreateRandomParticles()
        {
            for (int i = 0; i < _particleCount; i++)
            {
                _particles.Add(new SuperSkillParticle(_particleTexture, _center.WorldCenter, _radius, (float)(_random.NextDouble() * MathHelper.Pi * 4), TimeSpan.FromSeconds(2)));
            }
            SuperSkillParticle.Speed = 3f;
        }

        public void Update(GameTime gameTime)
        {
            ProccessFloating();
            // The shared speed becomes 5 when disabled, so particles still alive move faster after
            // the effect is turned off.
            if (!IsEnabled)
            {
                SuperSkillParticle.Speed = 5f;
            }
            
            // Iterating backwards keeps RemoveAt from shifting elements that have not yet been
            // visited.
            for (int i = _particles.Count - 1; i >= 0; i--)
            {
                SuperSkillParticle p = _particles[i];
                p.Update(gameTime);
                if (p.LifeTime < TimeSpan.Zero)
                {
                    _particles.RemoveAt(i);
                }
            }

            if (!IsEnabled) return;
            _nextGenerateTime = _nextGenerateTime - gameTime.ElapsedGameTime;
            // Elapsed time is subtracted each frame; once it is at or below zero, the timer resets
            // to 0.1 s and a batch is released.
            if (_nextGenerateTime.TotalSeconds > 0) return;
            _nextGenerateTime = TimeSpan.FromSeconds(0.1);
            for (int i = 0; i < _particleCount; i++)
            {
                _particles.Add(new SuperSkillParticle(_particleTexture, _center.WorldCenter, _radius, (float)(_random.NextDouble() * MathHelper.Pi * 4), TimeSpan.FromSeconds(2)));
            }
        }

        /// <summary>
        /// Moves the centre object by the negative change in offset, so the object sits at its rest
        /// position minus the current offset. The phase advances by 0.1 radian per call, giving
        /// about 63 updates per cycle. The Y term leads X by π/4, so the object traces a slanted
        /// ellipse of radius 5.
        /// </summary>
        private void ProccessFloating()
        {
            if(!IsEnabled)return;
            
            var currentFloatOffset = new Vector2(
                _floatRadius.X*(float) Math.Cos(_floatIncrement*_floatSpeed*0.001f),
                _floatRadius.Y*(float) Math.Cos(MathHelper.PiOver4 + _floatIncrement*_floatSpeed*0.001f));

            _center.WorldLocation -= currentFloatOffset - FloatOffset;
            FloatOffset = currentFloatOffset;
            _floatIncrement++;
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
