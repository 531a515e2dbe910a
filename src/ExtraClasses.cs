using Newtonsoft.Json;
using System.Windows.Forms;

namespace wInPTV
{
    public class VodMovieEntries
    {
        public Vod_Movie_Entry[] VodTE { get; set; }
    }

    /// <summary>
    /// Maps the player_api category fields; the id is kept as a string and sent back unchanged as
    /// category_id.
    /// </summary>
    public class Vod_Category
    {
        [JsonProperty("category_id")]
        public string Id { get; set; }

        [JsonProperty("category_name")]
        public string Name { get; set; }

        [JsonProperty("parent_id")]
        public string ParentID { get; set; }
    }
}
