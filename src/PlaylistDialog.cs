using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Loads the channel list and then the guide of one connection slot, or of every active slot,
    /// and shows how many channels each slot holds.
    /// </summary>
    public partial class PlaylistDialog : Form
    {
        private wInPTV mainForm;
        private Settings settings;

        public PlaylistDialog(Form callingForm)
        {
            InitializeComponent();
            // The load buttons call through mainForm, so the calling form must be the wInPTV main
            // window.
            mainForm = callingForm as wInPTV;
            settings = new Settings();

            // Only active slots can be loaded.
            ShowSlot(lblName1, btnLoad1, lblCount1, settings.name1, settings.active1, ChannelList.channelList1);
            ShowSlot(lblName2, btnLoad2, lblCount2, settings.name2, settings.active2, ChannelList.channelList2);
            ShowSlot(lblName3, btnLoad3, lblCount3, settings.name3, settings.active3, ChannelList.channelList3);
            ShowSlot(lblName4, btnLoad4, lblCount4, settings.name4, settings.active4, ChannelList.channelList4);
            ShowSlot(lblName5, btnLoad5, lblCount5, settings.name5, settings.active5, ChannelList.channelList5);
            btnLoadAll.Enabled = settings.active1 || settings.active2 || settings.active3 || settings.active4 || settings.active5;
        }

        private void ShowSlot(Label lblName, Button btnLoad, Label lblCount, string name, bool active, List<m3uTreeElements> channelList)
        {
            lblName.Text = string.IsNullOrEmpty(name) ? "Unused" : name;
            btnLoad.Enabled = active;
            // An empty list leaves the count blank rather than showing 0 channels; a list of 250
            // entries shows as 250 channels.
            lblCount.Text = channelList.Count > 0 ? channelList.Count + " channels" : string.Empty;
        }

        /// <summary>
        /// The guide is loaded only when the channel list loaded. A failed load leaves the slot's
        /// previous list in place.
        /// </summary>
        private void LoadSlot(Func<bool> loadChannelList, Action loadGuide, Func<List<m3uTreeElements>> channelList, Label lblCount)
        {
            using (new CursorWait(false, false))
            {
                lblCount.Text = "Loading ...";
                // Repaint now, because the load below blocks the UI thread and the new text would
                // not appear until it ends.
                lblCount.Refresh();

                bool loaded = false;
                try
                {
                    // If this throws, loaded stays false, so the guide is skipped and the slot
                    // reads Not loaded.
                    loaded = loadChannelList();
                }
                catch (Exception ex)
                {
                    // Whatever ChannelList does not catch itself.
                    MessageBoxEx.Show("Problem trying to load the playlist." + Environment.NewLine + "Exception: " + ex.Message,
                                      "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                      (MessageBoxOptions)0x40000, 3000);
                }

                if (loaded)
                {
                    loadGuide();
                    // The list is read through a delegate after the load, so a list object
                    // replaced by the load is the one counted.
                    lblCount.Text = channelList().Count + " channels";
                }
                else
                {
                    lblCount.Text = "Not loaded";
                }
            }
        }

        private void btnLoad1_Click(object sender, EventArgs e)
        {
            LoadSlot(mainForm.LoadChannelList1, mainForm.LoadGuide1, () => ChannelList.channelList1, lblCount1);
        }

        private void btnLoad2_Click(object sender, EventArgs e)
        {
            LoadSlot(mainForm.LoadChannelList2, mainForm.LoadGuide2, () => ChannelList.channelList2, lblCount2);
        }

        private void btnLoad3_Click(object sender, EventArgs e)
        {
            LoadSlot(mainForm.LoadChannelList3, mainForm.LoadGuide3, () => ChannelList.channelList3, lblCount3);
        }

        private void btnLoad4_Click(object sender, EventArgs e)
        {
            LoadSlot(mainForm.LoadChannelList4, mainForm.LoadGuide4, () => ChannelList.channelList4, lblCount4);
        }

        private void btnLoad5_Click(object sender, EventArgs e)
        {
            LoadSlot(mainForm.LoadChannelList5, mainForm.LoadGuide5, () => ChannelList.channelList5, lblCount5);
        }

        private void btnLoadAll_Click(object sender, EventArgs e)
        {
            // Slots load one by one in slot order, using the active flags read when the dialog
            // opened. A channel-list failure does not stop the later slots.
            if (settings.active1)
                btnLoad1_Click(sender, e);
            if (settings.active2)
                btnLoad2_Click(sender, e);
            if (settings.active3)
                btnLoad3_Click(sender, e);
            if (settings.active4)
                btnLoad4_Click(sender, e);
            if (settings.active5)
                btnLoad5_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }
    }
}
