/*
 * Shows the application's product name and version in the about dialog, in place of the designer's
 * placeholder texts.
 */
using System;
using System.Windows.Forms;

namespace wInPTV
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            // These assignments need InitializeComponent to run first, because it creates the
            // labels they write to.
            this.Text = String.Format("About {0}", Application.ProductName);
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = String.Format("Version {0}", Application.ProductVersion);
        }
    }
}
