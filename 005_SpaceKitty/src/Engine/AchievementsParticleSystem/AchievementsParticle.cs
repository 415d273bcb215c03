/*
 * A single sprite particle whose position, angle, scale and alpha change by fixed amounts on every
 * Update call, while TTL counts down in milliseconds of elapsed game time. Because the steps are
 * per call rather than per elapsed time, the on-screen speed depends on how often Update runs.
 * Draw renders the whole texture, rotated and scaled about its centre.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Engine.AchievementsParticleSystem
{
  internal class AchievementsParticle
  {
    public Texture2D Texture { get; set; }
    public Vector2 Position { get; set; }
    public Vector2 Velocity { get; set; }
    public float Angle { get; set; }
    public float AngularVelocity { get; set; }
    public Vector4 Color { get; set; }
    public float Size { get; set; }
    public float SizeVel { get; set; }
    public float AlphaVel { get; set; }
    public float Alpha { get; set; }
    public double TTL { get; set; }

    private readonly Random _random = new Random();

    public AchievementsParticle(Texture2D texture, Vector2 position, Vector2 velocity, float angle,
      float angularVelocity, Vector4 color, float size, int ttl, float sizeVel, float alphaVel)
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
      // Alpha always starts opaque, whatever alpha the passed colour has.
      Alpha = 1.0f;
      TTL = ttl;
    }

    public void Update(GameTime gameTime)
    {
      // TTL only counts down here; nothing in this class acts when it reaches zero.
      TTL = TTL - gameTime.ElapsedGameTime.TotalMilliseconds;

      Position += Velocity;
      Angle += AngularVelocity;
      Size += SizeVel;
      // With AlphaVel 0.01, alpha reaches 0 after 100 updates and then stays clamped there.
      Alpha = MathHelper.Clamp(Alpha - AlphaVel, 0, 1f);

      // The faded alpha is copied into Color.W, because Draw reads only Color.
      Color = new Vector4(Color.X, Color.Y, Color.Z, Alpha);
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      Rectangle sourceRectangle = new Rectangle(0, 0, Texture.Width, Texture.Height);
      // Using the texture centre as origin makes rotation and scaling pivot around the middle of
      // the sprite.
      Vector2 origin = new Vector2(Texture.Width / 2f, Texture.Height / 2f);

      spriteBatch.Draw(Texture, Position, sourceRectangle, new Color(Color), Angle, origin, Size, SpriteEffects.None, 0);
    }
  }
}
