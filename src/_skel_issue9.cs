// Temporary compile skeleton; replaced by the real classes of issue 9.
using System.Windows.Forms;
namespace wInPTV
{
    public class CatchUpDialog : Form { public CatchUpDialog(Form f) {} public void setTimeOfStream(int minutes) {} }
    public class CatchupTimeshiftDialog : Form { public CatchupTimeshiftDialog(Form f) {} }
}
