/*
 * A sprite particle with per-update velocity, spin, growth and alpha decay, plus a gravity vector
 * added to its velocity on each update. A LifeTime countdown starts a 0.25 s linear fade from
 * alpha 1 to 0 once it goes negative. Color holds RGB as 0–255 values and alpha as 0–1 in W, and
 * Draw converts them accordingly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.Effects.AchievementsParticleSystem
{
  internal class BasicParticle
  {
    private bool _animationStart;
    private double _time;

    public Texture2D Texture { get; set; }
    public Vector2 Position { get; set; }
    public Vector2 Velocity { get; set; }
    public Vector2 Gravitation { get; set; }
    public float Angle { get; set; }
    public float AngularVelocity { get; set; }
    public Vector4 Color { get; set; }
    public float Size { get; set; }
    public float SizeVel { get; set; }
    public float AlphaVel { get; set; }
    public float Alpha { get; set; }
    public double Ttl { get; set; }
    public TimeSpan LifeTime { get; set; }

    public BasicParticle(Texture2D texture, Vector2 position, Vector2 velocity, float angle,
      float angularVelocity, Vector4 color, float size, int ttl, float sizeVel, float alphaVel, TimeSpan lifeTime = new TimeSpan())
    {
      Texture = texture;
      Position = position;
      Velocity = velocity;
      Angle = angle;
      Color = color;
      AngularVelocity = angularVelocity;
      Size = size;
      SizeVel = sizeVel;
      AlphaVel = alphaVel;
      Alpha = 1.0f;
      Ttl = ttl;
      // Gravity defaults to zero; callers set it through an object initializer.
      Gravitation = Vector2.Zero;
      // The default lifetime is zero, so the first Update makes it negative and the fade starts at
      // once.
      LifeTime = lifeTime;
    }

    public void Update(GameTime gameTime)
    {
      Ttl = Ttl - gameTime.ElapsedGameTime.TotalMilliseconds;
      LifeTime -= gameTime.ElapsedGameTime;

      Velocity += Gravitation;
      Position += Velocity;
      Angle += AngularVelocity;

      Size += SizeVel;
      Alpha = MathHelper.Clamp(Alpha - AlphaVel, 0, 1f);

      // Once LifeTime is negative, this block runs on every update. It keeps setting the flag and
      // adds the elapsed seconds to _time.
      if (LifeTime < TimeSpan.Zero)
      {
        _animationStart = true;
        _time += gameTime.ElapsedGameTime.TotalSeconds;
      }

      if (_animationStart)
      {
        if ((_time > 0) && (_time < 0.25))
        {
          // This overrides the AlphaVel result. At _time = 0.1, alpha = 1 − 0.4 = 0.6, reaching 0
          // at 0.25 s.
          Alpha = Convert.ToSingle(1 - _time*4);
        }
        if (_time >= 0.25)
        {
          _animationStart = false;
        }
      }

      Color = new Vector4(Color.X, Color.Y, Color.Z, Alpha);
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      Rectangle sourceRectangle = new Rectangle(0, 0, Texture.Width, Texture.Height);
      Vector2 origin = new Vector2(Texture.Width/2f, Texture.Height/2f);

      // X, Y and Z are cast straight to int, so they must already be 0–255 channel values. Only W
      // is scaled by 255.
      spriteBatch.Draw(Texture, Position, sourceRectangle,
                       Microsoft.Xna.Framework.Color.FromNonPremultiplied(
                         (int) Color.X, (int) Color.Y, (int) Color.Z, (int) (255f*Color.W)),
                       Angle, origin, Size, SpriteEffects.None, 0);
    }
  }
}
