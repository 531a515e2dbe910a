/*
 * Edits the program's settings in one form. The constructor fills the eight colour lists, then
 * LoadUI copies a fresh Settings instance into the controls. btnSave_Click copies every control
 * back into another fresh instance, saves it, refreshes the main window's copy and closes with OK;
 * btnCancel_Click closes with Cancel and writes nothing itself. The LocalBTV id and activation
 * code are held in two fields shared by LoadUI, btnGetActivationCode_Click and btnSave_Click. The
 * activation button also saves the service URL and any fetched code at once, so those stay stored
 * even after a cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Shows every setting the program reads, one tab per provider slot plus tabs for guide
    /// colours, general options, search favourites and the LocalBTV/HDHomeRun services. Save
    /// writes them all and closes with OK; Cancel closes without writing.
    /// </summary>
    public partial class SettingsDialogTabbed : Form
    {
        /// <summary>
        /// Passed to MessageBoxEx.Show as its options argument when the activation request throws.
        /// </summary>
        const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        /// <summary>
        /// Set only when the caller is a wInPTV window; any other form leaves it null, and then
        /// Save does not refresh the main window's settings.
        /// </summary>
        wInPTV mainForm;

        /// <summary>
        /// Kept from "Get LocalBTV Activation Code" until Save writes them.
        /// </summary>
        string localBtvId;
        string localBtvActivationCode;

        public SettingsDialogTabbed(Form callingForm)
        {
            InitializeComponent();
            mainForm = callingForm as wInPTV;
            // InitializeComponent must come first because it creates the combo boxes.
            // FillColorNames must run before LoadUI so that SelectColor finds the stored names
            // already in the lists instead of adding each one as an extra item.
            FillColorNames();
            LoadUI(new Settings());
        }

        /// <summary>
        /// Known colour names without the system colours (Window, Control, ...), since those
        /// change with the desktop theme.
        /// </summary>
        private void FillColorNames()
        {
            // Each of the eight boxes gets its own full copy of the list, in the order
            // Enum.GetValues returns.
            foreach (ComboBox cbo in ColorBoxes())
            {
                foreach (KnownColor kc in Enum.GetValues(typeof(KnownColor)))
                {
                    Color color = Color.FromKnownColor(kc);
                    // Transparent is not a system colour, so without the second test it would be
                    // kept.
                    if (!color.IsSystemColor && color != Color.Transparent)
                        cbo.Items.Add(color.Name);
                }
            }
        }

        private ComboBox[] ColorBoxes()
        {
            // Only FillColorNames uses this list, so a new colour box gets no items unless it is
            // added here.
            return new ComboBox[] { cboSportsColor, cboSeriesColor, cboMoviesColor, cboNewsColor, cboTalkColor, cboSoapColor, cboScienceColor, cboDocumentaryColor };
        }

        private void LoadUI(Settings settings)
        {
            // Each provider slot maps its twelve fields one-to-one onto its tab's controls.
            // btnSave_Click repeats the same mapping, so a field added here must also be written
            // back there; otherwise Save stores whatever the fresh Settings instance holds for it.
            txtName1.Text = settings.name1;
            txtConnection1.Text = settings.connection1;
            txtEpg1.Text = settings.epg1;
            chkActive1.Checked = settings.active1;
            chkXcm3u1.Checked = settings.xcm3u1;
            chkXcepg1.Checked = settings.xcepg1;
            chkCatchUp1.Checked = settings.catchUp1;
            chkVod1.Checked = settings.vod1;
            txtVodUrl1.Text = settings.vodUrl1;
            txtStreamUrl1.Text = settings.streamUrl1;
            txtUser1.Text = settings.user1;
            txtPass1.Text = settings.pass1;

            txtName2.Text = settings.name2;
            txtConnection2.Text = settings.connection2;
            txtEpg2.Text = settings.epg2;
            chkActive2.Checked = settings.active2;
            chkXcm3u2.Checked = settings.xcm3u2;
            chkXcepg2.Checked = settings.xcepg2;
            chkCatchUp2.Checked = settings.catchUp2;
            chkVod2.Checked = settings.vod2;
            txtVodUrl2.Text = settings.vodUrl2;
            txtStreamUrl2.Text = settings.streamUrl2;
            txtUser2.Text = settings.user2;
            txtPass2.Text = settings.pass2;

            txtName3.Text = settings.name3;
            txtConnection3.Text = settings.connection3;
            txtEpg3.Text = settings.epg3;
            chkActive3.Checked = settings.active3;
            chkXcm3u3.Checked = settings.xcm3u3;
            chkXcepg3.Checked = settings.xcepg3;
            chkCatchUp3.Checked = settings.catchUp3;
            chkVod3.Checked = settings.vod3;
            txtVodUrl3.Text = settings.vodUrl3;
            txtStreamUrl3.Text = settings.streamUrl3;
            txtUser3.Text = settings.user3;
            txtPass3.Text = settings.pass3;

            txtName4.Text = settings.name4;
            txtConnection4.Text = settings.connection4;
            txtEpg4.Text = settings.epg4;
            chkActive4.Checked = settings.active4;
            chkXcm3u4.Checked = settings.xcm3u4;
            chkXcepg4.Checked = settings.xcepg4;
            chkCatchUp4.Checked = settings.catchUp4;
            chkVod4.Checked = settings.vod4;
            txtVodUrl4.Text = settings.vodUrl4;
            txtStreamUrl4.Text = settings.streamUrl4;
            txtUser4.Text = settings.user4;
            txtPass4.Text = settings.pass4;

            txtName5.Text = settings.name5;
            txtConnection5.Text = settings.connection5;
            txtEpg5.Text = settings.epg5;
            chkActive5.Checked = settings.active5;
            chkXcm3u5.Checked = settings.xcm3u5;
            chkXcepg5.Checked = settings.xcepg5;
            chkCatchUp5.Checked = settings.catchUp5;
            chkVod5.Checked = settings.vod5;
            txtVodUrl5.Text = settings.vodUrl5;
            txtStreamUrl5.Text = settings.streamUrl5;
            txtUser5.Text = settings.user5;
            txtPass5.Text = settings.pass5;

            // Each guide category selects its stored colour name, adding the name first if the
            // list lacks it.
            SelectColor(cboSportsColor, settings.sportsColor);
            SelectColor(cboSeriesColor, settings.seriesColor);
            SelectColor(cboMoviesColor, settings.moviesColor);
            SelectColor(cboNewsColor, settings.newsColor);
            SelectColor(cboTalkColor, settings.talkColor);
            SelectColor(cboSoapColor, settings.soapColor);
            SelectColor(cboScienceColor, settings.scienceColor);
            SelectColor(cboDocumentaryColor, settings.documentaryColor);

            // Stored values outside a box's range (e.g. a hand-edited file) are clamped so that
            // setting Value does not throw.
            numReminderTime.Value = Math.Max(numReminderTime.Minimum, Math.Min(numReminderTime.Maximum, settings.reminderTime));
            numStartOffset.Value = Math.Max(numStartOffset.Minimum, Math.Min(numStartOffset.Maximum, settings.startOffset));
            numStopOffset.Value = Math.Max(numStopOffset.Minimum, Math.Min(numStopOffset.Maximum, settings.stopOffset));
            numSkipOffset.Value = Math.Max(numSkipOffset.Minimum, Math.Min(numSkipOffset.Maximum, settings.skipOffset));

            chkAutoRefresh.Checked = settings.autoRefresh;
            chkCheckSubs.Checked = settings.checkSubs;
            chkEnableHardwareDecoding.Checked = settings.enableHardwareDecoding;
            chkShutdownChromecastToggle.Checked = settings.shutdownChromecastToggle;
            chkSort.Checked = settings.sort;
            chkShowNewLive.Checked = settings.showNewLive;
            chkUseM3uLogos.Checked = settings.useM3uLogos;
            chkPdfTodayOnly.Checked = settings.pdfTodayOnly;
            chkUseRatingsFilters.Checked = settings.useRatingsFilters;
            // Reads indexes 0 to 2, so ratingsFilters must hold at least three entries or this
            // line throws. btnSave_Click writes back the same three slots.
            txtRatingsFilter1.Text = settings.ratingsFilters[0];
            txtRatingsFilter2.Text = settings.ratingsFilters[1];
            txtRatingsFilter3.Text = settings.ratingsFilters[2];
            txtUserAgent.Text = settings.userAgent;

            txtSearchFavorite1.Text = settings.searchFavorite1;
            txtSearchFavorite2.Text = settings.searchFavorite2;
            txtSearchFavorite3.Text = settings.searchFavorite3;
            txtSearchFavorite4.Text = settings.searchFavorite4;
            txtSearchFavorite5.Text = settings.searchFavorite5;
            txtSearchFavorite6.Text = settings.searchFavorite6;
            txtSearchFavorite7.Text = settings.searchFavorite7;
            txtSearchFavorite8.Text = settings.searchFavorite8;
            txtSearchFavorite9.Text = settings.searchFavorite9;
            txtSearchFavorite10.Text = settings.searchFavorite10;

            txtLocalBtvUrl.Text = settings.localBtvUrl;
            txtHdhrUrl.Text = settings.hdhrUrl;
            // The id has no control of its own. It is kept only in the field so that Save can
            // write it back.
            localBtvId = settings.localBtvId;
            localBtvActivationCode = settings.localBtvActivationCode;
            txtActivationCode.Text = localBtvActivationCode;
        }

        /// <summary>
        /// A stored name that is not in the list (e.g. typed into the settings file) is added so
        /// that it is shown and saved back unchanged.
        /// </summary>
        private void SelectColor(ComboBox cbo, string name)
        {
            if (!cbo.Items.Contains(name))
                cbo.Items.Add(name);
            // Items.Contains and SelectedItem compare strings case-sensitively, so a stored "red"
            // is added as a new item beside "Red".
            cbo.SelectedItem = name;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh instance, because SaveSettings disposes its store; fields this dialog does
            // not show keep their stored values.
            Settings settings = new Settings();

            // Text fields are trimmed before they are stored, so " name " is saved as "name".
            settings.name1 = txtName1.Text.Trim();
            settings.connection1 = txtConnection1.Text.Trim();
            settings.epg1 = txtEpg1.Text.Trim();
            settings.active1 = chkActive1.Checked;
            settings.xcm3u1 = chkXcm3u1.Checked;
            settings.xcepg1 = chkXcepg1.Checked;
            settings.catchUp1 = chkCatchUp1.Checked;
            settings.vod1 = chkVod1.Checked;
            settings.vodUrl1 = txtVodUrl1.Text.Trim();
            settings.streamUrl1 = txtStreamUrl1.Text.Trim();
            settings.user1 = txtUser1.Text.Trim();
            // Unlike the other text fields, the password is stored exactly as typed, including
            // spaces.
            settings.pass1 = txtPass1.Text;

            settings.name2 = txtName2.Text.Trim();
            settings.connection2 = txtConnection2.Text.Trim();
            settings.epg2 = txtEpg2.Text.Trim();
            settings.active2 = chkActive2.Checked;
            settings.xcm3u2 = chkXcm3u2.Checked;
            settings.xcepg2 = chkXcepg2.Checked;
            settings.catchUp2 = chkCatchUp2.Checked;
            settings.vod2 = chkVod2.Checked;
            settings.vodUrl2 = txtVodUrl2.Text.Trim();
            settings.streamUrl2 = txtStreamUrl2.Text.Trim();
            settings.user2 = txtUser2.Text.Trim();
            settings.pass2 = txtPass2.Text;

            settings.name3 = txtName3.Text.Trim();
            settings.connection3 = txtConnection3.Text.Trim();
            settings.epg3 = txtEpg3.Text.Trim();
            settings.active3 = chkActive3.Checked;
            settings.xcm3u3 = chkXcm3u3.Checked;
            settings.xcepg3 = chkXcepg3.Checked;
            settings.catchUp3 = chkCatchUp3.Checked;
            settings.vod3 = chkVod3.Checked;
            settings.vodUrl3 = txtVodUrl3.Text.Trim();
            settings.streamUrl3 = txtStreamUrl3.Text.Trim();
            settings.user3 = txtUser3.Text.Trim();
            settings.pass3 = txtPass3.Text;

            settings.name4 = txtName4.Text.Trim();
            settings.connection4 = txtConnection4.Text.Trim();
            settings.epg4 = txtEpg4.Text.Trim();
            settings.active4 = chkActive4.Checked;
            settings.xcm3u4 = chkXcm3u4.Checked;
            settings.xcepg4 = chkXcepg4.Checked;
            settings.catchUp4 = chkCatchUp4.Checked;
            settings.vod4 = chkVod4.Checked;
            settings.vodUrl4 = txtVodUrl4.Text.Trim();
            settings.streamUrl4 = txtStreamUrl4.Text.Trim();
            settings.user4 = txtUser4.Text.Trim();
            settings.pass4 = txtPass4.Text;

            settings.name5 = txtName5.Text.Trim();
            settings.connection5 = txtConnection5.Text.Trim();
            settings.epg5 = txtEpg5.Text.Trim();
            settings.active5 = chkActive5.Checked;
            settings.xcm3u5 = chkXcm3u5.Checked;
            settings.xcepg5 = chkXcepg5.Checked;
            settings.catchUp5 = chkCatchUp5.Checked;
            settings.vod5 = chkVod5.Checked;
            settings.vodUrl5 = txtVodUrl5.Text.Trim();
            settings.streamUrl5 = txtStreamUrl5.Text.Trim();
            settings.user5 = txtUser5.Text.Trim();
            settings.pass5 = txtPass5.Text;

            // SelectedItem holds a name string from FillColorNames or SelectColor, and the cast
            // gives null when nothing is selected.
            settings.sportsColor = (string)cboSportsColor.SelectedItem;
            settings.seriesColor = (string)cboSeriesColor.SelectedItem;
            settings.moviesColor = (string)cboMoviesColor.SelectedItem;
            settings.newsColor = (string)cboNewsColor.SelectedItem;
            settings.talkColor = (string)cboTalkColor.SelectedItem;
            settings.soapColor = (string)cboSoapColor.SelectedItem;
            settings.scienceColor = (string)cboScienceColor.SelectedItem;
            settings.documentaryColor = (string)cboDocumentaryColor.SelectedItem;

            // NumericUpDown.Value is a decimal, so these casts drop any fraction (2.5 becomes 2).
            // skipOffset takes a long cast rather than an int one.
            settings.reminderTime = (int)numReminderTime.Value;
            settings.startOffset = (int)numStartOffset.Value;
            settings.stopOffset = (int)numStopOffset.Value;
            settings.skipOffset = (long)numSkipOffset.Value;

            settings.autoRefresh = chkAutoRefresh.Checked;
            settings.checkSubs = chkCheckSubs.Checked;
            settings.enableHardwareDecoding = chkEnableHardwareDecoding.Checked;
            settings.shutdownChromecastToggle = chkShutdownChromecastToggle.Checked;
            settings.sort = chkSort.Checked;
            settings.showNewLive = chkShowNewLive.Checked;
            settings.useM3uLogos = chkUseM3uLogos.Checked;
            settings.pdfTodayOnly = chkPdfTodayOnly.Checked;
            settings.useRatingsFilters = chkUseRatingsFilters.Checked;
            // Writes the same three indexes that LoadUI read.
            settings.ratingsFilters[0] = txtRatingsFilter1.Text.Trim();
            settings.ratingsFilters[1] = txtRatingsFilter2.Text.Trim();
            settings.ratingsFilters[2] = txtRatingsFilter3.Text.Trim();
            settings.userAgent = txtUserAgent.Text.Trim();

            settings.searchFavorite1 = txtSearchFavorite1.Text.Trim();
            settings.searchFavorite2 = txtSearchFavorite2.Text.Trim();
            settings.searchFavorite3 = txtSearchFavorite3.Text.Trim();
            settings.searchFavorite4 = txtSearchFavorite4.Text.Trim();
            settings.searchFavorite5 = txtSearchFavorite5.Text.Trim();
            settings.searchFavorite6 = txtSearchFavorite6.Text.Trim();
            settings.searchFavorite7 = txtSearchFavorite7.Text.Trim();
            settings.searchFavorite8 = txtSearchFavorite8.Text.Trim();
            settings.searchFavorite9 = txtSearchFavorite9.Text.Trim();
            settings.searchFavorite10 = txtSearchFavorite10.Text.Trim();

            settings.localBtvUrl = txtLocalBtvUrl.Text.Trim();
            settings.hdhrUrl = txtHdhrUrl.Text.Trim();
            // Writes the values held in the fields. These are what LoadUI read, unless
            // btnGetActivationCode_Click has fetched a new pair since.
            settings.localBtvId = localBtvId;
            settings.localBtvActivationCode = localBtvActivationCode;

            // The assignments above only fill the instance; nothing is stored until this call.
            settings.SaveSettings();

            // The main window keeps its own copy; reload it so options such as the skip offset
            // apply without a restart.
            if (mainForm != null)
                mainForm.settings = new Settings();

            // The result is set before Close, so a ShowDialog caller sees OK and can tell a save
            // from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here, but a URL or activation code already saved by
            // btnGetActivationCode_Click stays stored.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared by every Browse button; its Tag names the text box on the same tab that takes
        /// the chosen file.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Controls[name] looks only among the button's siblings in its parent container and
            // matches by control Name. The Tag must therefore equal the text box's Name, e.g.
            // "txtEpg2".
            Button btn = (Button)sender;
            TextBox txt = (TextBox)btn.Parent.Controls[(string)btn.Tag];

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Boxes whose name starts with "txtEpg" get the XMLTV filter and all others the
                // M3U one. A Tag of "txtEpg3" picks XMLTV, while "txtConnection3" picks M3U.
                dlg.Filter = txt.Name.StartsWith("txtEpg")
                    ? "XMLTV files (*.xml;*.xmltv)|*.xml;*.xmltv|All files (*.*)|*.*"
                    : "M3U files (*.m3u;*.m3u8)|*.m3u;*.m3u8|All files (*.*)|*.*";
                // Cancelling the file dialog leaves the text box unchanged. The using block
                // disposes the dialog either way.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txt.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The service URL typed here is used for the request, so it is saved first.
        /// </summary>
        private void btnGetActivationCode_Click(object sender, EventArgs e)
        {
            // This save runs before the try block, so a failure while saving is not caught by this
            // handler. The URL stays stored even if the dialog is later cancelled.
            Settings settings = new Settings();
            settings.localBtvUrl = txtLocalBtvUrl.Text.Trim();
            settings.SaveSettings();

            try
            {
                // When the call returns false, neither field nor the text box changes and no
                // message is shown.
                if (LocalBTV.GetActivationCode(out string id, out string code))
                {
                    localBtvId = id;
                    localBtvActivationCode = code;
                    txtActivationCode.Text = code;

                    // Kept at once as well, so the code is not lost if the dialog is cancelled
                    // while the user activates it.
                    settings = new Settings();
                    settings.localBtvId = id;
                    settings.localBtvActivationCode = code;
                    settings.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The fields and the text box keep their
                // previous id and code.
                MessageBoxEx.Show("Problem trying to get LocalBTV Id and activation code." + Environment.NewLine + ex.Message, "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, TopMostOption, 3000);
            }
        }

        /// <summary>
        /// Draws each colour name beside a swatch of that colour.
        /// </summary>
        private void cboColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn first so that the swatch and text are painted over it. The
            // focus rectangle is drawn last so that it lies on top.
            e.DrawBackground();
            // Index is -1 when there is no item to draw, such as an empty selection. Then only the
            // background and focus rectangle are drawn.
            if (e.Index >= 0)
            {
                ComboBox cbo = (ComboBox)sender;
                string name = (string)cbo.Items[e.Index];
                // The swatch sits 2 px in from the item's corner, is 24 px wide and loses 4 px of
                // height. For an 18 px row it is 24 by 14, and the text below starts at Left + 30.
                Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 24, e.Bounds.Height - 4);
                // Color.FromName returns a colour with all-zero ARGB for a name it does not know,
                // such as one added by SelectColor. Only the black outline then shows.
                using (SolidBrush brush = new SolidBrush(Color.FromName(name)))
                    e.Graphics.FillRectangle(brush, swatch);
                // The outline is drawn after the fill so that it stays visible around light
                // colours.
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(swatch.Right + 4, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
