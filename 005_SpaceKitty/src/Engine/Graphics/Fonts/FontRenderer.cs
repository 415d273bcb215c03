/*
 * Draws text from a bitmap font. The constructor reads a .fnt descriptor from the content root's
 * iOSFonts folder, loads one texture per page and indexes glyphs by character. DrawText walks a
 * string, drawing each glyph's source rectangle, and MeasureText sums advances. Any loading error
 * is swallowed, and both text methods return early while the map or the texture list is null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics.Fonts.BmFontXmlSerializer;

namespace SpaceKitty.Engine.Graphics.Fonts
{
    public class FontRenderer
    {
        private readonly BmFontXmlSerializer.FontFile _fontFile;
        private readonly Dictionary<char, FontChar> _characterMap;

        /// <summary>
        /// Indexed by FontChar.Page, in descriptor page order.
        /// </summary>
        public List<Texture2D> Textures;
        /// <summary>
        /// Largest Height + YOffset over all glyphs, e.g. 40 + 8 = 48; MeasureText returns it as
        /// the height of every string, and it stays 0 if no glyph loads.
        /// </summary>
        private readonly float _maxHeight;

        public FontRenderer(ContentManager contentManager, string fontFile)
        {
            if (contentManager == null) return;
            try
            {
                string filename = Path.Combine(contentManager.RootDirectory, "iOSFonts/" + fontFile + ".fnt");
                using (Stream stream = TitleContainer.OpenStream(filename))
                {
                    _fontFile = BmFontXmlSerializer.FontLoader.Load(stream);
                }
                Textures = new List<Texture2D>(_fontFile.Pages.Count);

                for (int i = 0; i < _fontFile.Pages.Count; i++)
                {
                    Textures.Add(contentManager.Load<Texture2D>("iOSFonts/" + _fontFile.Pages[i].File));
                }
                _characterMap = new Dictionary<char, FontChar>();

                foreach (FontChar fontChar in _fontFile.Chars)
                {
                    char c = (char)fontChar.ID;
                    // Add throws on a repeated ID, and the catch then ends loading with only the
                    // glyphs added so far.
                    _characterMap.Add(c, fontChar);

                    if (fontChar.Height + fontChar.YOffset > _maxHeight)
                    {
                        _maxHeight = fontChar.Height + fontChar.YOffset;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public BmFontXmlSerializer.FontFile FontFile
        {
            get { return _fontFile; }
        }

        public void DrawText(SpriteBatch spriteBatch, Vector2 position, Vector2 origin, Vector2 scale, string text, Color colour, float angle)
        {
            try
            {
                if (string.IsNullOrEmpty(text) || (_characterMap == null) || (Textures == null))
                {
                    return;
                }
                var x = position.X;
                var y = position.Y;

                foreach (char c in text)
                {
                    FontChar fontChar;
                    // Characters without a glyph are skipped without moving the pen.
                    if (!_characterMap.TryGetValue(c, out fontChar) || (fontChar == null))
                    {
                        continue;
                    }

                    var sourceRectangle = new Rectangle(fontChar.X, fontChar.Y, fontChar.Width, fontChar.Height);
                    // Each glyph sits at the pen plus its scaled offsets: with scale.X 2, XOffset
                    // 1 and XAdvance 20 it draws at x + 2 and the pen moves 40. Y never changes,
                    // so all text stays on one line.
                    var position2 = new Vector2(x + fontChar.XOffset * scale.X, y + fontChar.YOffset * scale.Y);

                    // Origin and angle apply to each glyph separately, so each glyph rotates about
                    // its own position rather than the string's.
                    spriteBatch.Draw(Textures[fontChar.Page], position2, sourceRectangle, colour, angle, origin, scale, SpriteEffects.None, 0f);
                    x += fontChar.XAdvance * scale.X;
                }
            }
            catch (Exception)
            {
            }
        }

        public Vector2 MeasureText(string text)
        {
            // Cancel if there is no text (what did you expect?)
            if (string.IsNullOrEmpty(text) || (_characterMap == null) || (Textures == null))
            {
                return Vector2.Zero;
            }

            float width = 0;

            foreach (var c in text)
            {
                FontChar ch;
                if (!_characterMap.TryGetValue(c, out ch) || (ch == null))
                {
                    continue;
                }
                // Unlike DrawText, XOffset is added here too and nothing is scaled: glyphs with
                // (offset 1, advance 20) and (0, 18) measure 39 wide.
                width += ch.XOffset;
                width += ch.XAdvance;
            }

            return new Vector2(width, _maxHeight);
        }
    }

    public struct Size
    {
        /// <summary>
        /// The : this() call assigns every backing field before the property setters run, as a
        /// struct constructor requires.
        /// </summary>
        public Size(int width, int height)
            : this()
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }
}
