/*
 * XmlSerializer mapping for localized strings: a `root` element holding repeated `data` elements,
 * each with a `name` attribute and a `value` child element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SpaceKitty.Entity.Localization
{
    [XmlTypeAttribute("data")]
    public class StringResourceData
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("value")]
        public string Value { get; set; }
    }

    [XmlRootAttribute("root")]
    public class StringResources
    {
        [XmlElement("data")]
        public List<StringResourceData> ResourceList { get; set; }
    }
}
