using System;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Plays a stream URL typed by the user in the main window. The URL is not added to the
    /// channel history, because PlayUri does not record it.
    /// </summary>
    public partial class PlayStreamDialog : Form
    {
        private wInPTV mainForm;

        public PlayStreamDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            string url = txtUrl.Text.Trim();
            // IsValidUrl accepts only http and https links, so file paths are refused here too.
            if (!mainForm.IsValidUrl(url))
            {
                MessageBoxEx.Show("\"" + url + "\" is not a valid stream URL." + Environment.NewLine + "Enter a link that starts with http:// or https://.",
                    "wInPTV Play Stream", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 5000);
                return;
            }
            mainForm.PlayUri(url);
            this.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
