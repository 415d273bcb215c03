/*
 * XML-serializable model of a level_struct document: a root holding a list of chapter elements,
 * each with name, preview and cost attributes and its own list of level elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SpaceKitty.Engine
{
    [XmlRoot("level_struct")]
    public class ChapterList
    {
        [XmlElement("chapter")]
        public List<Chapter> Chapters { get; set; }
    }

    [XmlType("chapter")]
    public class Chapter
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("preview")]
        public string PreviewPath { get; set; }

        [XmlAttribute("cost")]
        public int Cost { get; set; }

        [XmlElement("level")]
        public List<Level> Levels { get; set; }
    }
}
