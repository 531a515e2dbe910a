using System;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Picks a minute within the catch-up programme being played and moves playback there.
    /// </summary>
    public partial class CatchupTimeshiftDialog : Form
    {
        private wInPTV mainForm = null;

        public CatchupTimeshiftDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
            // The range is the whole programme, in minutes from its start.
            tbMinutes.Maximum = mainForm.getCatchupDuration();
            ShowMinute();
            CenterToParent();
        }

        private void ShowMinute()
        {
            lblMinutes.Text = "Minute " + tbMinutes.Value.ToString() + " of " + tbMinutes.Maximum.ToString();
        }

        private void tbMinutes_ValueChanged(object sender, EventArgs e)
        {
            ShowMinute();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            mainForm.setTimeOfCatchupStream(tbMinutes.Value);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }
    }
}
