/*
 * Leaves a trail of fading afterimages behind a linked GameObject. One snapshot sprite is always
 * held pending, taken from the object's animation frame, world rectangle, origin, angle and flip.
 * When the animation, frame or angle changes, that pending snapshot starts fading and a new one is
 * taken from the current state, so each afterimage shows the pose the object just left. Call
 * Update each frame before Draw: Update adds new afterimages and drops old ones, and Draw only
 * renders what is still in the list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Engine.Graphics.Effects
{
    class FadingEffect
    {
        /// <summary>
        /// Afterimages that are currently fading, each started with its own end time.
        /// </summary>
        private readonly List<FadingSprite> _sprites;

        /// <summary>
        /// State seen at the last snapshot, compared in Update to detect a change of pose.
        /// </summary>
        private string _lastAnimation;
        private FramePosition _lastFrame;
        private float _lastAngel;

        public TimeSpan FadingTime = new TimeSpan(0, 0, 0, 0, 500);
        public bool NonSmoothRotation = false;

        private readonly GameObject _linkObject;
        /// <summary>
        /// Captured from the state before the next change and only started once that change
        /// happens.
        /// </summary>
        private FadingSprite _nextSprite;

        public FadingEffect(GameObject linkObject)
        {
            _linkObject = linkObject;
            _lastAnimation = _linkObject.CurrentAnimation;
            _lastFrame = _linkObject.Animations[_lastAnimation].CurrentFrame;
            _lastAngel = _linkObject.Angle;
            _sprites = new List<FadingSprite>();
            _nextSprite = new FadingSprite(_linkObject.Animations[_lastAnimation].Texture, _linkObject.WorldRectangle, _linkObject.Animations[_lastAnimation].FrameRectangle, _linkObject.Origin, _linkObject.Angle, _linkObject.Flipped);

        }

        public float StartOpacity = 1;

        public void Update()
        {
            // Angle changes of 0.1 radians or less do not produce a new afterimage, so slow
            // rotation leaves no trail.
            if (_linkObject.CurrentAnimation != _lastAnimation || _linkObject.Animations[_lastAnimation].CurrentFrame != _lastFrame || Math.Abs(_linkObject.Angle - _lastAngel) > 0.1 )
            {
                _lastAnimation = _linkObject.CurrentAnimation;
                _lastFrame = _linkObject.Animations[_lastAnimation].CurrentFrame;
                _lastAngel = _linkObject.Angle;

                _nextSprite.StartOpacity = StartOpacity;
                // The sprite fades over FadingTime from this moment, taking the StartOpacity value
                // that is set now.
                _nextSprite.Start(FadingTime);
                _sprites.Add(_nextSprite);
                _nextSprite = new FadingSprite(_linkObject.Animations[_lastAnimation].Texture, _linkObject.WorldRectangle, _linkObject.Animations[_lastAnimation].FrameRectangle, _linkObject.Origin, _linkObject.Angle, _linkObject.Flipped);
            }

            // Walks backwards so RemoveAt does not shift the entries still to be checked.
            for (var i = _sprites.Count - 1; i >= 0; i--)
            {
                if (_sprites[i].TimeEnd < DateTime.Now)
                {
                    _sprites.RemoveAt(i);
                } else
                if (Math.Abs(_sprites[i].Angel - _linkObject.Angle) > float.Epsilon)
                {
                    _sprites.RemoveAt(i);
                }

            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (var sprite in _sprites)
            {
                sprite.Draw(spriteBatch);
            }
        }
    }
}
