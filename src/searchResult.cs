/*
 * Holds one search hit as settable text properties, with credits kept as the structured
 * creditsType from the listings mapping rather than flattened to text.
 */
using System;

namespace wInPTV
{
    public class searchResult
    {
        public String provider { get; set; }
        public String group { get; set; }
        public String channel { get; set; }
        public String date { get; set; }
        public String start { get; set; }
        public String stop { get; set; }
        public String programName { get; set; }
        public String description { get; set; }
        public String link { get; set; }
        public String ratings { get; set; }
        public creditsType credits { get; set; }

    }

}
