/*
 * A frozen copy of one animation frame at a fixed world rectangle, angle and flip. Its opacity
 * ramps with the wall clock from TimeStart to TimeEnd up to EndOpacity. Start and StartFull set
 * the time window and enable it. Until one of them is called, IsEnabled is false and Draw renders
 * nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
  internal class AppearanceSprite
  {
    protected Texture2D Texture;
    protected Rectangle DestinationRectangle;
    protected Rectangle FrameRectangle;
    protected Vector2 FrameOrigin;
    public float Angel;

    /// <summary>
    /// MaxValue defaults keep an unstarted sprite from passing DeleteTime checks.
    /// </summary>
    public DateTime TimeStart = DateTime.MaxValue;
    public DateTime TimeEnd = DateTime.MaxValue;
    public DateTime DeleteTime = DateTime.MaxValue;

    protected SpriteEffects Effects;
    public bool IsEnabled;
    public float EndOpacity = 1f;
    
    private float _redChannel = 1f;
    /// <summary>
    /// Channel setters clamp to 0–1, so 255 × channel always stays within a byte.
    /// </summary>
    public float RedChannel
    {
      get
      {
        return _redChannel;
      }
      set { _redChannel = MathHelper.Clamp(value, 0f, 1f); }
    }

    private float _greenChannel = 1f;
    public float GreenChannel
    {
      get
      {
        return _greenChannel;
      }
      set { _greenChannel = MathHelper.Clamp(value, 0f, 1f); }
    }

    private float _blueChannel = 1f;
    public float BlueChannel
    {
      get
      {
        return _blueChannel;
      }
      set { _blueChannel = MathHelper.Clamp(value, 0f, 1f); }
    }

    public AppearanceSprite(Texture2D texture, Rectangle destinationRectangle, Rectangle frameRectangle, Vector2 frameOrigin, float angel, bool flipped)
    {
      Texture = texture;
      DestinationRectangle = destinationRectangle;
      FrameRectangle = frameRectangle;
      FrameOrigin = frameOrigin;
      Angel = angel;

      SpriteEffects spriteEffects = SpriteEffects.None;
      if (flipped)
        spriteEffects = SpriteEffects.FlipHorizontally;
      Effects = spriteEffects;
    }

    public void Start(TimeSpan expire)
    {
      TimeStart = DateTime.Now;
      TimeEnd = DateTime.Now.Add(expire);
      // With a 500 ms expire, the sprite reaches full opacity at 0.5 s and is due for deletion at
      // 1.0 s.
      DeleteTime = TimeEnd.Add(expire);

      IsEnabled = true;
    }

    public void StartFull(TimeSpan expire)
    {
      // The window is backdated by expire, so opacity is already at EndOpacity; deletion is due
      // after twice the expire.
      TimeStart = DateTime.Now.Subtract(expire);
      TimeEnd = DateTime.Now;
      DeleteTime = DateTime.Now.Add(expire).Add(expire);

      IsEnabled = true;
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      if (!IsEnabled)
        return;

      // The elapsed fraction of the window is scaled by EndOpacity. For example, 250 ms into a 500
      // ms Start gives 0.5 × EndOpacity, clamped to 0–1.
      double opacity = EndOpacity * (DateTime.Now - TimeStart).TotalSeconds/(TimeEnd - TimeStart).TotalSeconds;
      opacity = MathHelper.Clamp((float) opacity, 0f, 1f);

      // The destination rectangle is centred through CenterOriginOffset and converted with
      // Camera.WorldToScreen, then drawn at layer depth 1.
      spriteBatch.Draw(Texture, Engine.Graphics.Camera.WorldToScreen(GameObject.CenterOriginOffset(DestinationRectangle, DestinationRectangle.Width, DestinationRectangle.Height)),
                       FrameRectangle,
                       Color.FromNonPremultiplied((int)(255f * RedChannel), (int)(255f * GreenChannel), (int)(255f * BlueChannel), (int)(255 * opacity))
                       , Angel, FrameOrigin, Effects, 1f);
    }
  }
}
