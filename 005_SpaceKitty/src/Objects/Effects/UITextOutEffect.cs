/*
 * A floating text that grows from 0.7 to 1.7 times its size while fading from full opacity to zero
 * over one second, then disables itself. It sets Scale and Opacity before calling the base Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.Effects
{
    class UITextOutEffect : UIText
    {
        public Vector2 OriginalSize;
        public Offset OriginalOffset;
        public TimeSpan LifeTime = TimeSpan.FromSeconds(1.0);
        /// <summary>
        /// The fade and growth ratios always divide by this 1 s, whatever LifeTime is set to.
        /// </summary>
        private float _totalLifeSeconds = 1;

        public UITextOutEffect(ContentManager content, string fontName, string text, Vector2 position)
            :base(content, fontName, text, position)
        {}

        public UITextOutEffect(ContentManager content, string fontName, string text)
            : base(content, fontName, text)
        { }

        public UITextOutEffect(ContentManager content, string fontName, string text, Rectangle bounds,
                   Alignment textAlign = Alignment.BotLeft)
            : base(content, fontName, text, bounds, textAlign)
        { }

        public override void Update(GameTime gameTime)
        {
            // Disabling happens on the first Update after opacity has gone negative, so one more
            // frame is processed after the fade ends.
            if (Opacity < 0)
            {
                IsEnabled = false;
                return;
            }
            LifeTime -= gameTime.ElapsedGameTime;
            var scale = 0.7 + (_totalLifeSeconds - LifeTime.TotalSeconds)/_totalLifeSeconds;
            Scale = new Vector2((float) scale, (float) scale);
            Opacity = (float)LifeTime.TotalSeconds / _totalLifeSeconds ;

            base.Update(gameTime);
        }

    }
}
