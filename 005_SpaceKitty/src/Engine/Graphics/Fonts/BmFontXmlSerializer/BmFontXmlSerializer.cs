/*
 * Maps a bitmap-font descriptor written in XML onto plain classes through XmlSerializer
 * attributes, and FontLoader.Load reads it. The root font element becomes FontFile; its info and
 * common children fill FontInfo and FontCommon, and its pages, chars and kernings wrappers become
 * lists. Each attribute binds by the exact, case-sensitive name in its XmlAttribute, so an
 * attribute spelt differently is ignored and its property keeps the default.
 */
namespace SpaceKitty.Engine.Graphics.Fonts.BmFontXmlSerializer
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// One glyph: ID is its character code, X, Y, Width and Height locate it in the texture of page
    /// Page, XOffset and YOffset shift it from the pen position, and XAdvance moves the pen
    /// afterwards.
    /// </summary>
    public class FontChar
    {
        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlAttribute("x")]
        public int X { get; set; }

        [XmlAttribute("y")]
        public int Y { get; set; }

        [XmlAttribute("width")]
        public int Width { get; set; }
        
        [XmlAttribute("height")]
        public int Height { get; set; }

        [XmlAttribute("xoffset")]
        public int XOffset { get; set; }

        [XmlAttribute("yoffset")]
        public int YOffset { get; set; }

        [XmlAttribute("xadvance")]
        public int XAdvance { get; set; }

        [XmlAttribute("page")]
        public int Page { get; set; }

        [XmlAttribute("chnl")]
        public int Channel { get; set; }
    }

    /// <summary>
    /// Links a page ID, as referenced by FontChar.Page, to the texture file named in file.
    /// </summary>
    public class FontPage
    {
        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlAttribute("file")]
        public string File { get; set; }
    }

    /// <summary>
    /// Spacing adjustment Amount applied between the characters with IDs First and Second when they
    /// appear in that order.
    /// </summary>
    public class FontKerning
    {
        [XmlAttribute("first")]
        public int First { get; set; }

        [XmlAttribute("second")]
        public int Second { get; set; }

        [XmlAttribute("amount")]
        public int Amount { get; set; }
    }

    /// <summary>
    /// The &lt;info&gt; element: how the font was generated. padding is "left,top,right,bottom"
    /// and spacing "x,y".
    /// </summary>
    public class FontInfo
    {
        [XmlAttribute("face")]
        public string Face { get; set; }

        [XmlAttribute("size")]
        public int Size { get; set; }

        /// <summary>
        /// Flags such as bold, italic, unicode, smooth and aa are read as int, so the file must
        /// hold numbers like 0 or 1; a value such as true makes deserialization fail.
        /// </summary>
        [XmlAttribute("bold")]
        public int Bold { get; set; }

        [XmlAttribute("italic")]
        public int Italic { get; set; }

        [XmlAttribute("charset")]
        public string CharSet { get; set; }

        [XmlAttribute("unicode")]
        public int Unicode { get; set; }

        [XmlAttribute("stretchH")]
        public int StretchHeight { get; set; }

        [XmlAttribute("smooth")]
        public int Smooth { get; set; }

        [XmlAttribute("aa")]
        public int SuperSampling { get; set; }

        [XmlAttribute("padding")]
        public string Padding { get; set; }

        [XmlAttribute("spacing")]
        public string Spacing { get; set; }

        [XmlAttribute("outline")]
        public int OutLine { get; set; }
    }

    /// <summary>
    /// The &lt;common&gt; element: metrics shared by all glyphs and the size of the page textures.
    /// </summary>
    public class FontCommon
    {
        [XmlAttribute("lineHeight")]
        public int LineHeight { get; set; }

        /// <summary>
        /// Distance in pixels from the top of a line to the baseline.
        /// </summary>
        [XmlAttribute("base")]
        public int Base { get; set; }

        [XmlAttribute("scaleW")]
        public int ScaleW { get; set; }

        [XmlAttribute("scaleH")]
        public int ScaleH { get; set; }

        [XmlAttribute("pages")]
        public int Pages { get; set; }

        [XmlAttribute("packed")]
        public int Packed { get; set; }

        [XmlAttribute("alphaChnl")]
        public int AlphaChannel { get; set; }

        [XmlAttribute("redChnl")]
        public int RedChannel { get; set; }

        [XmlAttribute("greenChnl")]
        public int GreenChannel { get; set; }

        [XmlAttribute("blueChnl")]
        public int BlueChannel { get; set; }
    }

    [XmlRoot("font")]
    public class FontFile
    {
        [XmlElement("info")]
        public FontInfo Info { get; set; }

        [XmlElement("common")]
        public FontCommon Common { get; set; }

        /// <summary>
        /// XmlArray with XmlArrayItem expects a wrapper element holding repeated children, such as
        /// a chars element containing char elements; when the wrapper is absent, the list is left
        /// null.
        /// </summary>
        [XmlArray("pages")]
        [XmlArrayItem("page")]
        public List<FontPage> Pages { get; set; }

        [XmlArray("chars")]
        [XmlArrayItem("char")]
        public List<FontChar> Chars { get; set; }

        [XmlArray("kernings")]
        [XmlArrayItem("kerning")]
        public List<FontKerning> Kernings { get; set; }
    }

    public class FontLoader
    {
        public static FontFile Load(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(FontFile));
            // DTDs are skipped and no resolver is set, so doctype declarations and external
            // entities are neither processed nor fetched; the default CloseInput of false leaves
            // the stream open after the reader is disposed.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            FontFile result;
            using (var reader = XmlReader.Create(stream, settings))
            {
                // Deserialize throws InvalidOperationException when the root is not font or a
                // value cannot be converted, and the using block still disposes the reader.
                result = (FontFile)serializer.Deserialize(reader);
            }

            return result;
        }
    }
}
