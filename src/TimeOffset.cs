using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace wInPTV
{
    /// <summary>
    /// Edits the guide time offset, in whole hours, of one channel. Offsets are kept in the data
    /// folder and applied by Epg when a guide is loaded, so a change shows after the next refresh.
    /// </summary>
    public partial class TimeOffset : Form
    {
        private static readonly string offsetsFileName = @"\wInPTVTimeOffsets.xml";

        private m3uTreeElements channel;
        private List<timeOffsetElement> offsetList = new List<timeOffsetElement>();

        public TimeOffset()
        {
            InitializeComponent();
        }

        public static string GetFileName()
        {
            // Same folder as wInPTV.appDataDir; the file name's leading backslash separates it.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\wInPTV" + offsetsFileName);
        }

        /// <summary>
        /// The stored offsets; an absent or unreadable file gives an empty list.
        /// </summary>
        public static List<timeOffsetElement> LoadOffsets()
        {
            if (!File.Exists(GetFileName()))
                return new List<timeOffsetElement>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<timeOffsetElement>));
                using (StreamReader reader = new StreamReader(GetFileName()))
                    return (List<timeOffsetElement>)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return new List<timeOffsetElement>();
            }
        }

        /// <summary>
        /// Shows the channel's current offset. An offset belongs to a provider and guide id, so
        /// channels sharing a guide id share it.
        /// </summary>
        public void GetOffset(m3uTreeElements channel)
        {
            this.channel = channel;
            offsetList = LoadOffsets();

            timeOffsetElement current = offsetList.FirstOrDefault(o => IsSameGuide(o, channel));
            numOffset.Value = current == null ? 0 : Math.Max(numOffset.Minimum, Math.Min(numOffset.Maximum, current.offset));
            lblChannel.Text = "Guide time offset for " + channel.name + ":";
        }

        /// <summary>
        /// Writes all offsets with this channel's new value; an offset of 0 removes its entry.
        /// </summary>
        public void SaveOffsets()
        {
            offsetList.RemoveAll(o => IsSameGuide(o, channel));
            if (numOffset.Value != 0)
            {
                timeOffsetElement element = new timeOffsetElement();
                element.element = channel.DeepCopy();
                element.offset = (long)numOffset.Value;
                offsetList.Add(element);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(List<timeOffsetElement>));
            using (StreamWriter writer = new StreamWriter(GetFileName()))
                serializer.Serialize(writer, offsetList);
        }

        private static bool IsSameGuide(timeOffsetElement offset, m3uTreeElements channel)
        {
            return offset.element != null && offset.element.providerName == channel.providerName &&
                   (offset.element.epgName ?? string.Empty).Trim().ToLower() == (channel.epgName ?? string.Empty).Trim().ToLower();
        }
    }
}
