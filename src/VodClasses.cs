/*
 * Plain classes that Newtonsoft.Json fills from the provider API's JSON, with each JsonProperty
 * attribute binding a snake_case key to a property. The dialog reads get_vod_categories into
 * Vod_Category arrays and get_vod_streams into Vod_Movie_Entry arrays. It reads get_vod_info into
 * VodMovieDetail, whose info object is a Vod_Detail_Entry. The series classes describe series,
 * season and episode data in the same way.
 */
using Newtonsoft.Json;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Has no JsonProperty, so Newtonsoft binds it by property name, matching "VodTE" without
    /// regard to case.
    /// </summary>
    public class VodMovieEntries
    {
        public Vod_Movie_Entry[] VodTE { get; set; }
    }

    public class Vod_Category
    {
        /// <summary>
        /// Kept as a string; the dialog puts it unchanged into the category_id query parameter.
        /// </summary>
        [JsonProperty("category_id")]
        public string Id { get; set; }

        [JsonProperty("category_name")]
        public string Name { get; set; }

        [JsonProperty("parent_id")]
        public string ParentID { get; set; }
    }

    public class Vod_Movie_Entry
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("stream_type")]
        public string StreamType { get; set; }

        /// <summary>
        /// The dialog deserializes with NullValueHandling.Ignore, so a JSON null here leaves 0.
        /// </summary>
        [JsonProperty("rating")]
        public double Rating { get; set; }

        [JsonProperty("rating_5based")]
        public double Rating5Based { get; set; }

        /// <summary>
        /// Used both as the vod_id for detail requests and in the play and download paths.
        /// </summary>
        [JsonProperty("stream_id")]
        public int StreamID { get; set; }

        /// <summary>
        /// Becomes the file extension in stream URIs and download names.
        /// </summary>
        [JsonProperty("container_extension")]
        public string ContainerExtension { get; set; }
    }

    public class VodMovieDetail
    {
        /// <summary>
        /// Detail requests return this wrapper, and GetVodMovieDetail hands back only this inner
        /// object.
        /// </summary>
        [JsonProperty("info")]
        public Vod_Detail_Entry Vde { get; set; }
    }

    public class Vod_Detail_Entry
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("genre")]
        public string Genre { get; set; }

        [JsonProperty("mpaa_rating")]
        public string MpaaRating { get; set; }

        /// <summary>
        /// Shown in the title only when greater than 0.
        /// </summary>
        [JsonProperty("rating")]
        public double Rating { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("plot")]
        public string Plot { get; set; }

        /// <summary>
        /// Kept as text; the dialog parses it with the current culture and shows it unchanged if
        /// parsing fails.
        /// </summary>
        [JsonProperty("releasedate")]
        public string ReleaseDate { get; set; }

        [JsonProperty("duration")]
        public string Duration { get; set; }

        [JsonProperty("director")]
        public string Director { get; set; }

        [JsonProperty("actors")]
        public string Actors { get; set; }

        [JsonProperty("movie_image")]
        public string MovieImage { get; set; }
    }

    public class Vod_Series_Entry
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("series_id")]
        public int SeriesID { get; set; }
    }

    public class Vod_Series_Detail_Entry
    {
        [JsonProperty("seasons")]
        public Vod_Series_Season_Entry[] Seasons { get; set; }

        [JsonProperty("episodes")]
        public Vod_Series_Episodes Episodes { get; set; }
    }

    public class Vod_Series_Season_Entry
    {
        [JsonProperty("season_number")]
        public int SeasonNumber { get; set; }
    }

    /// <summary>
    /// Binds the episodes object's keys "1" to "5"; episodes listed under any other key have no
    /// property to land in.
    /// </summary>
    public class Vod_Series_Episodes
    {
        [JsonProperty("1")]
        public Vod_Series_Season_Episodes_Entry[] Season1 { get; set; }

        [JsonProperty("2")]
        public Vod_Series_Season_Episodes_Entry[] Season2 { get; set; }

        [JsonProperty("3")]
        public Vod_Series_Season_Episodes_Entry[] Season3 { get; set; }

        [JsonProperty("4")]
        public Vod_Series_Season_Episodes_Entry[] Season4 { get; set; }

        [JsonProperty("5")]
        public Vod_Series_Season_Episodes_Entry[] Season5 { get; set; }
    }

    public class Vod_Series_Season_Episodes_Entry
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("season")]
        public int Season { get; set; }

        [JsonProperty("info")]
        public Vod_Series_Episode_Info Info { get; set; }
    }

    public class Vod_Series_Episode_Info
    {
        [JsonProperty("plot")]
        public string Plot { get; set; }

        [JsonProperty("rating")]
        public double Rating { get; set; }
    }
}
