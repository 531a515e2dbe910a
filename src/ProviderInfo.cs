/*
 * Newtonsoft.Json maps a provider's JSON account reply onto these classes: the "user_info" object
 * lands in provider_info.uinfo, which holds the status, expiry value and the active and maximum
 * connection counts. timeOffsetElement pairs one tree element with a long offset.
 */
using Newtonsoft.Json;

namespace wInPTV
{
    public class provider_info
    {
        public provider_info()
        {
        }

        [JsonProperty("user_info")]
        public user_info uinfo { get; set; }
    }

    public class user_info
    {
        public user_info()
        {
        }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("exp_date")]
        public long ExpirationDateEpoc { get; set; }

        [JsonProperty("active_cons")]
        public int ActiveConnections { get; set; }

        [JsonProperty("max_connections")]
        public int MaxConnections { get; set; }
    }

    public class timeOffsetElement
    {
        public timeOffsetElement()
        {
        }
        public m3uTreeElements element { get; set; }
        public long offset { get; set; }
    }
}
