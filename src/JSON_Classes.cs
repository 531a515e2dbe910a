/*
 * Data classes for Newtonsoft.Json, which fills them from channel and EPG listing JSON. Each
 * JsonProperty attribute maps a snake_case JSON key to a property, so a renamed property still
 * reads the same key. Most values are kept as the raw strings from the JSON, which leaves parsing
 * dates, durations and timestamps to the code that uses these classes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace wInPTV
{
    public class Channel_Entry
    {
        [JsonProperty("num")]
        public int Num { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("stream_type")]
        public string StreamType { get; set; }

        [JsonProperty("stream_id")]
        public int StreamID { get; set; }

        [JsonProperty("stream_icon")]
        public string StreamIcon { get; set; }

        [JsonProperty("epg_channel_id")]
        public string EPGChannelId { get; set; }

        [JsonProperty("added")]
        public string Added { get; set; }

        [JsonProperty("category_id")]
        public string CategoryId { get; set; }

        [JsonProperty("custom_sid")]
        public string CustomSid { get; set; }

        /// <summary>
        /// The tv_archive flag is read as an integer, not a bool.
        /// </summary>
        [JsonProperty("tv_archive")]
        public int CatchUp { get; set; }

        [JsonProperty("direct_source")]
        public string DirectSource { get; set; }

        /// <summary>
        /// The duration is kept as text, so callers convert it before using it as a count of days.
        /// </summary>
        [JsonProperty("tv_archive_duration")]
        public string CatchUpDurationDays { get; set; }
    }

    /// <summary>
    /// Wraps the top-level JSON object whose epg_listings array holds the programme entries.
    /// </summary>
    public class EpgEntriesJson
    {
        [JsonProperty("epg_listings")]
        public List<EPG_Entry> EpgEntries { get; set; }
    }

    public class EPG_Entry
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("epg_id")]
        public string EpgId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("lang")]
        public string Lang { get; set; }

        /// <summary>
        /// Start and end stay as the raw JSON strings; nothing here parses them or changes their
        /// time zone.
        /// </summary>
        [JsonProperty("start")]
        public string StartUTC { get; set; }

        [JsonProperty("end")]
        public string EndUTC { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("channel_id")]
        public string ChannelId { get; set; }

        /// <summary>
        /// These timestamps are also strings, so callers parse them before comparing times.
        /// </summary>
        [JsonProperty("start_timestamp")]
        public string StartTimestamp { get; set; }

        [JsonProperty("stop_timestamp")]
        public string StopTimestamp { get; set; }

        /// <summary>
        /// now_playing and has_archive are integer flags, not bools.
        /// </summary>
        [JsonProperty("now_playing")]
        public int NowPlaying { get; set; }

        [JsonProperty("has_archive")]
        public int HasArchive { get; set; }
    }
}
