/*
 * Leaves fading trail copies of a linked GameObject. Whenever the object's animation, frame or
 * angle (by more than 0.1) changes, Update snapshots the current frame into an AppearanceSprite
 * and adds it to the list. Sprites are dropped once their DeleteTime passes or their angle differs
 * from the latest recorded angle. Draw renders every remaining snapshot, and the snapshot taken at
 * construction starts fully visible.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Effects
{
  internal class AppearanceEffect
  {
    public bool NonSmoothRotation;
    /// <summary>
    /// This is applied as EndOpacity only when a snapshot is created, so changing it affects later
    /// snapshots only.
    /// </summary>
    public float StartOpacity = 1f;

    /// <summary>
    /// Fade-in time for each snapshot; deletion follows one more such span later.
    /// </summary>
    public TimeSpan FadingTime = new TimeSpan(0, 0, 0, 0, 500);

    private readonly GameObject _linkObject;

    private readonly List<AppearanceSprite> _sprites;
    private string _lastAnimation;
    
    private Engine.Graphics.FramePosition _lastFrame;
    private float _lastAngel;

    private AppearanceSprite _nextSprite;

    public AppearanceEffect(GameObject linkObject)
    {
      _linkObject = linkObject;

      _lastAnimation = _linkObject.CurrentAnimation;
      _lastFrame = _linkObject.Animations[_lastAnimation].CurrentFrame;
      _lastAngel = _linkObject.Angle;

      _sprites = new List<AppearanceSprite>();

      _nextSprite = new AppearanceSprite(_linkObject.Animations[_lastAnimation].Texture,
                                         _linkObject.WorldRectangle,
                                         _linkObject.Animations[_lastAnimation].FrameRectangle,
                                         _linkObject.Origin, _linkObject.Angle, _linkObject.Flipped) {EndOpacity = StartOpacity};

      _sprites.Add(_nextSprite);

      _nextSprite.StartFull(FadingTime);
    }

    public void Update()
    {
      if (_linkObject.CurrentAnimation != _lastAnimation ||
          (_linkObject.Animations[_lastAnimation].CurrentFrame != _lastFrame ||
          (Math.Abs(_linkObject.Angle - _lastAngel) > 0.1f)))
      {
        // Returning to "idle" from any animation other than "idle" or "Off" clears the whole
        // trail.
        if ((_lastAnimation != "idle") && (_linkObject.CurrentAnimation == "idle") && (_lastAnimation != "Off"))
        {
          _sprites.Clear();
        }

        // Coming back from "Off" re-adds the snapshot taken at the previous change, shown at full
        // opacity.
        if ((_lastAnimation == "Off") && (_linkObject.CurrentAnimation == "idle"))
        {
          _sprites.Add(_nextSprite);
          _nextSprite.StartFull(FadingTime);
        }

        _lastAnimation = _linkObject.CurrentAnimation;
        _lastFrame = _linkObject.Animations[_lastAnimation].CurrentFrame;
        _lastAngel = _linkObject.Angle;

        _nextSprite = new AppearanceSprite(_linkObject.Animations[_lastAnimation].Texture,
                                         _linkObject.WorldRectangle,
                                         _linkObject.Animations[_lastAnimation].FrameRectangle,
                                         _linkObject.Origin, _linkObject.Angle, _linkObject.Flipped) { EndOpacity = StartOpacity };

        _sprites.Add(_nextSprite);

        // If the list was empty before this snapshot, for example after a clear, it appears at
        // full opacity at once; otherwise it fades in.
        if (_sprites.Count == 1)
          _nextSprite.StartFull(FadingTime);
        else
          _nextSprite.Start(FadingTime);
      }

      // The loop walks backward so that RemoveAt does not skip entries.
      for (int i = _sprites.Count - 1; i >= 0; i--)
      {
        if (_sprites[i].DeleteTime < DateTime.Now)
        {
          _sprites.RemoveAt(i);
        }
        else if (Math.Abs(_sprites[i].Angel - _lastAngel) > float.Epsilon)
        {
          _sprites.RemoveAt(i);
        }
      }
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      foreach (AppearanceSprite sprite in _sprites)
      {
        sprite.Draw(spriteBatch);
      }
    }
  }
}
