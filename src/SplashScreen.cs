using System;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Borderless window shown while the main form starts; the main form closes it at the end of
    /// its Load.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void SplashScreen_VisibleChanged(object sender, EventArgs e)
        {
            // The main form keeps its thread busy until Load ends, so the splash is painted now
            // rather than when messages are next handled.
            if (this.Visible)
            {
                this.Refresh();
            }
        }
    }
}
