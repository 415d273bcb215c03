/*
 * Burns away a linked GameObject over a given span, timed by the wall clock. StartBurn records the
 * start and end times and builds a FadingSprite over the object's current frame; Update and Draw
 * do nothing until it has been called. Each Update turns the remaining time into fractions that
 * tint the overlay and fade the object. Once the object is 0.2 s past the end, Update disables it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Engine.Graphics.Effects
{
  class BurningEffect
  {
    private readonly GameObject _linkObject;

    public DateTime StartTime;
    public DateTime EndTime;
    public TimeSpan _burningSpan;
    private FadingSprite _burningTexture;
    private Texture2D _blankTexture;

    private float _orangeOpacity;

    private bool _started;

    public BurningEffect(GameObject linkObject, ContentManager content)
    {
      _linkObject = linkObject;
      _blankTexture = content.Load<Texture2D>(@"Sprites\LevelObjects\BlockFramework");
    }

    public void StartBurn(TimeSpan burningSpan)
    {
      StartTime = DateTime.Now;
      EndTime = DateTime.Now.Add(burningSpan);
      _burningTexture = new FadingSprite(_blankTexture, _linkObject.WorldRectangle,
                                        _linkObject.Animations[_linkObject.CurrentAnimation].FrameRectangle,
                                        _linkObject.Origin,
                                        _linkObject.Angle, _linkObject.Flipped);
      _burningSpan = burningSpan;

      _started = true;
    }

    public void Update()
    {
      if (!_started)
        return;

      TimeSpan firstSpan = EndTime - DateTime.Now;
      // k1 is the fraction of the span still remaining: 1 at the start, 0 at EndTime, negative
      // afterwards. For example, with 2 s of a 2 s span elapsing 0.5 s, k1 = 1.5 / 2 = 0.75.
      double k1 = firstSpan.TotalSeconds/(EndTime - StartTime).TotalSeconds;

      // k2 runs 0.2 s behind k1. With a 2 s span it starts at 2.2 / 2 = 1.1, so the object stays
      // visible slightly past EndTime.
      TimeSpan secondSpan = EndTime + TimeSpan.FromSeconds(0.2) - DateTime.Now;
      double k2 = secondSpan.TotalSeconds/(EndTime - StartTime).TotalSeconds;

      if (k2 < float.Epsilon)
        _linkObject.Enabled = false;

      _burningTexture.BlueChannel = 0f;
      // Green falls quadratically as the burn progresses; with k1 = 0.75 the raw value is 0.3 −
      // 0.5625.
      _burningTexture.GreenChannel = (float)(0.300000 - k1*k1);

      // While more than half the span remains, the orange overlay grows from 0 toward 0.5 as 1 −
      // k1.
      if (k1 > 0.5)
      {
        _orangeOpacity = (float) (1.0 - k1);
      }
      else if (!_burningTexture.IsEnabled)
      {
        _burningTexture.StartOpacity = _orangeOpacity;
        _burningTexture.Start(_burningSpan);
        _orangeOpacity = 0f;
      }

      // The object's own opacity tracks k2, so it fades out over the span plus 0.2 s.
      _linkObject.Opacity = (float) k2;
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      if (!_started)
        return;

      _burningTexture.Draw(spriteBatch);

      // The overlay is drawn with full red, the sprite's green and blue channels, and
      // _orangeOpacity as alpha, at layer depth 1.
      spriteBatch.Draw(_blankTexture,
                       Camera.WorldToScreen(
                         GameObject.CenterOriginOffset(_linkObject.WorldRectangle,
                                                        _linkObject.WorldRectangle.Width,
                                                        _linkObject.WorldRectangle.Height)),
                       _linkObject.Animations[_linkObject.CurrentAnimation].FrameRectangle,
                       Color.FromNonPremultiplied(255,
                                                  (int) (255f*_burningTexture.GreenChannel),
                                                  (int) (255f*_burningTexture.BlueChannel),
                                                  (int) (255f*_orangeOpacity)),
                       _linkObject.Angle, _linkObject.Origin, SpriteEffects.None, 1.0f);
    }
  }
}
