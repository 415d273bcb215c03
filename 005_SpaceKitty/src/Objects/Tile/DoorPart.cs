/*
 * Animates one half of a sliding door. Open, Close or ChangeOpen set a target openness and a speed
 * chosen so that the move takes the configured time, and each Update steps the current openness
 * toward that target. When the value lands on the target, the ChangeFinished callback fires once.
 * Draw turns the current openness into a horizontal shift of the sampled texture region, and the
 * shift runs in opposite directions for the left and right parts.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Tile
{
    internal class DoorPart
    {
        private readonly Texture2D _texture;
        /// <summary>
        /// Duration of every ChangeOpen move, however far it travels.
        /// </summary>
        private TimeSpan _changeTime;
        private float _partOpen;
        private float _needPartOpen;
        private float _speed;
        private readonly DoorPartType _type;
        public ChangeFinished ChangeFinished;

        public DoorPart(Texture2D texture, DoorPartType type, TimeSpan expredTime)
        {
            _texture = texture;
            _type = type;
            _changeTime = expredTime;
        }

        public void Update(GameTime gameTime)
        {
            // Already on target, so the callback is not raised a second time.
            if (Math.Abs(_partOpen - _needPartOpen) < 0.001f)
            {
                return;
            }
            // Once within 0.05 of the target, or outside the range 0..1, the value jumps straight
            // to the target and the move ends.
            if (Math.Abs(_partOpen - _needPartOpen) < 0.05 ||
                _partOpen < 0 || 
                _partOpen > 1)
            {
                _partOpen = _needPartOpen;
                if (ChangeFinished != null)
                {
                    ChangeFinished();
                }
                return;
            }
            var deltaT = (float) gameTime.ElapsedGameTime.TotalSeconds;
            _partOpen += _speed*deltaT;
        }

        public void ChangeOpen(float partOpen)
        {
            float deltaC = partOpen - _partOpen;
            _needPartOpen = partOpen;
            // Signed speed per second, for example 0 to 0.6 over 1 s gives 0.6/s, so at 60 fps it
            // snaps at about 0.55, after roughly 55 frames.
            _speed = (float) (deltaC/_changeTime.TotalSeconds);
        }

        public void Close()
        {
            ChangeOpen(0f);
        }

        public void Open()
        {
            ChangeOpen(0.6f);
        }

        public void Draw(SpriteBatch spriteBatch, Rectangle destinationRectangle, float angel)
        {
            int shiftX = 0;
            if (_type == DoorPartType.Left)
            {
                // Left parts sample further right as they open: at 0.6 on a 256-px-wide texture
                // the region starts 153 px in. Right parts shift the same amount the other way.
                shiftX += (int)(_partOpen * _texture.Width);
            }
            if (_type == DoorPartType.Right)
            {
                shiftX -= (int)(_partOpen*_texture.Width);
            }
            spriteBatch.Draw(_texture, Camera.WorldToScreen(GameObject.CenterOriginOffset(destinationRectangle, destinationRectangle.Width, destinationRectangle.Height)), new Rectangle(shiftX, 0, 256, 256),
                Color.White, angel, new Vector2(256 / 2f, 256 / 2f), SpriteEffects.None, 1);
        }
    }
}
