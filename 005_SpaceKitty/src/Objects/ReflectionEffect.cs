/*
 * Shows a short fading reflection strip beside a linked game object, placed and rotated according
 * to a collision normal. Show builds a new FadingSprite for a 300 ms run and raises the started
 * flag. Update clears the flag once the sprite's end time passes, and Draw renders only while the
 * flag is set, so callers are expected to call Update and Draw every frame after Show.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects
{
    internal class ReflectionEffect
    {
        /// <summary>
        /// The object whose current WorldRectangle anchors the strip each time Show is called.
        /// </summary>
        private readonly GameObject _linkObject;
        /// <summary>
        /// Gates Update and Draw; it also keeps Draw from touching the sprite before the first
        /// Show.
        /// </summary>
        private bool _started;
        private FadingSprite _reflectionSprite;
        private Texture2D _reflectionTexture;
        /// <summary>
        /// Width and height of the strip in world units; only X is used for the offsets from the
        /// object's edge.
        /// </summary>
        private Point _reflectionSize;
        public ReflectionEffect(GameObject linkObject, Texture2D reflectionTexture)
        {
            _linkObject = linkObject;
            _reflectionTexture = reflectionTexture;
            _reflectionSize = new Point(4, 64);
        }

        /// <summary>
        /// Each call replaces any running sprite and restarts the timer. The checks run in
        /// sequence, so when both components are non-zero the Y branch wins. A zero normal leaves
        /// an empty rectangle at the origin with angle 0. Example: with normal (1,0) and
        /// WorldRectangle Left 100, Top 50, the strip is (96, 50, 4, 64) at angle 0.
        /// </summary>
        public void Show(Vector2 normal)
        {
            float angle =0 ;
            Rectangle reflectionRect = new Rectangle();
            if (normal.X < 0)
            {
                reflectionRect = new Rectangle(_linkObject.WorldRectangle.Right, _linkObject.WorldRectangle.Top, _reflectionSize.X, _reflectionSize.Y);
                angle = (float)Math.PI;
            }

            if (normal.X > 0)
            {
                reflectionRect = new Rectangle(_linkObject.WorldRectangle.Left-_reflectionSize.X, _linkObject.WorldRectangle.Top, _reflectionSize.X, _reflectionSize.Y);
            }
            if (normal.Y > 0)
            {
                reflectionRect = new Rectangle(_linkObject.WorldRectangle.Center.X - _reflectionSize.X / 2, _linkObject.WorldRectangle.Top - _linkObject.WorldRectangle.Height / 2 - _reflectionSize.X / 2, _reflectionSize.X, _reflectionSize.Y);
                angle = (float) Math.PI/2;
            }
            if (normal.Y < 0)
            {
                reflectionRect = new Rectangle(_linkObject.WorldRectangle.Center.X - _reflectionSize.X / 2, _linkObject.WorldRectangle.Bottom - _linkObject.WorldRectangle.Height / 2 + _reflectionSize.X / 2, _reflectionSize.X, _reflectionSize.Y);
                angle = -(float)Math.PI / 2;
            }



            // The origin is the texture's centre, so the sprite rotates about its middle.
            _reflectionSprite = new FadingSprite(_reflectionTexture, reflectionRect, _reflectionTexture.Bounds, new Vector2(_reflectionTexture.Bounds.Center.X, _reflectionTexture.Bounds.Center.Y), angle, false);
            _reflectionSprite.Start(TimeSpan.FromMilliseconds(300));
            _started = true;
        }

        public void Update()
        {
            if (!_started) return;
            // The comparison uses wall-clock time rather than game time, so the strip's lifetime
            // follows real time.
            if (_reflectionSprite.TimeEnd < DateTime.Now)
            {
                _started = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (!_started) return;
            _reflectionSprite.Draw(spriteBatch);
        }
    }
}
