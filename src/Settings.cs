/*
 * Holds the program's settings as public fields and moves them to and from an ApplicationSettings
 * store, one key per value. The constructor allocates the three-entry ratingsFilters array and
 * then calls LoadSettings. LoadSettings reads each value under a key spelled like its field, with
 * ratingsFilters0 to ratingsFilters2 for the array entries. Where a stored value is missing, empty
 * or out of range, it substitutes a default. Callers change the fields directly and then call
 * SaveSettings, which writes the same keys back as text and then disposes the shared store. The
 * subColor field is neither loaded nor saved.
 */
using System;
using WPO.Appsettings;

namespace wInPTV
{
    public class Settings
    {
        /// <summary>
        /// Five numbered sets of fields follow: connection, name, epg, the active, xcm3u, xcepg,
        /// catchUp and vod flags, vodUrl, streamUrl, user, pass and subLastChecked. LoadSettings
        /// and SaveSettings spell out every number separately, so adding a sixth set means new
        /// fields plus a matching read line and write line in both methods.
        /// </summary>
        public string connection1 = string.Empty;
        public string name1 = string.Empty;
        public string epg1 = string.Empty;
        public string connection2 = string.Empty;
        public string name2 = string.Empty;
        public string epg2 = string.Empty;
        public string connection3 = string.Empty;
        public string name3 = string.Empty;
        public string epg3 = string.Empty;
        public string connection4 = string.Empty;
        public string name4 = string.Empty;
        public string epg4 = string.Empty;
        public string connection5 = string.Empty;
        public string name5 = string.Empty;
        public string epg5 = string.Empty;
        /// <summary>
        /// Bool fields start false. LoadSettings sets them with Convert.ToBoolean, which gives
        /// false for a null string and accepts "True" or "False" in any case. Those are the texts
        /// bool.ToString produces in SaveSettings.
        /// </summary>
        public bool dumpM3u;
        /// <summary>
        /// The string initializers here are replaced in LoadSettings. Any of these colour names
        /// left empty by the store gets a named default there, for example Goldenrod for
        /// sportsColor.
        /// </summary>
        public string sportsColor = string.Empty;
        public string moviesColor = string.Empty;
        public string newsColor = string.Empty;
        public string talkColor = string.Empty;
        public string seriesColor = string.Empty;
        public string soapColor = string.Empty;
        public string scienceColor = string.Empty;
        public string documentaryColor = string.Empty;
        public bool autoRefresh;
        /// <summary>
        /// reminderTime, startOffset, stopOffset and skipOffset start at 0 here. LoadSettings
        /// replaces them with stored values or with its defaults of 2, 1, 1 and 5.
        /// </summary>
        public int reminderTime;
        public int startOffset;
        public int stopOffset;
        public long skipOffset;
        /// <summary>
        /// The 1335 and 780 initializers match the fallbacks in LoadSettings, so changing a default
        /// means changing it in both places.
        /// </summary>
        public int mainPanelWidth = 1335;
        public int mainPanelHeight = 780;
        public bool active1;
        public bool active2;
        public bool active3;
        public bool active4;
        public bool active5;
        public bool xcm3u1;
        public bool xcm3u2;
        public bool xcm3u3;
        public bool xcm3u4;
        public bool xcm3u5;
        public bool xcepg1;
        public bool xcepg2;
        public bool xcepg3;
        public bool xcepg4;
        public bool xcepg5;
        public bool catchUp1;
        public bool catchUp2;
        public bool catchUp3;
        public bool catchUp4;
        public bool catchUp5;
        public bool vod1;
        public bool vod2;
        public bool vod3;
        public bool vod4;
        public bool vod5;
        public string vodUrl1 = string.Empty;
        public string vodUrl2 = string.Empty;
        public string vodUrl3 = string.Empty;
        public string vodUrl4 = string.Empty;
        public string vodUrl5 = string.Empty;
        public string streamUrl1 = string.Empty;
        public string streamUrl2 = string.Empty;
        public string streamUrl3 = string.Empty;
        public string streamUrl4 = string.Empty;
        public string streamUrl5 = string.Empty;
        public string user1 = string.Empty;
        public string user2 = string.Empty;
        public string user3 = string.Empty;
        public string user4 = string.Empty;
        public string user5 = string.Empty;
        public string pass1 = string.Empty;
        public string pass2 = string.Empty;
        public string pass3 = string.Empty;
        public string pass4 = string.Empty;
        public string pass5 = string.Empty;
        public bool checkSubs;
        public bool pdfTodayOnly;
        public string notificationEmail = string.Empty;
        /// <summary>
        /// DateTime.MinValue matches what LoadSettings produces for a missing key, because
        /// Convert.ToDateTime turns a null string into DateTime.MinValue.
        /// </summary>
        public DateTime subLastChecked1 = DateTime.MinValue;
        public DateTime subLastChecked2 = DateTime.MinValue;
        public DateTime subLastChecked3 = DateTime.MinValue;
        public DateTime subLastChecked4 = DateTime.MinValue;
        public DateTime subLastChecked5 = DateTime.MinValue;
        public bool enableHardwareDecoding;
        public bool shutdownChromecastToggle;
        public bool sort;
        public bool showNewLive;
        public bool useM3uLogos;
        public bool useRatingsFilters;
        /// <summary>
        /// Sized in the constructor to exactly three entries, because LoadSettings and SaveSettings
        /// index it at 0, 1 and 2 only.
        /// </summary>
        public string[] ratingsFilters;
        public string localBtvId = string.Empty;
        public string localBtvActivationCode = string.Empty;
        public string searchFavorite1 = string.Empty;
        public string searchFavorite2 = string.Empty;
        public string searchFavorite3 = string.Empty;
        public string searchFavorite4 = string.Empty;
        public string searchFavorite5 = string.Empty;
        public string searchFavorite6 = string.Empty;
        public string searchFavorite7 = string.Empty;
        public string searchFavorite8 = string.Empty;
        public string searchFavorite9 = string.Empty;
        public string searchFavorite10 = string.Empty;
        public string userAgent = string.Empty;
        /// <summary>
        /// Unlike most string fields, these two URL initializers survive LoadSettings when the
        /// stored value is missing or empty. They are therefore written to the store on the first
        /// SaveSettings.
        /// </summary>
        public string localBtvUrl = "https://api.mybtv.net";
        public string hdhrUrl = "https://api.hdhomerun.com";
        /// <summary>
        /// One store instance per Settings object. LoadSettings reads from it, SaveSettings writes
        /// to it and then calls Dispose on it.
        /// </summary>
        private ApplicationSettings appSettings = new ApplicationSettings();

        /// <summary>
        /// The ratingsFilters allocation must come before LoadSettings, which assigns
        /// ratingsFilters[0] to [2] and would fail on a null array. A new Settings therefore
        /// already holds the stored values, with no separate load call needed.
        /// </summary>
        public Settings()
        {
            ratingsFilters = new string[3];
            LoadSettings();
        }

        /// <summary>
        /// Reads every persisted key into its field. It applies three patterns. Strings are either
        /// normalised from null or empty to string.Empty, given a named default, or kept exactly as
        /// GetValue returns them. Bools and dates go through Convert. Numbers are parsed with
        /// TryParse and range-checked.
        /// </summary>
        public void LoadSettings()
        {
            // Scratch text for the numeric and URL keys, whose raw value must be checked before
            // the field is assigned.
            string tmpValue = string.Empty;

            // For connection, name and epg, a null or empty result from GetValue is turned into
            // string.Empty, so these fields are never left null after loading.
            connection1 = appSettings.GetValue("connection1");
            if (string.IsNullOrEmpty(connection1))
            {
                connection1 = string.Empty;
            }

            name1 = appSettings.GetValue("name1");
            if (string.IsNullOrEmpty(name1))
            {
                name1 = string.Empty;
            }

            epg1 = appSettings.GetValue("epg1");
            if (string.IsNullOrEmpty(epg1))
            {
                epg1 = string.Empty;
            }

            connection2 = appSettings.GetValue("connection2");
            if (string.IsNullOrEmpty(connection2))
            {
                connection2 = string.Empty;
            }

            name2 = appSettings.GetValue("name2");
            if (string.IsNullOrEmpty(name2))
            {
                name2 = string.Empty;
            }

            epg2 = appSettings.GetValue("epg2");
            if (string.IsNullOrEmpty(epg2))
            {
                epg2 = string.Empty;
            }

            connection3 = appSettings.GetValue("connection3");
            if (string.IsNullOrEmpty(connection3))
            {
                connection3 = string.Empty;
            }

            name3 = appSettings.GetValue("name3");
            if (string.IsNullOrEmpty(name3))
            {
                name3 = string.Empty;
            }

            epg3 = appSettings.GetValue("epg3");
            if (string.IsNullOrEmpty(epg3))
            {
                epg3 = string.Empty;
            }

            connection4 = appSettings.GetValue("connection4");
            if (string.IsNullOrEmpty(connection4))
            {
                connection4 = string.Empty;
            }

            name4 = appSettings.GetValue("name4");
            if (string.IsNullOrEmpty(name4))
            {
                name4 = string.Empty;
            }

            epg4 = appSettings.GetValue("epg4");
            if (string.IsNullOrEmpty(epg4))
            {
                epg4 = string.Empty;
            }

            connection5 = appSettings.GetValue("connection5");
            if (string.IsNullOrEmpty(connection5))
            {
                connection5 = string.Empty;
            }

            name5 = appSettings.GetValue("name5");
            if (string.IsNullOrEmpty(name5))
            {
                name5 = string.Empty;
            }

            epg5 = appSettings.GetValue("epg5");
            if (string.IsNullOrEmpty(epg5))
            {
                epg5 = string.Empty;
            }

            // Convert.ToBoolean reads back the "True" or "False" text that SaveSettings writes,
            // and gives false when the string is null.
            dumpM3u = Convert.ToBoolean(appSettings.GetValue("dumpM3u"));

            // A missing or empty colour key gets a named default. moviesColor and scienceColor
            // share the same default, GreenYellow.
            sportsColor = appSettings.GetValue("sportsColor");
            if (string.IsNullOrEmpty(sportsColor))
            {
                sportsColor = "Goldenrod";
            }

            seriesColor = appSettings.GetValue("seriesColor");
            if (string.IsNullOrEmpty(seriesColor))
            {
                seriesColor = "MistyRose";
            }

            moviesColor = appSettings.GetValue("moviesColor");
            if (string.IsNullOrEmpty(moviesColor))
            {
                moviesColor = "GreenYellow";
            }

            newsColor = appSettings.GetValue("newsColor");
            if (string.IsNullOrEmpty(newsColor))
            {
                newsColor = "Orchid";
            }

            talkColor = appSettings.GetValue("talkColor");
            if (string.IsNullOrEmpty(talkColor))
            {
                talkColor = "Aquamarine";
            }

            soapColor = appSettings.GetValue("soapColor");
            if (string.IsNullOrEmpty(soapColor))
            {
                soapColor = "Fuchsia";
            }

            scienceColor = appSettings.GetValue("scienceColor");
            if (string.IsNullOrEmpty(scienceColor))
            {
                scienceColor = "GreenYellow";
            }

            documentaryColor = appSettings.GetValue("documentaryColor");
            if (string.IsNullOrEmpty(documentaryColor))
            {
                documentaryColor = "SkyBlue";
            }

            autoRefresh = Convert.ToBoolean(appSettings.GetValue("autoRefresh"));

            // reminderTime falls back to 2 when the key is missing or empty. It also falls back to
            // 2 when the value is "0" or unparseable, since TryParse then leaves 0. A negative
            // value such as "-3" is kept, because only zero is checked.
            tmpValue = appSettings.GetValue("reminderTime");
            if (string.IsNullOrEmpty(tmpValue))
            {
                reminderTime = 2;
            }
            else
            {
                int.TryParse(tmpValue, out reminderTime);
                if (reminderTime == 0)
                {
                    reminderTime = 2;
                }

            }

            // startOffset falls back to 1 only for a missing key or a negative number. "abc" fails
            // TryParse and leaves 0, and "0" stays 0, because the check is < 0 rather than <= 0.
            tmpValue = appSettings.GetValue("startOffset");
            if (string.IsNullOrEmpty(tmpValue))
            {
                startOffset = 1;
            }
            else
            {
                int.TryParse(tmpValue, out startOffset);
                if (startOffset < 0)
                {
                    startOffset = 1;
                }

            }

            // Same rules as startOffset: missing or negative gives 1, while zero or unparseable
            // text gives 0.
            tmpValue = appSettings.GetValue("stopOffset");
            if (string.IsNullOrEmpty(tmpValue))
            {
                stopOffset = 1;
            }
            else
            {
                int.TryParse(tmpValue, out stopOffset);
                if (stopOffset < 0)
                {
                    stopOffset = 1;
                }

            }

            // Parsed as long, unlike the int offsets. Missing or negative gives 5, and "0" or
            // unparseable text leaves 0.
            tmpValue = appSettings.GetValue("skipOffset");
            if (string.IsNullOrEmpty(tmpValue))
            {
                skipOffset = 5;
            }
            else
            {
                long.TryParse(tmpValue, out skipOffset);
                if (skipOffset < 0)
                {
                    skipOffset = 5;
                }

            }

            // A missing key, or a stored zero, negative or unparseable value, gives 1335.
            tmpValue = appSettings.GetValue("mainPanelWidth");
            if (string.IsNullOrEmpty(tmpValue))
            {
                mainPanelWidth = 1335;
            }
            else
            {
                // TryParse writes straight into the field, so after a failed parse the field holds
                // 0 until the check below replaces it.
                int.TryParse(tmpValue, out mainPanelWidth);
                if (mainPanelWidth <= 0)
                {
                    mainPanelWidth = 1335;
                }

            }

            // A missing key, or a stored zero, negative or unparseable value, gives 780.
            tmpValue = appSettings.GetValue("mainPanelHeight");
            if (string.IsNullOrEmpty(tmpValue))
            {
                mainPanelHeight = 780;
            }
            else
            {
                int.TryParse(tmpValue, out mainPanelHeight);
                if (mainPanelHeight <= 0)
                {
                    mainPanelHeight = 780;
                }
            }

            // The five numbered sets of flags. A missing key gives false for each one through
            // Convert.ToBoolean of a null string.
            active1 = Convert.ToBoolean(appSettings.GetValue("active1"));
            active2 = Convert.ToBoolean(appSettings.GetValue("active2"));
            active3 = Convert.ToBoolean(appSettings.GetValue("active3"));
            active4 = Convert.ToBoolean(appSettings.GetValue("active4"));
            active5 = Convert.ToBoolean(appSettings.GetValue("active5"));
            catchUp1 = Convert.ToBoolean(appSettings.GetValue("catchUp1"));
            catchUp2 = Convert.ToBoolean(appSettings.GetValue("catchUp2"));
            catchUp3 = Convert.ToBoolean(appSettings.GetValue("catchUp3"));
            catchUp4 = Convert.ToBoolean(appSettings.GetValue("catchUp4"));
            catchUp5 = Convert.ToBoolean(appSettings.GetValue("catchUp5"));
            vod1 = Convert.ToBoolean(appSettings.GetValue("vod1"));
            vod2 = Convert.ToBoolean(appSettings.GetValue("vod2"));
            vod3 = Convert.ToBoolean(appSettings.GetValue("vod3"));
            vod4 = Convert.ToBoolean(appSettings.GetValue("vod4"));
            vod5 = Convert.ToBoolean(appSettings.GetValue("vod5"));
            xcm3u1 = Convert.ToBoolean(appSettings.GetValue("xcm3u1"));
            xcm3u2 = Convert.ToBoolean(appSettings.GetValue("xcm3u2"));
            xcm3u3 = Convert.ToBoolean(appSettings.GetValue("xcm3u3"));
            xcm3u4 = Convert.ToBoolean(appSettings.GetValue("xcm3u4"));
            xcm3u5 = Convert.ToBoolean(appSettings.GetValue("xcm3u5"));
            xcepg1 = Convert.ToBoolean(appSettings.GetValue("xcepg1"));
            xcepg2 = Convert.ToBoolean(appSettings.GetValue("xcepg2"));
            xcepg3 = Convert.ToBoolean(appSettings.GetValue("xcepg3"));
            xcepg4 = Convert.ToBoolean(appSettings.GetValue("xcepg4"));
            xcepg5 = Convert.ToBoolean(appSettings.GetValue("xcepg5"));
            // vodUrl, streamUrl, user and pass are assigned without the empty-string normalisation
            // used above. They hold exactly what GetValue returns for each key.
            vodUrl1 = appSettings.GetValue("vodUrl1");
            vodUrl2 = appSettings.GetValue("vodUrl2");
            vodUrl3 = appSettings.GetValue("vodUrl3");
            vodUrl4 = appSettings.GetValue("vodUrl4");
            vodUrl5 = appSettings.GetValue("vodUrl5");
            streamUrl1 = appSettings.GetValue("streamUrl1");
            streamUrl2 = appSettings.GetValue("streamUrl2");
            streamUrl3 = appSettings.GetValue("streamUrl3");
            streamUrl4 = appSettings.GetValue("streamUrl4");
            streamUrl5 = appSettings.GetValue("streamUrl5");
            user1 = appSettings.GetValue("user1");
            user2 = appSettings.GetValue("user2");
            user3 = appSettings.GetValue("user3");
            user4 = appSettings.GetValue("user4");
            user5 = appSettings.GetValue("user5");
            pass1 = appSettings.GetValue("pass1");
            pass2 = appSettings.GetValue("pass2");
            pass3 = appSettings.GetValue("pass3");
            pass4 = appSettings.GetValue("pass4");
            pass5 = appSettings.GetValue("pass5");
            checkSubs = Convert.ToBoolean(appSettings.GetValue("checkSubs"));
            // Normalised like the connection strings: a null or empty result becomes string.Empty.
            notificationEmail = appSettings.GetValue("notificationEmail");
            if (string.IsNullOrEmpty(notificationEmail))
            {
                notificationEmail = string.Empty;
            }

            // Convert.ToDateTime parses with the current culture, the same culture
            // DateTime.ToString uses in SaveSettings. A date saved and loaded on one machine setup
            // therefore comes back unchanged, and a missing key gives DateTime.MinValue.
            subLastChecked1 = Convert.ToDateTime(appSettings.GetValue("subLastChecked1"));
            subLastChecked2 = Convert.ToDateTime(appSettings.GetValue("subLastChecked2"));
            subLastChecked3 = Convert.ToDateTime(appSettings.GetValue("subLastChecked3"));
            subLastChecked4 = Convert.ToDateTime(appSettings.GetValue("subLastChecked4"));
            subLastChecked5 = Convert.ToDateTime(appSettings.GetValue("subLastChecked5"));
            enableHardwareDecoding = Convert.ToBoolean(appSettings.GetValue("enableHardwareDecoding"));
            shutdownChromecastToggle = Convert.ToBoolean(appSettings.GetValue("shutdownChromecastToggle"));
            sort = Convert.ToBoolean(appSettings.GetValue("sort"));
            showNewLive = Convert.ToBoolean(appSettings.GetValue("showNewLive"));
            useM3uLogos = Convert.ToBoolean(appSettings.GetValue("useM3uLogos"));
            // userAgent, like the search favourites below, is kept as GetValue returns it, with no
            // default substituted.
            userAgent = appSettings.GetValue("userAgent");
            useRatingsFilters = Convert.ToBoolean(appSettings.GetValue("useRatingsFilters"));
            // Each array entry has its own key, made from the field name plus the index. The
            // constructor's three-slot allocation makes these assignments valid.
            ratingsFilters[0] = appSettings.GetValue("ratingsFilters0");
            ratingsFilters[1] = appSettings.GetValue("ratingsFilters1");
            ratingsFilters[2] = appSettings.GetValue("ratingsFilters2");
            // localBtvId and localBtvActivationCode are normalised to string.Empty when missing or
            // empty.
            localBtvId = appSettings.GetValue("localBtvId");
            if (string.IsNullOrEmpty(localBtvId))
            {
                localBtvId = string.Empty;
            }

            localBtvActivationCode = appSettings.GetValue("localBtvActivationCode");
            if (string.IsNullOrEmpty(localBtvActivationCode))
            {
                localBtvActivationCode = string.Empty;
            }

            // The ten search favourites are separate keys, searchFavorite1 to searchFavorite10,
            // assigned without a default.
            searchFavorite1 = appSettings.GetValue("searchFavorite1");
            searchFavorite2 = appSettings.GetValue("searchFavorite2");
            searchFavorite3 = appSettings.GetValue("searchFavorite3");
            searchFavorite4 = appSettings.GetValue("searchFavorite4");
            searchFavorite5 = appSettings.GetValue("searchFavorite5");
            searchFavorite6 = appSettings.GetValue("searchFavorite6");
            searchFavorite7 = appSettings.GetValue("searchFavorite7");
            searchFavorite8 = appSettings.GetValue("searchFavorite8");
            searchFavorite9 = appSettings.GetValue("searchFavorite9");
            searchFavorite10 = appSettings.GetValue("searchFavorite10");
            pdfTodayOnly = Convert.ToBoolean(appSettings.GetValue("pdfTodayOnly"));
            // The field is overwritten only when the store holds non-empty text. Otherwise the
            // initializer value stays in place.
            tmpValue = appSettings.GetValue("localBtvUrl");
            if (!string.IsNullOrEmpty(tmpValue))
            {
                localBtvUrl = tmpValue;
            }

            tmpValue = appSettings.GetValue("hdhrUrl");
            if (!string.IsNullOrEmpty(tmpValue))
            {
                hdhrUrl = tmpValue;
            }
        }

        /// <summary>
        /// Writes each field that LoadSettings reads, under the identical key. Bools and numbers
        /// are written with ToString, dates with DateTime.ToString, and strings as they are. The
        /// ratingsFilters entries go under ratingsFilters0 to ratingsFilters2. subColor is not
        /// written. Dispose is called on the store only after the last SetValue.
        /// </summary>
        public void SaveSettings()
        {
            appSettings.SetValue("connection1", connection1);
            appSettings.SetValue("connection2", connection2);
            appSettings.SetValue("connection3", connection3);
            appSettings.SetValue("connection4", connection4);
            appSettings.SetValue("connection5", connection5);
            appSettings.SetValue("name1", name1);
            appSettings.SetValue("name2", name2);
            appSettings.SetValue("name3", name3);
            appSettings.SetValue("name4", name4);
            appSettings.SetValue("name5", name5);
            appSettings.SetValue("epg1", epg1);
            appSettings.SetValue("epg2", epg2);
            appSettings.SetValue("epg3", epg3);
            appSettings.SetValue("epg4", epg4);
            appSettings.SetValue("epg5", epg5);
            // bool.ToString gives "True" or "False", the form Convert.ToBoolean accepts in
            // LoadSettings.
            appSettings.SetValue("dumpM3u", dumpM3u.ToString());
            appSettings.SetValue("sportsColor", sportsColor);
            appSettings.SetValue("seriesColor", seriesColor);
            appSettings.SetValue("moviesColor", moviesColor);
            appSettings.SetValue("newsColor", newsColor);
            appSettings.SetValue("talkColor", talkColor);
            appSettings.SetValue("soapColor", soapColor);
            appSettings.SetValue("scienceColor", scienceColor);
            appSettings.SetValue("documentaryColor", documentaryColor);
            appSettings.SetValue("autoRefresh", autoRefresh.ToString());
            // The numbers are written as plain ToString text so that int.TryParse, or
            // long.TryParse for skipOffset, reads them back in LoadSettings.
            appSettings.SetValue("reminderTime", reminderTime.ToString());
            appSettings.SetValue("startOffset", startOffset.ToString());
            appSettings.SetValue("stopOffset", stopOffset.ToString());
            appSettings.SetValue("skipOffset", skipOffset.ToString());
            appSettings.SetValue("mainPanelWidth", mainPanelWidth.ToString());
            appSettings.SetValue("mainPanelHeight", mainPanelHeight.ToString());
            appSettings.SetValue("active1", active1.ToString());
            appSettings.SetValue("active2", active2.ToString());
            appSettings.SetValue("active3", active3.ToString());
            appSettings.SetValue("active4", active4.ToString());
            appSettings.SetValue("active5", active5.ToString());
            appSettings.SetValue("catchUp1", catchUp1.ToString());
            appSettings.SetValue("catchUp2", catchUp2.ToString());
            appSettings.SetValue("catchUp3", catchUp3.ToString());
            appSettings.SetValue("catchUp4", catchUp4.ToString());
            appSettings.SetValue("catchUp5", catchUp5.ToString());
            appSettings.SetValue("vod1", vod1.ToString());
            appSettings.SetValue("vod2", vod2.ToString());
            appSettings.SetValue("vod3", vod3.ToString());
            appSettings.SetValue("vod4", vod4.ToString());
            appSettings.SetValue("vod5", vod5.ToString());
            appSettings.SetValue("xcm3u1", xcm3u1.ToString());
            appSettings.SetValue("xcm3u2", xcm3u2.ToString());
            appSettings.SetValue("xcm3u3", xcm3u3.ToString());
            appSettings.SetValue("xcm3u4", xcm3u4.ToString());
            appSettings.SetValue("xcm3u5", xcm3u5.ToString());
            appSettings.SetValue("xcepg1", xcepg1.ToString());
            appSettings.SetValue("xcepg2", xcepg2.ToString());
            appSettings.SetValue("xcepg3", xcepg3.ToString());
            appSettings.SetValue("xcepg4", xcepg4.ToString());
            appSettings.SetValue("xcepg5", xcepg5.ToString());
            appSettings.SetValue("vodUrl1", vodUrl1);
            appSettings.SetValue("vodUrl2", vodUrl2);
            appSettings.SetValue("vodUrl3", vodUrl3);
            appSettings.SetValue("vodUrl4", vodUrl4);
            appSettings.SetValue("vodUrl5", vodUrl5);
            appSettings.SetValue("streamUrl1", streamUrl1);
            appSettings.SetValue("streamUrl2", streamUrl2);
            appSettings.SetValue("streamUrl3", streamUrl3);
            appSettings.SetValue("streamUrl4", streamUrl4);
            appSettings.SetValue("streamUrl5", streamUrl5);
            appSettings.SetValue("user1", user1);
            appSettings.SetValue("user2", user2);
            appSettings.SetValue("user3", user3);
            appSettings.SetValue("user4", user4);
            appSettings.SetValue("user5", user5);
            appSettings.SetValue("pass1", pass1);
            appSettings.SetValue("pass2", pass2);
            appSettings.SetValue("pass3", pass3);
            appSettings.SetValue("pass4", pass4);
            appSettings.SetValue("pass5", pass5);
            appSettings.SetValue("checkSubs", checkSubs.ToString());
            appSettings.SetValue("notificationEmail", notificationEmail);
            // Written in the current culture's date format, which Convert.ToDateTime in
            // LoadSettings parses back under the same culture.
            appSettings.SetValue("subLastChecked1", subLastChecked1.ToString());
            appSettings.SetValue("subLastChecked2", subLastChecked2.ToString());
            appSettings.SetValue("subLastChecked3", subLastChecked3.ToString());
            appSettings.SetValue("subLastChecked4", subLastChecked4.ToString());
            appSettings.SetValue("subLastChecked5", subLastChecked5.ToString());
            appSettings.SetValue("enableHardwareDecoding", enableHardwareDecoding.ToString());
            appSettings.SetValue("shutdownChromecastToggle", shutdownChromecastToggle.ToString());
            appSettings.SetValue("sort", sort.ToString());
            appSettings.SetValue("showNewLive", showNewLive.ToString());
            appSettings.SetValue("useM3uLogos", useM3uLogos.ToString());
            appSettings.SetValue("userAgent", userAgent);
            appSettings.SetValue("useRatingsFilters", useRatingsFilters.ToString());
            // Each array slot is written under its own indexed key, mirroring the three reads in
            // LoadSettings.
            appSettings.SetValue("ratingsFilters0", ratingsFilters[0]);
            appSettings.SetValue("ratingsFilters1", ratingsFilters[1]);
            appSettings.SetValue("ratingsFilters2", ratingsFilters[2]);
            appSettings.SetValue("localBtvId", localBtvId);
            appSettings.SetValue("localBtvActivationCode", localBtvActivationCode);
            appSettings.SetValue("searchFavorite1", searchFavorite1);
            appSettings.SetValue("searchFavorite2", searchFavorite2);
            appSettings.SetValue("searchFavorite3", searchFavorite3);
            appSettings.SetValue("searchFavorite4", searchFavorite4);
            appSettings.SetValue("searchFavorite5", searchFavorite5);
            appSettings.SetValue("searchFavorite6", searchFavorite6);
            appSettings.SetValue("searchFavorite7", searchFavorite7);
            appSettings.SetValue("searchFavorite8", searchFavorite8);
            appSettings.SetValue("searchFavorite9", searchFavorite9);
            appSettings.SetValue("searchFavorite10", searchFavorite10);
            appSettings.SetValue("pdfTodayOnly", pdfTodayOnly.ToString());
            appSettings.SetValue("localBtvUrl", localBtvUrl);
            appSettings.SetValue("hdhrUrl", hdhrUrl);
            // Runs after every SetValue call on this instance, so it must stay as the final step
            // of the method.
            appSettings.Dispose();
        }

        /// <summary>
        /// Starts as Lime on every new Settings, because neither LoadSettings nor SaveSettings
        /// touches this field.
        /// </summary>
        public subColors subColor = subColors.Lime;

        /// <summary>
        /// Each value packs red, green and blue bytes from high to low. For example, Red 16711680
        /// is 0xFF0000, Blue 255 is 0x0000FF and Gray 8421504 is 0x808080. The long base type holds
        /// these values directly.
        /// </summary>
        public enum subColors : long
        {
            Gray = 8421504,
            Silver = 12632256,
            White = 16777215,
            Maroon = 8388608,
            Red = 16711680,
            Fuchsia = 16711935,
            Yellow = 16776960,
            Olive = 8421376,
            Green = 32768,
            Teal = 32896,
            Lime = 65280,
            Purple = 8388736,
            Navy = 128,
            Blue = 255,
            Aqua = 65535
        }
    }
}
