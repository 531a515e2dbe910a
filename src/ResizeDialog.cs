using System;
using System.Linq;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Asks for a new outer size of the main window. The caller reads width and height after
    /// ShowDialog returns OK.
    /// </summary>
    public partial class ResizeDialog : Form
    {
        public int width = 1280;
        public int height = 800;

        public ResizeDialog()
        {
            InitializeComponent();
            // The caller passes no form, so the size shown first is taken from the open main
            // window when there is one.
            wInPTV mainForm = Application.OpenForms.OfType<wInPTV>().FirstOrDefault();
            if (mainForm != null)
            {
                width = mainForm.Width;
                height = mainForm.Height;
            }
            nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, width));
            nudHeight.Value = Math.Max(nudHeight.Minimum, Math.Min(nudHeight.Maximum, height));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            width = (int)nudWidth.Value;
            height = (int)nudHeight.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
