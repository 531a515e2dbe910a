/*
 * Maps an XML TV listings document onto plain classes for System.Xml.Serialization's
 * XmlSerializer. A tv root holds channel and programme lists, and each nested class mirrors one
 * element, with its attributes and text content bound to public fields. Deserialization fills
 * these fields directly, so every value stays a string, enum or nested object, and nothing here
 * parses or checks it. Absent elements and attributes leave their fields null. The serializer
 * skips elements or attributes that have no matching field, and it writes fields in declaration
 * order, so reordering fields changes the order of elements in the output.
 */
using System.Xml.Serialization;

namespace wInPTV
{
    /// <summary>
    /// The root element must be named tv, or XmlSerializer rejects the document when deserializing.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("tv")]
    public class tv
    {
        /// <summary>
        /// An array field with XmlElement maps each repeated channel element directly under tv,
        /// with no wrapping list element; when none are present the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("channel")]
        public channelType[] channel;

        [System.Xml.Serialization.XmlElementAttribute("programme")]
        public programmeType[] programme;
    }

    public class channelType
    {
        [System.Xml.Serialization.XmlElementAttribute("display-name")]
        public displaynameType[] displayname;

        [System.Xml.Serialization.XmlElementAttribute("icon")]
        public iconType[] icon;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    /// <summary>
    /// TypeName only renames the type in the serializer's type mapping; the element name itself
    /// comes from the XmlElement on the field that uses this class, here display-name.
    /// </summary>
    [XmlType(TypeName = "display-nameType")]
    public class displaynameType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        /// <summary>
        /// XmlText binds the element's text content, so for &lt;display-name
        /// lang="en"&gt;News&lt;/display-name&gt; lang is "en" and Value is "News".
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class iconType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string src;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string width;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string height;
    }

    public class programmeType
    {
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public titleType[] title;

        [System.Xml.Serialization.XmlElementAttribute("sub-title")]
        public subtitleType[] subtitle;

        [System.Xml.Serialization.XmlElementAttribute("desc")]
        public descType[] desc;

        /// <summary>
        /// Fields with no XmlElement use their own name as the element name, so this binds a
        /// credits child element.
        /// </summary>
        public creditsType credits;

        /// <summary>
        /// Kept as raw text; nothing here parses it as a date.
        /// </summary>
        public string date;

        [System.Xml.Serialization.XmlElementAttribute("category")]
        public categoryType[] category;

        public languageType language;

        [System.Xml.Serialization.XmlElementAttribute("orig-language")]
        public origlanguageType origlanguage;

        public lengthType length;

        [System.Xml.Serialization.XmlElementAttribute("icon")]
        public iconType[] icon;

        [System.Xml.Serialization.XmlElementAttribute("url")]
        public string[] url;

        [System.Xml.Serialization.XmlElementAttribute("country")]
        public countryType[] country;

        [System.Xml.Serialization.XmlElementAttribute("episode-num")]
        public episodenumType episodenum;

        public videoType video;

        public audioType audio;

        [System.Xml.Serialization.XmlElementAttribute("previously-shown")]
        public previouslyshownType previouslyshown;

        public premiereType premiere;

        [System.Xml.Serialization.XmlElementAttribute("last-chance")]
        public lastchanceType lastchance;

        [System.Xml.Serialization.XmlElementAttribute("subtitles")]
        public subtitlesType[] subtitles;

        [System.Xml.Serialization.XmlElementAttribute("rating")]
        public ratingType[] rating;

        [System.Xml.Serialization.XmlElementAttribute("star-rating")]
        public starratingType starrating;

        /// <summary>
        /// start and stop are read as unparsed attribute strings, so their format is not checked
        /// during deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string start;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stop;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pdc-start")]
        public string pdcstart;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "vps-start")]
        public string vpsstart;

        /// <summary>
        /// DefaultValue and the initializer agree. On read, an absent attribute keeps "0/1". On
        /// write, XmlSerializer omits the attribute while the value still equals "0/1". Changing
        /// one without the other would make written and read values disagree.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValue("0/1")]
        public string clumpidx = "0/1";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string showview;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string videoplus;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string channel;

        /// <summary>
        /// Bound as a string: an empty &lt;new/&gt; element reads as an empty string while an
        /// absent one leaves null, so presence is told apart by null, not by content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("new")]
        public string isnew;

        [System.Xml.Serialization.XmlElementAttribute("live")]
        public string islive;
    }

    public class titleType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [XmlType(TypeName = "sub-titleType")]
    public class subtitleType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class descType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class creditsType
    {
        [System.Xml.Serialization.XmlElementAttribute("director")]
        public string[] director;

        [System.Xml.Serialization.XmlElementAttribute("actor")]
        public string[] actor;

        [System.Xml.Serialization.XmlElementAttribute("writer")]
        public string[] writer;

        [System.Xml.Serialization.XmlElementAttribute("adapter")]
        public string[] adapter;

        [System.Xml.Serialization.XmlElementAttribute("producer")]
        public string[] producer;

        [System.Xml.Serialization.XmlElementAttribute("presenter")]
        public string[] presenter;

        [System.Xml.Serialization.XmlElementAttribute("commentator")]
        public string[] commentator;

        [System.Xml.Serialization.XmlElementAttribute("guest")]
        public string[] guest;
    }

    public class categoryType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class languageType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [XmlType(TypeName = "orig-languageType")]
    public class origlanguageType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class lengthType
    {
        /// <summary>
        /// The attribute text must match a member of the enum, and any other value makes
        /// deserialization throw. Because there is no unitsSpecified field, the attribute is always
        /// written on serialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lengthTypeUnits units;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class countryType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [XmlType(TypeName = "episode-numType")]
    public class episodenumType
    {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;

        /// <summary>
        /// Same default pattern as clumpidx: a missing system attribute reads as "onscreen", and
        /// "onscreen" is left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValue("onscreen")]
        public string system = "onscreen";
    }

    public class videoType
    {
        /// <summary>
        /// These are child elements named present, colour and aspect holding text, not attributes.
        /// </summary>
        public string present;
        public string colour;
        public string aspect;
    }

    public class audioType
    {
        public string present;
        public string stereo;
    }

    [XmlType(TypeName = "previously-shownType")]
    public class previouslyshownType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string start;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string channel;
    }

    public class premiereType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [XmlType(TypeName = "last-chanceType")]
    public class lastchanceType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class subtitlesType
    {
        public languageType language;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public subtitlesTypeType type;

        /// <summary>
        /// XmlSerializer pairs a bool named typeSpecified with type. It is set true when the
        /// attribute is read, and it must be true for type to be written. XmlIgnore keeps the flag
        /// itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified;
    }

    public class ratingType
    {
        /// <summary>
        /// Unattributed, so value is a child element (&lt;value&gt;), unlike system, which is an
        /// attribute.
        /// </summary>
        public string value;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string system;
    }

    [XmlType(TypeName = "star-ratingType")]
    public class starratingType
    {
        public string value;

        /// <summary>
        /// A star-rating can carry several icon elements, each mapped with the same iconType used
        /// for channel icons.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("icon")]
        public iconType[] icon;
    }
}
