/*
 * Draws a full-screen overlay in one colour whose opacity ramps up on Show and, if Hide was asked
 * for, back down once it reaches full. Update advances opacity by a per-second speed scaled by
 * frame time, and Draw renders only while the fade is enabled.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Objects.Effects
{
    public class FadeBack
    {
        private readonly Texture2D _blankTexture;
        private readonly Color _color;
        private float _opacity;
        /// <summary>
        /// Opacity change per second; positive while fading in, negative after the switch to fading
        /// out.
        /// </summary>
        private float _opacitySpeed;
        private bool _isEnabled;
        /// <summary>
        /// Set by Hide and cleared when the fall speed is applied.
        /// </summary>
        private bool _isNeedBack;
        private float _opacitySpeedBack;

        public FadeBack(ContentManager content, Color color)
        {
            _blankTexture = content.Load<Texture2D>("Backgrounds/blank");
            _color = color;
            // Opacity is set to 0 only here, so a later Show resumes from whatever opacity was
            // left.
            _opacity = 0;
        }

        public void Show(TimeSpan span)
        {
            // Show over 0.5 s gives 2 per second, which is about 0.033 per frame at 60 fps.
            _opacitySpeed = (float)(1.0 / span.TotalSeconds);
            _isEnabled = true;
            _isNeedBack = false;
        }

        public void Hide(TimeSpan span)
        {
            // Stored but not applied yet; a Hide without an earlier Show has no effect because
            // Update returns early.
            _opacitySpeedBack = -(float) (1.0/span.TotalSeconds);
            _isNeedBack = true;
        }

        public void Update(GameTime gameTime)
        {
            if (!_isEnabled)
                return;

            var time = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _opacity = MathHelper.Clamp(_opacity + _opacitySpeed * time, 0, 1);
            
            // Fading out begins only after the overlay reaches full opacity, so Hide called
            // partway through still waits for full cover.
            if (Math.Abs(_opacity - 1) < 0.001f && _isNeedBack)
            {
                _opacitySpeed = _opacitySpeedBack;
                _isNeedBack = false;
            }


            // Switches off once fully transparent while fading out, and Draw then stops rendering.
            if (_opacity < float.Epsilon && _opacitySpeed < 0)
            {
                _isEnabled = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (!_isEnabled)
                return;

            var screen = Camera.ViewPort;

            // Opens its own SpriteBatch Begin/End pair, so Draw must be called outside any other
            // open batch.
            spriteBatch.Begin(SpriteSortMode.BackToFront, SpaceKitty.BlendState,
                                SpaceKitty.SamplerState, null, null, null, Camera.ScreenMatrix());
            spriteBatch.Draw(_blankTexture, new Rectangle(0, 0, screen.Width, screen.Height), _color * _opacity);
            spriteBatch.End();
        }
    }
}
