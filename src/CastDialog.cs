using System;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace wInPTV
{
    /// <summary>
    /// Lets the user pick one of the renderers in Chromecast.rendererList. The caller reads the
    /// choice with getChromecastIndex after ShowDialog returns OK.
    /// </summary>
    public partial class CastDialog : Form
    {
        private wInPTV mainForm;

        public CastDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
            lock (Chromecast.rendererList)
            {
                foreach (RendererItem item in Chromecast.rendererList)
                {
                    lstRenderers.Items.Add(item.Name);
                }
            }
            if (lstRenderers.Items.Count > 0)
            {
                lstRenderers.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Index into Chromecast.rendererList of the chosen renderer.
        /// </summary>
        public int getChromecastIndex()
        {
            return lstRenderers.SelectedIndex;
        }

        private void btnCast_Click(object sender, EventArgs e)
        {
            if (lstRenderers.SelectedIndex >= 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
