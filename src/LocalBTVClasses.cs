/*
 * Plain data classes shaped to receive JSON through Newtonsoft.Json, which maps each JSON key to
 * the property of the same name, so the lower-case underscored property names must keep matching
 * the keys. AiringRoot wraps a list of Airing items, each pairing a program with its playback
 * details. LineupRoot wraps lineups that carry a Market with its images, plus Station and
 * Community lists. ProgramDetailRoot and ProgramDetail, in a separate namespace, hold one
 * program's times and descriptive fields.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace wInPTV
{
    public class Airing
    {
        /// <summary>
        /// When a key is absent from the JSON, the int and DateTime properties keep their defaults
        /// of 0 and DateTime.MinValue, while the object properties stay null.
        /// </summary>
        public int id { get; set; }
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public int channel_id { get; set; }

        public AiringProgram program { get; set; }
        public Playback playback { get; set; }
    }

    public class Playback
    {
        public int start_time_shift { get; set; }
        public int end_time_shift { get; set; }

        public string url { get; set; }
    }

    public class AiringProgram
    {
        public int id { get; set; }
        public string title { get; set; }
    }

    public class AiringRoot
    {
        public List<Airing> airings { get; set; }
        public DateTime max_playback_time { get; set; }
    }

    public class Community
    {
        public int id { get; set; }
        public string callsign { get; set; }

        public string channel { get; set; }

        public string logo_url { get; set; }

        public string name { get; set; }
    }

    public class DisplayImage
    {
        public string device { get; set; }

        public string purpose { get; set; }

        public string resolution { get; set; }

        public string url { get; set; }
    }

    public class Lineup
    {
        public int id { get; set; }
        public int version { get; set; }
        public string name { get; set; }

        public Market market { get; set; }

        public string chromecast_rcvr_app_id { get; set; }
        public List<Station> stations { get; set; }

        public List<Community> community { get; set; }
    }

    public class Market
    {
        public int id { get; set; }
        public string location { get; set; }
        public string website_url { get; set; }
        public string product_name { get; set; }
        public string faq_url { get; set; }
        public List<DisplayImage> display_images { get; set; }

        public string logo_url { get; set; }
    }

    public class LineupRoot
    {
        public List<Lineup> lineups { get; set; }
    }

    public class Station
    {
        public int id { get; set; }
        public string callsign { get; set; }
        public string channel { get; set; }
        public string logo_url { get; set; }
        public string name { get; set; }
    }
}

namespace LocalBTV
{
    public class ProgramDetailRoot
    {
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }

        public ProgramDetail programDetail { get; set; }
    }

    public class ProgramDetail
    {
        public string title { get; set; }
        public string secondary_title { get; set; }
        public string episode_title { get; set; }
        public string description { get; set; }
        public string category { get; set; }
        public string movie_rating { get; set; }
        public string tv_rating { get; set; }
        /// <summary>
        /// release_year stays 0 and closed_captioning stays false when the JSON omits them, so
        /// these values can't tell an absent key from a real one.
        /// </summary>
        public int release_year { get; set; }
        public bool closed_captioning { get; set; }
    }
}
