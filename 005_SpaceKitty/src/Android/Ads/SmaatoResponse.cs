/*
 * These classes map an ad server's XML reply for XmlSerializer, binding each property to a child
 * element by name. A response carries session id, status, user, ads and error parts. Missing child
 * elements leave reference properties null, so callers check Ads or Error before use.
 */
using System.Xml.Serialization;
using System.Xml;

namespace SpaceKitty.Android.Ads
{
    [XmlTypeAttribute("response")]
    public class SmaatoResponse
    {
        [XmlElement("sessionid")]
        public string SessionId { get; set; }
        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("user")]
        public SmaatoUser User { get; set; }
        [XmlElement("ads")]
        public SmaatoAds Ads { get; set; }
        [XmlElement("error")]
        public SmaatoError Error { get; set; }
    }

    [XmlTypeAttribute("user")]
    public class SmaatoUser
    {
        /// <summary>
        /// The element's text must parse as an integer, or deserialization throws.
        /// </summary>
        [XmlElement("id")]
        public int Id { get; set; }
        [XmlElement("ownid")]
        public string OwnId { get; set; }
    }

    [XmlTypeAttribute("ads")]
    public class SmaatoAds
    {
        /// <summary>
        /// Each ad element is kept whole; what it holds depends on the ad's type.
        /// </summary>
        [XmlAnyElement("ad")]
        public XmlElement[] Ads { get; set; }
    }

    [XmlTypeAttribute("error")]
    public class SmaatoError
    {
        /// <summary>
        /// Kept as text, so any code value deserializes without a numeric parse.
        /// </summary>
        [XmlElement("code")]
        public string Code { get; set; }
        [XmlElement("desc")]
        public string Description { get; set; }
    }
}
