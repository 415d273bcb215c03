/*
 * Text control that loads a SpriteFont by name, sizes itself to the measured string unless given
 * fixed bounds, and draws it aligned within its box at the camera's resolution scale. Before each
 * draw it narrows the horizontal scale until the text is no wider than 190 units. A static
 * FontRenderer cache keyed by font name sits beside the SpriteFont path and is rebuilt when its
 * texture has been disposed.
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
    internal class UIPriceText : UIControl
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

        public float Angel { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // In unbounded mode a new string resizes the control to its measured size. In
                // bounded mode the box keeps its size and the text is only positioned within it.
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
        public bool IsEnabled = true;
        #endregion

        #region Public Functions

        /// <summary>
        /// Text Creator.
        /// Text will align to left and top by default.
        /// </summary>
        public UIPriceText(ContentManager content, string fontName, string text, Vector2 position)
        {
            // The backing field is set directly because the Text setter measures with Font, which
            // is not loaded yet at this point.
            _text = text;
            TextAlign = Alignment.Left | Alignment.Top;
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
            Size = Font.MeasureString(Text);
            // The given position becomes the left and top margin.
            Margin = new Offset(position.X, position.Y, 0, 0);
            _inBound = false;
        }

        /// <summary>
        /// Text Creator.
        /// Text will align to left and top by default.
        /// </summary>
        public UIPriceText(ContentManager content, string fontName, string text)
        {
            _text = text;
            TextAlign = Alignment.Left | Alignment.Top;
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
            Size = Font.MeasureString(Text);
            _inBound = false;
        }


        /// <summary>
        /// Text Creator with specifying text align
        /// </summary>
        public UIPriceText(ContentManager content, string fontName, string text, Rectangle bounds, Alignment textAlign)
        {
            // Bounds supply both the margin (X, Y) and a fixed box size that later text changes
            // leave alone.
            TextAlign = textAlign;
            Margin = new Offset(bounds.X, bounds.Y, 0, 0);
            Size = new Vector2(bounds.Width, bounds.Height);
            Font = content.Load<SpriteFont>("Fonts/" + fontName);
            _text = text;
            _inBound = true;
        }

        #region Draw, HandleInput, Update

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // IsEnabled suppresses only the string drawn below, after the base draw has run.
            if (!IsEnabled)
                return;
            spriteBatch.GraphicsDevice.BlendState = BlendState.AlphaBlend;
            Vector2 size = Font.MeasureString(Text) * Scale;

            // Measure string to scale it while drawing.
            while (size.X > 190)
            {
                // Only the X scale shrinks, by 10% per pass, e.g. a width of 250 becomes 225,
                // 202.5, then 182.25 after three passes (scale 0.729). The result is stored in
                // Scale, so the reduction carries over to later frames and is never undone here.
                Scale = new Vector2(Scale.X * 0.9f, Scale.Y);
                size = Font.MeasureString(Text) * Scale;
            }

            Vector2 position = new Vector2(LayoutCenter.X, LayoutCenter.Y);
            // The origin starts at the centre of the scaled text, which centres it on
            // LayoutCenter. Each alignment flag moves it by half the spare space: a 200-wide box
            // with 100-wide text and Left gives origin X 100, putting the text's left edge on the
            // box's left edge.
            Vector2 origin = size * 0.5f;
            if (TextAlign.HasFlag(Alignment.Left))
                origin.X += Size.X / 2 - size.X / 2;
            if (TextAlign.HasFlag(Alignment.Right))
                origin.X -= Size.X / 2 - size.X / 2;
            if (TextAlign.HasFlag(Alignment.Top))
                origin.Y += Size.Y / 2 - size.Y / 2;
            if (TextAlign.HasFlag(Alignment.Bottom))
                origin.Y -= Size.Y / 2 - size.Y / 2;

            // Position and draw scale are multiplied by Camera.ResolutionScale. The origin is
            // divided by Scale because DrawString scales the origin together with the glyphs.
            position *= Camera.ResolutionScale;
            origin /= Scale;

            spriteBatch.DrawString(Font, Text, position, Foreground * Opacity, Angel, origin, Camera.ResolutionScale*Scale,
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
        /// entry is dropped and rebuilt. New renderers load through UIText.FontContentManager, not
        /// the content argument.
        /// </summary>
        private static FontRenderer GetFontRenderer(ContentManager content, string fontName)
        {
            if (_caches.ContainsKey(fontName))
            {
                var fontRenderer = _caches[fontName];
                if (!fontRenderer.Textures[0].IsDisposed)
                    return fontRenderer;
                _caches.Remove(fontName);
            }
            var newFontRenderer = new FontRenderer(UIText.FontContentManager, fontName);
            _caches.Add(fontName, newFontRenderer);

            return newFontRenderer;
        }


        /// <summary>
        /// Input is ignored, and Update below has no per-frame work for this control.
        /// </summary>
        public override void HandleInput(InputState input)
        {
        }


        public override void Update(GameTime gameTime)
        {
        }

        #endregion

        #endregion
    }
}
