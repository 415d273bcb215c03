/*
 * Owns a list of BasicParticle objects and spawns them in three ways: star bursts at a point, gun
 * smoke along a rotated direction, and a timed stream along an IParticlesRoute while started.
 * Update advances every particle and removes dead ones. LoadContent must run before any spawning,
 * or the particles get null textures. The template fields are shared, so the _size, _ttl and
 * _alphaVel values set by a burst carry over to routed particles spawned afterwards. Draw opens
 * its own SpriteBatch with the camera matrix, while DrawWithoutOptions expects the caller to have
 * begun the batch.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SpaceKitty.Objects.Effects.AchievementsParticleSystem
{
  class ParticleController
  {
    private readonly List<BasicParticle> _particles;

    private IParticlesRoute _route;

    private Texture2D _starTexture;
    private Texture2D _portalParticleTexture;
    private Texture2D _smokeTexture;

    bool _isStarted;
    /// <summary>
    /// When set, routed particles follow the route's point-mirrored positions instead of the direct
    /// ones.
    /// </summary>
    public bool IsMirror;

    private readonly Random _random;

    /// <summary>
    /// Milliseconds since the last routed spawn.
    /// </summary>
    private double _timeStep;


    /// <summary>
    /// These template values are reused and overwritten by each spawn method.
    /// </summary>
    private Vector2 _velocity;
    private float _angle;
    private readonly float _angleVel;
    private Vector4 _color;
    private float _size;
    private int _ttl;
    private readonly float _sizeVel;
    private float _alphaVel;

    public ParticleController()
    {
      _particles = new List<BasicParticle>();
      _random = new Random();

      // Starts with a random direction at length 3; every spawn method replaces it before use.
      _velocity = AngleToV2((float)(Math.PI * 2 * _random.NextDouble()), 3);
      _angle = 0;
      _angleVel = 0;
      _color = new Vector4(1, 1, 1, 1);
      _size = .5f;
      _ttl = 500;
      _sizeVel = 0.02f;
      _alphaVel = .01f;
    }

    public void LoadContent(ContentManager manager)
    {
      _starTexture = manager.Load<Texture2D>("Sprites/Achievements/star");
      _portalParticleTexture = manager.Load<Texture2D>("Sprites/LevelObjects/Portal/PortalParticle");
      // Smoke reuses the portal particle texture.
      _smokeTexture = _portalParticleTexture;
    }


    public void LoadRoute(IParticlesRoute route)
    {
      _route = route;
    }

    public void ThrowRoutedParticles()
    {
      _isStarted = true;
    }

    public void StopThrowing()
    {
      _isStarted = false;
    }

    public void ThrowParticlesFromPosition(Vector2 pos, int num = 1)
    {
      // These shared fields change for later spawns as well. The particles created below get a ttl
      // of 1500, not _ttl.
      _ttl = 4000;
      _size = 0.2f;
      _alphaVel = 0f;
      for (int i = 0; i < num; i++)
      {
        // Each star is white or yellow with equal chance.
        Color clr = _random.Next(0, 2) == 0 ? Color.White : Color.Yellow;

        _angle = (float)(Math.PI * _random.NextDouble());

        // Color bytes go in as 0–255 values, which is what BasicParticle.Draw expects.
        _color = new Vector4(clr.R, clr.G, clr.B, 1);

        // The angle lies in [0, π) and the second overload negates Y, so stars fly upward on
        // screen at speed 10–20, with vertical speed scaled by 1.3.
        _velocity = AngleToV2((float)(Math.PI * _random.NextDouble()), 10 + 10 * (float)(_random.NextDouble()), 1, 1.3f);
        // Each star's size falls between 0.2 and 0.9.
        var k = (float)(0.7 * _random.NextDouble());
        var particle = new BasicParticle(_starTexture, pos, _velocity, _angle, _angleVel, _color,
                                         _size + k, 1500, 0, _alphaVel)
                         {
                           Gravitation = new Vector2(0, 0.5f),
                           Alpha = 0.7f
                          };
        _particles.Add(particle);
      }
    }

    public void ThrowGunSmokeParticles(Vector2 pos, float startAngle, bool flipped, int num = 4)
    {
      _ttl = 4000;
      _size = 0.2f;
      _alphaVel = .05f;
      for (int i = 0; i < num; i++)
      {
        Color clr = Color.DarkGray;

        _angle = (float)(Math.PI * _random.NextDouble());

        _color = new Vector4(clr.R, clr.G, clr.B, 1);
        // Speed is 1–2 along X, mirrored when flipped, then rotated by startAngle.
        var c = 1 + 1 * (float)_random.NextDouble();
        _velocity = new Vector2(flipped ? -c : c, 0);
        _velocity = Vector2.Transform(_velocity, Matrix.CreateRotationZ(startAngle));
        // A drift of −0.1 per update along the rotated Y axis.
        Vector2 gravitation = new Vector2(0, -.1f);
        gravitation = Vector2.Transform(gravitation, Matrix.CreateRotationZ(startAngle));
        var k = (float)(0.7*_random.NextDouble());
        var particle = new BasicParticle(_smokeTexture, pos, _velocity, _angle, _angleVel, _color,
                                         _size + k, 1500, 0, _alphaVel)
                         {
                           Gravitation = gravitation,
                           Alpha = 1f, 
                           SizeVel = .05f
                         };
        _particles.Add(particle);
      }
    }

    public void Update(GameTime gameTime)
    {
      // Time keeps accumulating even while not started, so the first routed spawn after starting
      // happens immediately.
      _timeStep+=gameTime.ElapsedGameTime.TotalMilliseconds;
      if (_route != null)
      {
        ThrowRoutedParticle(gameTime);
      }
      

      for (int i = 0; i < _particles.Count; i++)
      {
        _particles[i].Update(gameTime);
        // A particle is removed when it has shrunk to nothing, become fully transparent or run out
        // of TTL. Decrementing i revisits the index the next particle has shifted into.
        if (_particles[i].Size <= 0 || _particles[i].Alpha < float.Epsilon || _particles[i].Ttl<=0)
        {
          _particles.RemoveAt(i);
          i--;
        }
      }
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      // Back-to-front sorting with the game's blend and sampler states, in screen space through
      // Camera.ScreenMatrix.
      spriteBatch.Begin(SpriteSortMode.BackToFront, SpaceKitty.BlendState, SpaceKitty.SamplerState,
        null, null, null, Engine.Graphics.Camera.ScreenMatrix());
      foreach (BasicParticle particle in _particles)
        particle.Draw(spriteBatch);

      spriteBatch.End();
    }

    public void DrawWithoutOptions(SpriteBatch spriteBatch)
    {
      foreach (BasicParticle particle in _particles)
        particle.Draw(spriteBatch);
    }

    private Vector2 AngleToV2(float angle, float length)
    {
      Vector2 v2 = Vector2.Zero;

      v2.X = (float) Math.Cos(angle)*length;
      v2.Y = (float) Math.Sin(angle)*length;

      return v2;
    }

    private Vector2 AngleToV2(float angle, float length, float factorX, float factorY)
    {
      Vector2 v2 = Vector2.Zero;

      v2.X = (float)Math.Cos(angle) * length * factorX;
      // Y is negated here, unlike in the other overload, so positive angles point up on screen.
      v2.Y = -(float)Math.Sin(angle) * length * factorY;

      return v2;
    }

    private void ThrowRoutedParticle(GameTime gameTime)
    {
      if (_isStarted)
      {
        // Spawns happen only once more than 4 ms have passed, and at most one particle per update.
        if (_timeStep>4)
        {
          _timeStep = 0.0;
          Vector2 particlePosition = IsMirror ? _route.GetNextMirrorPosition(gameTime) : _route.GetNextPosition(gameTime);
        
            // The route signals the end of its lap with a negative X. The stream then stops and
            // needs ThrowRoutedParticles to resume.
            if (particlePosition.X >= 0)
            {
              Color clr = _random.Next(0, 2) == 0 ? Color.White : Color.Yellow;
          
              _color = new Vector4(clr.R, clr.G, clr.B, 1);
          
              // The angle lies between π/4 and 3π/4 with Y not negated, so particles leave with
              // positive Y at speed 5–9.
              _velocity = AngleToV2((float) (Math.PI/4 + Math.PI/2*_random.NextDouble()), 5 + 4 * (float)_random.NextDouble());
              var particle = new BasicParticle(_portalParticleTexture, particlePosition, _velocity, _angle,
                                               _angleVel, _color, _size, _ttl, _sizeVel, _alphaVel);
              _particles.Add(particle);
              return;
            }

          _isStarted = false;
          }
        }
      }

    }
}
