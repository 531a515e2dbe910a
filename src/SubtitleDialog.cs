using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LibVLCSharp.Shared.Structures;

namespace wInPTV
{
    /// <summary>
    /// Lists the subtitle tracks of what the main player is playing and switches to the chosen
    /// one, or turns subtitles off.
    /// </summary>
    public partial class SubtitleDialog : Form
    {
        private wInPTV mainForm;

        // Track id of each list row, by row index.
        private List<int> trackIds = new List<int>();

        public SubtitleDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
            // VLC lists a "Disable" entry with id -1 when the stream has subtitles; with none it
            // lists nothing, so the off entry is added here if it is missing.
            foreach (TrackDescription track in mainForm.mediaPlayer.SpuDescription)
            {
                trackIds.Add(track.Id);
                lstSubtitles.Items.Add(track.Name);
            }
            if (!trackIds.Contains(-1))
            {
                trackIds.Insert(0, -1);
                lstSubtitles.Items.Insert(0, "None");
            }
            int current = trackIds.IndexOf(mainForm.mediaPlayer.Spu);
            lstSubtitles.SelectedIndex = current >= 0 ? current : 0;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (lstSubtitles.SelectedIndex >= 0)
            {
                mainForm.SetSubtitle(trackIds[lstSubtitles.SelectedIndex], (long)mainForm.settings.subColor);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
