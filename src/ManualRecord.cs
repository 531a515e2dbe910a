using System;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Asks how long to record the selected channel, how long to wait before starting and
    /// whether to shut the computer down afterwards. The caller reads the answers after
    /// ShowDialog returns OK.
    /// </summary>
    public partial class ManualRecord : Form
    {
        public ManualRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Minutes to record; 0 records until Stop Recording.
        /// </summary>
        public uint getRecordTime()
        {
            return (uint)nudRecordTime.Value;
        }

        /// <summary>
        /// Minutes to wait before the recording starts; 0 starts it now.
        /// </summary>
        public uint getStartDelay()
        {
            return (uint)nudStartDelay.Value;
        }

        public bool getShutdown()
        {
            return chkShutdown.Checked;
        }

        private void nudRecordTime_ValueChanged(object sender, EventArgs e)
        {
            // The shutdown follows the scheduled stop, so without a record time there is none.
            chkShutdown.Enabled = nudRecordTime.Value > 0;
            if (!chkShutdown.Enabled)
            {
                chkShutdown.Checked = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
