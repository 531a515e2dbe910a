/*
 * Enums for XmlSerializer; the deafsigned member is read and written as the XML text deaf-signed.
 */
using System.Xml.Serialization;

namespace wInPTV
{
    public enum lengthTypeUnits
    {
        seconds,
        minutes,
        hours
    }

    public enum subtitlesTypeType
    {
        teletext,
        onscreen,
        [XmlEnum("deaf-signed")]
        deafsigned
    }
}
