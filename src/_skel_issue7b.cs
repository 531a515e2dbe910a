// Temporary compile skeleton; replaced by the real classes of issue 7 (find, accounts, splash, about).
using System.Windows.Forms;
namespace wInPTV
{
    public class FindChannelDialog : Form { public FindChannelDialog(Form f) {} }
    public class CheckAccounts { public void CheckAllAccounts() {} }
    public class SplashScreen : Form {}
    public class AboutBox : Form {}
}
