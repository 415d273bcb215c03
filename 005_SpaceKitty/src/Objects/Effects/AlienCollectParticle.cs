/*
 * A particle that shrinks linearly from 96 px to zero over its lifetime while staying centred on
 * its starting box. It also slides by Direction, rotated by Angle, in proportion to the fraction
 * of its life that has elapsed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
  internal class AlienCollectParticle : Particle
  {
    public Vector2 Position { get; set; }

    public Vector2 Direction { get; set; }

    public TimeSpan LifeTime { get; private set; }

    private const float Size = 96f;

    private readonly float _totalLifeSeconds;

    public AlienCollectParticle(Texture2D texture, Vector2 position, Vector2 direction, float angle, TimeSpan lifeTime)
    {
      Position = position;
      WorldLocation = position;
      Direction = direction;
      Angle = angle;
      LifeTime = lifeTime;
      _totalLifeSeconds = (float)lifeTime.TotalSeconds;

      Animations.Add("idle", new AnimationStrip(texture, texture.Width, texture.Height, "idle"));
      PlayAnimation("idle");

      FrameHeight = 96;
      FrameWidth = 96;

      Enabled = true;
    }

    public override void Update(GameTime gameTime)
    {
      LifeTime -= gameTime.ElapsedGameTime;

      // With a 1 s life and 0.25 s elapsed, the size is 96 × 0.75 = 72 and the centring offset is
      // 12 on each axis.
      float currentSize = Size * ((float)LifeTime.TotalSeconds / _totalLifeSeconds);
      FrameHeight = (int)currentSize;
      FrameWidth = (int)currentSize;
      Vector2 centerOffset = new Vector2((Size - currentSize) / 2f, (Size - currentSize) / 2f);
      WorldLocation = Position + centerOffset;

      // The elapsed fraction scales Direction, going from 0 at spawn to 1 at the end.
      Vector2 shift = new Vector2((float)(_totalLifeSeconds - LifeTime.TotalSeconds) / _totalLifeSeconds, (float)(_totalLifeSeconds - LifeTime.TotalSeconds) / _totalLifeSeconds) * Direction;
      Vector2 rotatedShift = Vector2.Transform(shift, Matrix.CreateRotationZ(Angle));

      // The rotated shift is subtracted, so the particle moves opposite to Direction.
      WorldLocation = WorldLocation - rotatedShift;
    }
  }
}
