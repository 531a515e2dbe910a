// Temporary compile skeleton; replaced by the real SettingsDialogTabbed.
using System.Windows.Forms;
namespace wInPTV { public class SettingsDialogTabbed : Form { public SettingsDialogTabbed(Form f) {} } }
