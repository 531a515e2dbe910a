/*
 * Fetches HDHomeRun data over HTTP and turns the JSON into the plain classes below with Json.NET.
 * The calls go in order: the device list gives each tuner's DiscoverURL, and its discovery record
 * gives LineupURL for the channel list and DeviceAuth for the guide. Guide times are epoch
 * seconds, which UnixTimeToDateTime turns into DateTime values. Every request is a blocking
 * download through Get, and network or parse errors are not caught here.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;

namespace HDHR
{
    /// <summary>
    /// Reads HDHomeRun tuners: the discovery service lists the tuners, each tuner gives its
    /// discover.json and lineup.json, and the guide service gives the guide for a tuner's
    /// DeviceAuth. The service's address is the hdhrUrl setting.
    /// </summary>
    public static class HdHomerun
    {
        public static List<HdHomerunDevice> GetHdHomerunDeviceList()
        {
            // A fresh Settings instance is read on each call to get the service address.
            List<HdHomerunDevice> devices = JsonConvert.DeserializeObject<List<HdHomerunDevice>>(Get(new wInPTV.Settings().hdhrUrl + "/discover"));
            // No tuner found gives null.
            if (devices == null || devices.Count == 0)
            {
                // Callers must check for null: a JSON null and an empty array both come back as
                // null, never as an empty list.
                return null;
            }
            return devices;
        }

        public static HdHomerunDiscovery GetHdHomerunDiscovery(HdHomerunDevice device)
        {
            return JsonConvert.DeserializeObject<HdHomerunDiscovery>(Get(device.DiscoverURL));
        }

        public static List<HdHomerunChannel> GetHdHomerunChannelList(HdHomerunDiscovery discovery)
        {
            return JsonConvert.DeserializeObject<List<HdHomerunChannel>>(Get(discovery.LineupURL));
        }

        public static List<HdHomerunGuideData> GetHdHomerunGuide(HdHomerunDiscovery discovery)
        {
            // DeviceAuth is escaped so that characters such as + or / survive in the query string.
            return JsonConvert.DeserializeObject<List<HdHomerunGuideData>>(Get(new wInPTV.Settings().hdhrUrl + "/api/guide.php?DeviceAuth=" + Uri.EscapeDataString(discovery.DeviceAuth)));
        }

        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            // The result has Kind Utc; for example, 3600 gives one hour past the epoch, still in
            // UTC, so local display needs a conversion.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTime);
        }

        private static string Get(string url)
        {
            using (WebClient client = new WebClient())
            {
                // DownloadString blocks the calling thread until the whole body arrives.
                return client.DownloadString(url);
            }
        }
    }

    public class HdHomerunDevice
    {
        public string DeviceID { get; set; }
        public string LocalIP { get; set; }
        public string BaseURL { get; set; }
        public string DiscoverURL { get; set; }
        public string LineupURL { get; set; }
    }

    public class HdHomerunDiscovery
    {
        public string FriendlyName { get; set; }
        public string ModelNumber { get; set; }
        public string FirmwareName { get; set; }
        public string FirmwareVersion { get; set; }
        public string DeviceID { get; set; }
        public string DeviceAuth { get; set; }
        public string BaseURL { get; set; }
        public string LineupURL { get; set; }
        public int TunerCount { get; set; }
    }

    public class HdHomerunChannel
    {
        public string GuideNumber { get; set; }
        public string GuideName { get; set; }
        public string URL { get; set; }
        public int HD { get; set; }
        public int Favorite { get; set; }
    }

    public class HdHomerunGuideData
    {
        public string GuideNumber { get; set; }
        public string GuideName { get; set; }

        /// <summary>
        /// The JSON field Guide lands in guideEntries; properties without the attribute bind by
        /// their own names.
        /// </summary>
        [JsonProperty("Guide")]
        public List<HdHomerunGuideEntry> guideEntries { get; set; }
    }

    public class HdHomerunGuideEntry
    {
        /// <summary>
        /// StartTime and EndTime are seconds since the Unix epoch; pass them to UnixTimeToDateTime.
        /// </summary>
        [JsonProperty("StartTime")]
        public long StartTimeEpoch { get; set; }

        [JsonProperty("EndTime")]
        public long EndTimeEpoch { get; set; }

        public string Title { get; set; }
        public string Synopsis { get; set; }
        public string ImageURL { get; set; }
    }
}
