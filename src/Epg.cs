using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace wInPTV
{
    /// <summary>
    /// Holds the XMLTV guide of each connection slot 1 to 5. A slot's guide is replaced as a whole
    /// when its LoadEPG succeeds, and left as it was when the fetch or the parse fails.
    /// </summary>
    public static class Epg
    {
        private static string baseXmltvURL = "/xmltv.php?username=#user#&password=#pass#";

        public static tv Listings1 = null;
        public static tv Listings2 = null;
        public static tv Listings3 = null;
        public static tv Listings4 = null;
        public static tv Listings5 = null;

        private static wInPTV mainForm = null;

        public static void Initialize(Form callingForm)
        {
            mainForm = callingForm as wInPTV;
        }

        /// <summary>
        /// Reloads the guide of every active slot.
        /// </summary>
        public static void LoadEPG()
        {
            Settings settings = new Settings();

            if (settings.active1)
                LoadEPG1();
            if (settings.active2)
                LoadEPG2();
            if (settings.active3)
                LoadEPG3();
            if (settings.active4)
                LoadEPG4();
            if (settings.active5)
                LoadEPG5();
        }

        public static void LoadEPG1()
        {
            Settings settings = new Settings();
            LoadListings(ref Listings1, settings.name1, settings.epg1, settings.xcepg1, settings.vodUrl1, settings.user1, settings.pass1);
        }

        public static void LoadEPG2()
        {
            Settings settings = new Settings();
            LoadListings(ref Listings2, settings.name2, settings.epg2, settings.xcepg2, settings.vodUrl2, settings.user2, settings.pass2);
        }

        public static void LoadEPG3()
        {
            Settings settings = new Settings();
            LoadListings(ref Listings3, settings.name3, settings.epg3, settings.xcepg3, settings.vodUrl3, settings.user3, settings.pass3);
        }

        public static void LoadEPG4()
        {
            Settings settings = new Settings();
            LoadListings(ref Listings4, settings.name4, settings.epg4, settings.xcepg4, settings.vodUrl4, settings.user4, settings.pass4);
        }

        public static void LoadEPG5()
        {
            Settings settings = new Settings();
            LoadListings(ref Listings5, settings.name5, settings.epg5, settings.xcepg5, settings.vodUrl5, settings.user5, settings.pass5);
        }

        /// <summary>
        /// With xcepg the guide comes from the provider's xmltv.php; otherwise epg is read as a URL
        /// when ChannelList.IsValidUrl says so, and as a local file when not. An empty epg with no
        /// xcepg means the slot has no guide.
        /// </summary>
        private static void LoadListings(ref tv listings, string providerName, string epg, bool xcepg, string vodURL, string user, string pass)
        {
            if (!xcepg && string.IsNullOrEmpty(epg))
            {
                listings = null;
                return;
            }

            tv tvListings = null;
            try
            {
                string source = epg;
                if (xcepg)
                {
                    source = vodURL.TrimEnd('/') + baseXmltvURL.Replace("#user#", user).Replace("#pass#", pass);
                }

                // XMLTV files usually name xmltv.dtd in a DOCTYPE that is not shipped with them,
                // so the DTD is skipped rather than fetched.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
                XmlSerializer serializer = new XmlSerializer(typeof(tv));

                // Anything not matching the URL pattern is read as a local file path.
                using (Stream stream = ChannelList.IsValidUrl(source) ? WebRequest.Create(source).GetResponse().GetResponseStream() : File.OpenRead(source))
                using (XmlReader reader = XmlReader.Create(stream, readerSettings))
                {
                    tvListings = (tv)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Problem trying to get the " + providerName + " EPG file." + Environment.NewLine + "Exception: " + ex.Message,
                                 "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                 (MessageBoxOptions)0x40000, 3000);
                return;
            }

            ApplyOffsets(tvListings, providerName);
            listings = tvListings;
        }

        /// <summary>
        /// Moves the start and stop of every programme of a channel that has a stored offset for
        /// this provider by that many hours. The offset is keyed by the channel's guide id, so
        /// channels that share an id share one offset.
        /// </summary>
        private static void ApplyOffsets(tv listings, string providerName)
        {
            if (listings.programme == null)
                return;

            foreach (timeOffsetElement offset in TimeOffset.LoadOffsets())
            {
                if (offset.offset == 0 || offset.element == null || string.IsNullOrEmpty(offset.element.epgName) || offset.element.providerName != providerName)
                    continue;

                string epgName = offset.element.epgName.Trim().ToLower();
                foreach (programmeType program in listings.programme)
                {
                    if (!string.IsNullOrEmpty(program.channel) && program.channel.Trim().ToLower().Equals(epgName))
                    {
                        program.start = ShiftTime(program.start, offset.offset);
                        program.stop = ShiftTime(program.stop, offset.offset);
                    }
                }
            }
        }

        /// <summary>
        /// Adds hours to the yyyyMMddHHmmss part of an XMLTV time and keeps its zone suffix, e.g.
        /// "20240101203000 +0100" moved by 2 gives "20240101223000 +0100". Text that does not start
        /// with such a time is returned unchanged.
        /// </summary>
        private static string ShiftTime(string time, long hours)
        {
            DateTime dt;
            if (time == null || time.Length < 14 || !DateTime.TryParseExact(time.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return time;

            return dt.AddHours(hours).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + time.Substring(14);
        }

        /// <summary>
        /// Finds the programmes whose title holds text, ignoring case, in every loaded guide. Each
        /// programme gives one result per channel of that slot's list whose guide id matches, so a
        /// programme whose channel is not in the list is left out. noOld drops programmes that have
        /// ended, onlyToday keeps those starting today, and ignore247 drops 24/7 channels (named
        /// "24/7 ..." or "247 ...", as the EPG tree shows them).
        /// </summary>
        public static List<searchResult> SearchEPG(string text, bool noOld, bool onlyToday, bool ignore247)
        {
            List<searchResult> results = new List<searchResult>();

            SearchListings(Listings1, ChannelList.channelList1, text, noOld, onlyToday, ignore247, results);
            SearchListings(Listings2, ChannelList.channelList2, text, noOld, onlyToday, ignore247, results);
            SearchListings(Listings3, ChannelList.channelList3, text, noOld, onlyToday, ignore247, results);
            SearchListings(Listings4, ChannelList.channelList4, text, noOld, onlyToday, ignore247, results);
            SearchListings(Listings5, ChannelList.channelList5, text, noOld, onlyToday, ignore247, results);

            return results;
        }

        private static void SearchListings(tv listings, List<m3uTreeElements> chanList, string text, bool noOld, bool onlyToday, bool ignore247, List<searchResult> results)
        {
            if (listings == null || listings.programme == null || chanList == null)
                return;

            // Channels by trimmed, lower-case guide id, as EpgDialog matches them.
            ILookup<string, m3uTreeElements> channels = chanList.Where(c => !string.IsNullOrEmpty(c.epgName))
                                                                .ToLookup(c => c.epgName.Trim().ToLower());
            DateTime now = DateTime.Now;

            foreach (programmeType program in listings.programme)
            {
                if (string.IsNullOrEmpty(program.channel))
                    continue;

                string channelId = program.channel.Trim().ToLower();
                if (!channels.Contains(channelId))
                    continue;

                TVProgramme prog = new TVProgramme(program);

                if (prog.Title.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                if (noOld && prog.StopTime < now)
                    continue;
                if (onlyToday && !prog.StartTime.IsToday())
                    continue;

                foreach (m3uTreeElements chan in channels[channelId])
                {
                    if (ignore247 && (chan.name.Contains("24/7") || chan.name.Contains("247 ")))
                        continue;

                    searchResult result = new searchResult();
                    result.provider = chan.providerName;
                    result.group = chan.groupName;
                    result.channel = chan.name;
                    result.link = chan.link;
                    result.date = prog.StartTime.ToShortDateString();
                    result.start = prog.StartTime.ToShortTimeString();
                    result.stop = prog.StopTime.ToShortTimeString();
                    result.programName = prog.Title;
                    result.description = prog.Description;
                    result.ratings = prog.Rating;
                    result.credits = prog.credits;
                    results.Add(result);
                }
            }
        }
    }
}
