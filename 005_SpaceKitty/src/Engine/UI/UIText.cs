/*
 * Text control that loads a SpriteFont, sizes itself to its measured string unless built with
 * fixed bounds, and draws the string aligned inside its box at the camera's resolution scale.
 * Update calls Measure every frame, and the first Draw call returns before drawing, so text first
 * appears on the second. The static FontContentManager and a static FontRenderer cache keyed by
 * font name are shared by all instances.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Fonts;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
{
    public class UIText : UIControl
    {
        #region Fields

        /// <summary>
        /// Shared by every instance; an entry is replaced only when GetFontRenderer finds its
        /// texture disposed.
        /// </summary>
        private static Dictionary<string, FontRenderer> _caches = new Dictionary<string, FontRenderer>();
        private readonly bool _inBound;
        private FontRenderer _fontRenderer;
        private string _text;

        /// <summary>
        /// Sprite Font to draw texts.
        /// </summary>
        public SpriteFont Font;

        /// <summary>
        /// ContentManager for text. This content manager must be always alive, so we make a static cear ContentManagr for text rendering.
        /// </summary>
        public static ContentManager FontContentManager;

        public float Angel { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // Unbounded text resizes the control to its measured size on every change; bounded
                // text keeps the box from the constructor.
                if (!_inBound)
                    Size = Font.MeasureString(value);
            }
        }

        /// <summary>
        /// Align of text
        /// </summary>
        public Alignment TextAlign = Alignment.Left;
        public Vector2 Scale = new Vector2(1f);
        public float Opacity = 1f;
        public Color Foreground = Color.White;
        /// <summary>
        /// Set to false by the first Draw call, which then returns before drawing the string.
        /// </summary>
        private bool _firstUpdate = true;
        public bool IsEnabled = true;

        #endregion

        #region Public Functions

        /// <summary>
        /// Text Creator.
        /// Text will align to left and top by default.
        /// </summary>
        public UIText(ContentManager content, string fontName, string text, Vector2 position)
        {
            // The backing field is used because the Text setter measures with Font, which is
            // loaded only on the next lines.
            _text = text;
            TextAlign = Alignment.Left | Alignment.Top;
            // This overload loads from the static FontContentManager rather than the content
            // argument, so that manager has to be assigned before the overload is called.
            Font = FontContentManager.Load<SpriteFont>("Fonts/" + fontName);
            Size = Font.MeasureString(Text);
            Margin = new Offset(position.X, position.Y, 0, 0);
            _inBound = false;
        }

        /// <summary>
        /// Text Creator.
        /// Text will align to left and top by default.
        /// </summary>
        public UIText(ContentManager content, string fontName, string text)
        {
            _text = text;
            TextAlign = Alignment.Left | Alignment.Top;
            // Unlike the position overload, this one loads through the content manager passed in.
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
            Size = Font.MeasureString(Text);
            _inBound = false;
        }

        /// <summary>
        /// Text Creator with specifying text align
        /// </summary>
        public UIText(ContentManager content, string fontName, string text, Rectangle bounds, Alignment textAlign)
        {
            _text = text;
            TextAlign = textAlign;
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
            // Bounds give a fixed box size and a left/top margin, and the bounded flag keeps later
            // text changes from resizing the box.
            Size = new Vector2(bounds.Width, bounds.Height);
            Margin = new Offset(bounds.X, bounds.Y, 0, 0);
            _inBound = true;
        }

        #region Draw, HandleInput, Update

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            if(!IsEnabled)
                return;
            spriteBatch.GraphicsDevice.BlendState = BlendState.AlphaBlend;
            // Unlike the price text, no width cap is applied; the full measured string times Scale
            // is used.
            Vector2 size = Font.MeasureString(Text) * Scale;
            Vector2 position = new Vector2(LayoutCenter.X, LayoutCenter.Y);
            // The origin starts at the centre of the scaled text and each alignment flag shifts it
            // by half the spare space. For a 200-wide box holding 100-wide text, Left makes origin
            // X 100, so the text starts at the box's left edge.
            Vector2 origin = size * 0.5f;
            if (TextAlign.HasFlag(Alignment.Left))
                origin.X += Size.X / 2 - size.X / 2;
            if (TextAlign.HasFlag(Alignment.Right))
                origin.X -= Size.X / 2 - size.X / 2;
            if (TextAlign.HasFlag(Alignment.Top))
                origin.Y += Size.Y / 2 - size.Y / 2;
            if (TextAlign.HasFlag(Alignment.Bottom))
                origin.Y -= Size.Y / 2 - size.Y / 2;

            // Position is scaled to screen resolution. The origin is divided by Scale because
            // DrawString applies that scale to the origin as well.
            position *= Camera.ResolutionScale;
            origin /= Scale;
            // Delay till the second update so all objects are properly arranged.
            if (_firstUpdate)
            {
                // This early exit comes after AlphaBlend is set and before the restore at the end,
                // and it happens only once per instance.
                _firstUpdate = false;
                return;
            }

            spriteBatch.DrawString(Font, Text, position, Foreground * Opacity, Angel, origin, Camera.ResolutionScale * Scale,
                SpriteEffects.None, 0);
            // Restores the blend state held on SpaceKitty after the alpha-blended draw.
            spriteBatch.GraphicsDevice.BlendState = SpaceKitty.BlendState;
        }

        public void ChangeFont(ContentManager content, string fontName)
        {
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
        }

        /// <summary>
        /// Returns the cached renderer unless its first texture was disposed, in which case the
        /// entry is removed and rebuilt through the static FontContentManager.
        /// </summary>
        private static FontRenderer GetFontRenderer(ContentManager content, string fontName)
        {
            if (_caches.ContainsKey(fontName))
            {
                FontRenderer fontRenderer = _caches[fontName];
                if (!fontRenderer.Textures[0].IsDisposed)
                    return fontRenderer;
                _caches.Remove(fontName);
            }
            var newFontRenderer = new FontRenderer(FontContentManager, fontName);
            _caches.Add(fontName, newFontRenderer);
            return newFontRenderer;
        }

        /// <summary>
        /// Text ignores input.
        /// </summary>
        public override void HandleInput(InputState input)
        {
        }


        public override void Update(GameTime gameTime)
        {
            // Re-measures every frame; the control has no other per-frame work.
            Measure();
        }

        #endregion

        #endregion
    }
}
