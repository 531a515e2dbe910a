// Temporary compile skeleton; replaced by the real classes of issue 7 (guide part).
using System.Collections.Generic;
using System.Windows.Forms;
namespace wInPTV
{
    public class PlaylistDialog : Form { public PlaylistDialog(Form f) {} }
    public static class Epg
    {
        public static tv Listings1, Listings2, Listings3, Listings4, Listings5;
        public static void Initialize(Form f) {}
        public static void LoadEPG() {}
        public static void LoadEPG1() {}
        public static void LoadEPG2() {}
        public static void LoadEPG3() {}
        public static void LoadEPG4() {}
        public static void LoadEPG5() {}
        public static List<searchResult> SearchEPG(string text, bool noOld, bool onlyToday, bool ignore247) => new List<searchResult>();
    }
    public class TimeOffset : Form { public void GetOffset(m3uTreeElements e) {} public void SaveOffsets() {} }
}
