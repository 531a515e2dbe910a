// The data file that the stand-in server (StandInServer.cs) answers from. Its user writes it as
// JSON; see example.json beside this file. Every key is optional except where noted, and file
// paths are relative to the data file's own folder.
//
// {
//   "xmltv_file": "example.xml",        guide for the provider (xmltv.php, get_simple_data_table)
//   "xmltv_base_day": "2024-01-01",     optional: programme dates in the XMLTV file are moved by
//                                       whole days so that this day becomes today (UTC)
//   "media_file": "sample.mp4",         the bytes served for every stream/movie/episode/tuner URL
//   "provider": { accounts, live_categories, live_streams, vod_categories, vod_streams,
//                 series_categories, series }                       (Xtream Codes provider)
//   "localbtv": { devices, lineups }                                (LocalBTV web API)
//   "hdhomerun": { device_id, device_auth, ..., channels }          (HDHomeRun tuner + guide)
// }
//
// LocalBTV stations and HDHomeRun channels carry a "schedule": a list of ScheduleEntry that
// repeats every day (start "HH:mm" in UTC, length in minutes), so their guides always fall
// around now.

using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class DataFile
    {
        [JsonProperty("xmltv_file")] public string XmltvFile { get; set; }
        [JsonProperty("xmltv_base_day")] public string XmltvBaseDay { get; set; }
        [JsonProperty("media_file")] public string MediaFile { get; set; }
        [JsonProperty("provider")] public ProviderData Provider { get; set; } = new ProviderData();
        [JsonProperty("localbtv")] public LocalBtvData LocalBtv { get; set; } = new LocalBtvData();
        [JsonProperty("hdhomerun")] public HdhrData Hdhr { get; set; } = new HdhrData();
    }

    public class ProviderData
    {
        [JsonProperty("accounts")] public List<Account> Accounts { get; set; } = new List<Account>();
        [JsonProperty("live_categories")] public List<Category> LiveCategories { get; set; } = new List<Category>();
        [JsonProperty("live_streams")] public List<LiveStream> LiveStreams { get; set; } = new List<LiveStream>();
        [JsonProperty("vod_categories")] public List<Category> VodCategories { get; set; } = new List<Category>();
        [JsonProperty("vod_streams")] public List<VodStream> VodStreams { get; set; } = new List<VodStream>();
        [JsonProperty("series_categories")] public List<Category> SeriesCategories { get; set; } = new List<Category>();
        [JsonProperty("series")] public List<Series> Series { get; set; } = new List<Series>();
    }

    public class Account
    {
        [JsonProperty("username")] public string Username { get; set; }
        [JsonProperty("password")] public string Password { get; set; }
        /// <summary>"Active", "Disabled", "Banned"... Only "Active" accounts get lists and streams.</summary>
        [JsonProperty("status")] public string Status { get; set; } = "Active";
        /// <summary>Expiry as epoch seconds; past it the account reports "Expired".</summary>
        [JsonProperty("exp_date")] public long? ExpDate { get; set; }
        [JsonProperty("max_connections")] public int MaxConnections { get; set; } = 1;
        [JsonProperty("active_cons")] public int ActiveConnections { get; set; }
        [JsonProperty("is_trial")] public int IsTrial { get; set; }
    }

    public class Category
    {
        [JsonProperty("category_id")] public string CategoryId { get; set; }
        [JsonProperty("category_name")] public string CategoryName { get; set; }
        [JsonProperty("parent_id")] public int ParentId { get; set; }
    }

    public class LiveStream
    {
        [JsonProperty("stream_id")] public int StreamId { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("category_id")] public string CategoryId { get; set; }
        [JsonProperty("epg_channel_id")] public string EpgChannelId { get; set; }
        [JsonProperty("stream_icon")] public string StreamIcon { get; set; }
        /// <summary>1 when catch-up (archive) is offered.</summary>
        [JsonProperty("tv_archive")] public int TvArchive { get; set; }
        /// <summary>Days of archive.</summary>
        [JsonProperty("tv_archive_duration")] public int TvArchiveDuration { get; set; }
    }

    public class VodStream
    {
        [JsonProperty("stream_id")] public int StreamId { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("category_id")] public string CategoryId { get; set; }
        [JsonProperty("stream_icon")] public string StreamIcon { get; set; }
        /// <summary>0 to 10.</summary>
        [JsonProperty("rating")] public double Rating { get; set; }
        [JsonProperty("container_extension")] public string ContainerExtension { get; set; } = "mp4";
        /// <summary>
        /// Free-form fields for get_vod_info's "info" (genre, plot, description, mpaa_rating,
        /// releasedate, duration, director, actors...), passed through as written.
        /// </summary>
        [JsonProperty("info")] public JObject Info { get; set; }
    }

    public class Series
    {
        [JsonProperty("series_id")] public int SeriesId { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("category_id")] public string CategoryId { get; set; }
        [JsonProperty("cover")] public string Cover { get; set; }
        [JsonProperty("plot")] public string Plot { get; set; }
        [JsonProperty("cast")] public string Cast { get; set; }
        [JsonProperty("director")] public string Director { get; set; }
        [JsonProperty("genre")] public string Genre { get; set; }
        [JsonProperty("releaseDate")] public string ReleaseDate { get; set; }
        [JsonProperty("rating")] public double Rating { get; set; }
        [JsonProperty("seasons")] public List<Season> Seasons { get; set; } = new List<Season>();
    }

    public class Season
    {
        [JsonProperty("season_number")] public int SeasonNumber { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("overview")] public string Overview { get; set; }
        [JsonProperty("air_date")] public string AirDate { get; set; }
        [JsonProperty("cover")] public string Cover { get; set; }
        [JsonProperty("episodes")] public List<Episode> Episodes { get; set; } = new List<Episode>();
    }

    public class Episode
    {
        /// <summary>Stream id of the episode, used in /series/user/pass/id.ext.</summary>
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("episode_num")] public int EpisodeNum { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("container_extension")] public string ContainerExtension { get; set; } = "mp4";
        /// <summary>Free-form episode info (plot, rating, duration, releasedate...), passed through.</summary>
        [JsonProperty("info")] public JObject Info { get; set; }
    }

    /// <summary>One programme of a daily repeating schedule (LocalBTV station or HDHomeRun channel).</summary>
    public class ScheduleEntry
    {
        /// <summary>"HH:mm", UTC.</summary>
        [JsonProperty("start")] public string Start { get; set; }
        [JsonProperty("minutes")] public int Minutes { get; set; } = 60;
        [JsonProperty("program_id")] public int ProgramId { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("secondary_title")] public string SecondaryTitle { get; set; }
        [JsonProperty("episode_title")] public string EpisodeTitle { get; set; }
        /// <summary>Description for LocalBTV, Synopsis for HDHomeRun.</summary>
        [JsonProperty("description")] public string Description { get; set; }
        [JsonProperty("category")] public string Category { get; set; }
        [JsonProperty("movie_rating")] public string MovieRating { get; set; }
        [JsonProperty("tv_rating")] public string TvRating { get; set; }
        [JsonProperty("release_year")] public int ReleaseYear { get; set; }
        [JsonProperty("closed_captioning")] public bool ClosedCaptioning { get; set; }
        [JsonProperty("image_url")] public string ImageUrl { get; set; }
        /// <summary>"yyyy-MM-dd"; served to HDHomeRun clients as epoch seconds.</summary>
        [JsonProperty("original_airdate")] public string OriginalAirdate { get; set; }
        [JsonProperty("series_id")] public string SeriesId { get; set; }
        [JsonProperty("filter")] public List<string> Filter { get; set; } = new List<string>();
    }

    public class LocalBtvData
    {
        /// <summary>Devices already activated: id + activation_code give access_token.</summary>
        [JsonProperty("devices")] public List<LocalBtvDevice> Devices { get; set; } = new List<LocalBtvDevice>();
        [JsonProperty("lineups")] public List<LocalBtvLineup> Lineups { get; set; } = new List<LocalBtvLineup>();
    }

    public class LocalBtvDevice
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("activation_code")] public string ActivationCode { get; set; }
        [JsonProperty("access_token")] public string AccessToken { get; set; }
    }

    public class LocalBtvLineup
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("version")] public int Version { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        /// <summary>Passed through as written (id, location, website_url, product_name, ...).</summary>
        [JsonProperty("market")] public JObject Market { get; set; }
        [JsonProperty("stations")] public List<LocalBtvStation> Stations { get; set; } = new List<LocalBtvStation>();
        [JsonProperty("community")] public JArray Community { get; set; }
    }

    public class LocalBtvStation
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("callsign")] public string Callsign { get; set; }
        [JsonProperty("channel")] public string Channel { get; set; }
        [JsonProperty("logo_url")] public string LogoUrl { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("schedule")] public List<ScheduleEntry> Schedule { get; set; } = new List<ScheduleEntry>();
    }

    public class HdhrData
    {
        [JsonProperty("device_id")] public string DeviceId { get; set; }
        [JsonProperty("device_auth")] public string DeviceAuth { get; set; }
        [JsonProperty("friendly_name")] public string FriendlyName { get; set; }
        [JsonProperty("model_number")] public string ModelNumber { get; set; }
        [JsonProperty("firmware_name")] public string FirmwareName { get; set; }
        [JsonProperty("firmware_version")] public string FirmwareVersion { get; set; }
        [JsonProperty("tuner_count")] public int TunerCount { get; set; } = 2;
        [JsonProperty("channels")] public List<HdhrChannel> Channels { get; set; } = new List<HdhrChannel>();
    }

    public class HdhrChannel
    {
        [JsonProperty("guide_number")] public string GuideNumber { get; set; }
        [JsonProperty("guide_name")] public string GuideName { get; set; }
        [JsonProperty("hd")] public int HD { get; set; }
        [JsonProperty("favorite")] public int Favorite { get; set; }
        [JsonProperty("image_url")] public string ImageUrl { get; set; }
        [JsonProperty("schedule")] public List<ScheduleEntry> Schedule { get; set; } = new List<ScheduleEntry>();
    }
}
