/*
 * Pairs a channel's tree elements with its catchup day count.
 */
namespace wInPTV
{
    public class TreeNodeEntry
    {
        public m3uTreeElements M3uTE { get; set; }
        public int CatchupDays { get; set; }
    }
}
