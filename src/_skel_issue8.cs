// Temporary compile skeleton; replaced by the real classes of issue 8.
using System.Collections.Generic;
using System.Windows.Forms;
using LibVLCSharp.Shared;
namespace wInPTV
{
    public class PlayStreamDialog : Form { public PlayStreamDialog(Form f) {} }
    public class ResizeDialog : Form { public int width; public int height; }
    public class SubtitleDialog : Form { public SubtitleDialog(Form f) {} }
    public class AudioDeviceDialog : Form { public AudioDeviceDialog(Form f) {} }
    public class ManualRecord : Form { public uint getRecordTime() => 0; public uint getStartDelay() => 0; public bool getShutdown() => false; }
    public class Chromecast { public static List<RendererItem> rendererList = new List<RendererItem>(); public Chromecast(Form f) {} public void DiscoverChromecasts() {} public void startCasting(int i) {} public void stopCasting() {} }
    public class CastDialog : Form { public CastDialog(Form f) {} public int getChromecastIndex() => 0; }
}
