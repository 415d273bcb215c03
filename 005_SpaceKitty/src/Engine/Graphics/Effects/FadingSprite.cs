/*
 * Holds one frozen frame of a texture and draws it with alpha fading out over a wall-clock time
 * span. Until Start is called, IsEnabled is false and Draw does nothing. Start sets the time
 * window, and Draw works out opacity from DateTime.Now on each call, so the fade does not depend
 * on game time or frame rate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Engine.Graphics.Effects
{
    class FadingSprite
    {
        protected Texture2D Texture;
        protected Rectangle DestinationRectangle;
        protected Rectangle FrameRectangle;
        protected Vector2 FrameOrigin;
        public float Angel;
        protected SpriteEffects Effects;
        public bool IsEnabled;

        /// <summary>
        /// MaxValue until Start runs, so an unstarted sprite never counts as expired.
        /// </summary>
        public DateTime TimeStart = DateTime.MaxValue;
        public DateTime TimeEnd = DateTime.MaxValue;
        public float StartOpacity = 1.0f;

        /// <summary>
        /// Colour multipliers, kept within 0 to 1 and scaled to 0 to 255 when drawn.
        /// </summary>
        public float RedChannel
        {
            get { return _redChannel; }

            set { _redChannel = MathHelper.Clamp(value, 0, 1); }
        }

        public float GreenChannel
        {
            get { return _greenChannel; }

            set { _greenChannel = MathHelper.Clamp(value, 0, 1); }
        }

        public float BlueChannel
        {
            get { return _blueChannel; }

            set { _blueChannel = MathHelper.Clamp(value, 0, 1); }
        }

        private float _redChannel = 1;
        private float _greenChannel = 1;
        private float _blueChannel = 1;

        public FadingSprite(Texture2D texture, Rectangle destinationRectangle, Rectangle frameRectangle, Vector2 frameOrigin, float angel, bool flipped)
        {
            Texture = texture;
            DestinationRectangle = destinationRectangle;
            FrameRectangle = frameRectangle;
            FrameOrigin = frameOrigin;
            Angel = angel;
            Effects = SpriteEffects.None;
            // Flip is kept only as a horizontal mirror.
            if (flipped) Effects = SpriteEffects.FlipHorizontally;
        }

        public void Start(TimeSpan expire)
        {
            TimeStart = DateTime.Now;
            TimeEnd = DateTime.Now.Add(expire);
            IsEnabled = true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (!IsEnabled)
                return;
            // Remaining share of the window times StartOpacity: with a 500 ms window, 200 ms in
            // and StartOpacity 1, this gives 0.3/0.5 = 0.6, which is alpha 153.
            var opacity = StartOpacity * (TimeEnd - DateTime.Now).TotalSeconds/(TimeEnd-TimeStart).TotalSeconds;
            // After TimeEnd the ratio goes negative, and the clamp keeps the alpha at 0.
            opacity = MathHelper.Clamp((float) opacity, 0, 1);
            spriteBatch.Draw(Texture, Camera.WorldToScreen(GameObject.CenterOriginOffset(DestinationRectangle, DestinationRectangle.Width, DestinationRectangle.Height)),
                FrameRectangle, Color.FromNonPremultiplied((int)(255 * RedChannel), (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255*opacity)),
                this.Angel, FrameOrigin, Effects, 1.0f);
        }
    }
}
