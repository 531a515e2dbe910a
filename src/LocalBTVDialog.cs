/*
 * Shows a station guide in a dialog: once a stored id and activation code exist, it checks
 * activation to get a token and fetches lineups. The lineups fill a tree with one node per lineup
 * and a child node per station. Selecting a station fetches its airings into the list and selects
 * the first row. That selection fetches program details into the title and description boxes and
 * loads the station logo. The token, the selected station and the last loaded logo URL are shared
 * by these handlers, so the tree selection must happen before the list selection can work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    public partial class LocalBTVDialog : Form
    {
        /// <summary>
        /// The `as` cast leaves this null unless the calling form is a wInPTV.
        /// </summary>
        wInPTV mainForm;
        readonly Settings settings;
        DateTime lastToken = DateTime.MinValue;

        /// <summary>
        /// Set only by tvChannels_AfterSelect and read by PopulateGuideData and by the logo step of
        /// lvGuideData_SelectedIndexChanged.
        /// </summary>
        Station selectedChannel;
        /// <summary>
        /// Holds the URL last passed to LoadAsync, so a logo is fetched only when the station
        /// changes.
        /// </summary>
        string currentLogo = string.Empty;

        Color sportsColor;
        Color movieColor;
        Color seriesColor;
        Color newsColor;
        Color soapColor;
        Color scienceColor;
        Color documentaryColor;
        Color talkColor;

        /// <summary>
        /// Stays empty until activation succeeds, and every later LocalBTV call passes it.
        /// </summary>
        String localBtvToken = string.Empty;

        /// <summary>
        /// Filled by GetLineups and walked by LoadChannels.
        /// </summary>
        LineupRoot lineupRoot;

        public LocalBTVDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = callingForm as wInPTV;
            settings = new Settings();
            CenterToParent();
        }

        private void LocalBTVDialog_Load(object sender, EventArgs e)
        {
            // Without an id or activation code, a timed prompt (5000 ms) is shown and the form is
            // disposed before any network call.
            if(string.IsNullOrEmpty(settings.localBtvId) || string.IsNullOrEmpty(settings.localBtvActivationCode))
            {
                MessageBoxEx.Show("LocalBTV has not been configured in the Settings dialog!" + Environment.NewLine +
                    "This prompt will auto close within 5 seconds.",
                    "wInPTV LocalBTV", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0x40000, 5000);
                Dispose();
                return;
            }

            // Color.FromName does not throw on an unknown name; it returns a color whose ARGB
            // value is zero.
            sportsColor = Color.FromName(settings.sportsColor);
            movieColor = Color.FromName(settings.moviesColor);
            seriesColor = Color.FromName(settings.seriesColor);
            newsColor = Color.FromName(settings.newsColor);
            soapColor = Color.FromName(settings.soapColor);
            scienceColor = Color.FromName(settings.scienceColor);
            documentaryColor = Color.FromName(settings.documentaryColor);
            talkColor = Color.FromName(settings.talkColor);

            // If activation or the lineup fetch fails, the dialog stays open with an empty tree
            // and list and no message.
            if (LocalBTV.CheckActivationStatus(settings.localBtvId, settings.localBtvActivationCode, out string token))
            {
                localBtvToken = token;

                if (LocalBTV.GetLineups(token, out lineupRoot))
                {
                    GuideDataInitialize();
                    LoadChannels();
                }
            }
        }

        /// <summary>
        /// ListView.Clear removes columns as well as items, so the designer's column headers are
        /// added back with their text and widths.
        /// </summary>
        private void GuideDataInitialize()
        {
            lvGuideData.Clear();
            rtxTitle.Clear();
            rtxtDescription.Clear();
            lvGuideData.Columns.AddRange(new ColumnHeader[] { colDate, colStartTime, colEndTime, colProgName });
        }

        /// <summary>
        /// Clears the guide list and description too, so no airings from an earlier lineup stay
        /// visible.
        /// </summary>
        private void LoadChannels()
        {
            tvChannels.Nodes.Clear();
            lvGuideData.Clear();
            rtxtDescription.Clear();

            tvChannels.BeginUpdate();

            // For each lineup, the tree gets one top-level node named after its market location.
            foreach(var lineup in lineupRoot.lineups)
            {
                var lineupNode = new TreeNode("LocalBTV - " + lineup.market.location);
                tvChannels.Nodes.Add(lineupNode);

                foreach (var local in lineup.stations)
                {
                    var channelNode = new TreeNode(local.callsign);
                    // The Station tag is how tvChannels_AfterSelect tells station nodes from
                    // lineup nodes.
                    channelNode.Tag = local;
                    lineupNode.Nodes.Add(channelNode);
                }
            }

            // Expects at least one lineup, because the first top-level node is expanded without a
            // count check.
            tvChannels.Nodes[0].Expand();
            tvChannels.EndUpdate();
        }

        /// <summary>
        /// If GetAiringInfo fails, the list is left with its columns but no rows.
        /// </summary>
        private void PopulateGuideData()
        {
            lvGuideData.BeginUpdate();

            GuideDataInitialize();

            if (LocalBTV.GetAiringInfo(selectedChannel.id, localBtvToken, out var airingRoot))
            {
                foreach (var airing in airingRoot.airings)
                {
                    AddProgram(airing);
                }
            }

            if (lvGuideData.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which fetches details for
                // that airing right away.
                lvGuideData.Items[0].Selected = true;
            }

            lvGuideData.EndUpdate();
        }

        /// <summary>
        /// Converts both times to local time and skips airings that have already ended. Viewed at
        /// 14:05, a 13:00–14:00 airing is dropped, but a 13:30–14:30 airing is listed.
        /// </summary>
        private void AddProgram(Airing airing)
        {
            DateTime startTime = airing.start_time.ToLocalTime();
            DateTime endTime = airing.end_time.ToLocalTime();

            if (endTime <= DateTime.Now)
                return;

            ListViewItem gitem = new ListViewItem();
            gitem.Text = startTime.ToLongDateString();
            gitem.SubItems.Add(startTime.ToShortTimeString());
            gitem.SubItems.Add(endTime.ToShortTimeString());
            gitem.SubItems.Add(airing.program.title);
            // The airing is kept in the Tag so the selection handler can look up its id and times.
            gitem.Tag = airing;
            lvGuideData.Items.AddRange(new ListViewItem[] { gitem });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose, so a modal caller sees OK.
            DialogResult = DialogResult.OK;
            Dispose();
        }

        private void tvChannels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The logo is cleared on every tree selection. Clearing currentLogo makes the next row
            // selection load the logo again, even for the same station.
            picLogo.Image = null;
            picLogo.Invalidate();
            currentLogo = string.Empty;

            TreeNode chanNode = tvChannels.SelectedNode;

            // Lineup nodes carry no Station tag, so selecting one clears the logo but leaves the
            // guide list as it was.
            if (chanNode.Tag is Station)
            {
                selectedChannel = (Station)chanNode.Tag;
                PopulateGuideData();
            }
        }

        /// <summary>
        /// Fetches airings again rather than using the list, and plays the first airing's playback
        /// URL; no airing at all is reported as a failed lookup.
        /// </summary>
        private void tvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The `as` cast gives null both when nothing is selected and when a lineup node is
            // selected.
            var station = tvChannels.SelectedNode?.Tag as Station;

            if (station == null)
                return;

            if (LocalBTV.GetAiringInfo(station.id, localBtvToken, out var airingRoot) && airingRoot.airings.Count > 0)
            {
                var airing = airingRoot.airings[0];

                if (!string.IsNullOrEmpty(airing.playback.url))
                {
                    mainForm.PlayUri(airing.playback.url);
                }
                else
                {
                    MessageBoxEx.Show("Channel has no playback URI." + Environment.NewLine + "This prompt will auto close within 3 seconds.", "wInPTV Locast",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0x40000, 3000);
                }
            }
            else
            {
                MessageBoxEx.Show("Could not get airing information for this channel!" + Environment.NewLine + "This prompt will auto close within 3 seconds.", "wInPTV Locast",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                (MessageBoxOptions)0x40000, 3000);
            }
        }

        /// <summary>
        /// Also raised when a row loses selection; with no selected row, both boxes are left empty.
        /// </summary>
        private void lvGuideData_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxtDescription.Clear();
            rtxTitle.Clear();

            if (lvGuideData.SelectedItems.Count > 0)
            {
                Airing airing = (Airing)lvGuideData.SelectedItems[0].Tag;

                // Details are looked up by the airing id, not the program id.
                if (LocalBTV.GetProgramDetail(airing.id.ToString(), localBtvToken, out var programDetail))
                {
                    DateTime startime = programDetail.start_time.ToLocalTime();
                    DateTime endtime = programDetail.end_time.ToLocalTime();
                    System.Text.StringBuilder episodeInfo = new System.Text.StringBuilder();

                    // Each optional field adds its own line, so missing fields leave no blank
                    // lines.
                    if (!string.IsNullOrEmpty(programDetail.programDetail.secondary_title))
                    {
                        episodeInfo.Append(programDetail.programDetail.secondary_title);
                        episodeInfo.Append(Environment.NewLine);
                    }

                    if (!string.IsNullOrEmpty(programDetail.programDetail.episode_title))
                    {
                        episodeInfo.Append(programDetail.programDetail.episode_title);
                        episodeInfo.Append(Environment.NewLine);
                    }

                    // The year is added only when it is positive, so zero means no year is shown.
                    if(programDetail.programDetail.release_year > 0)
                    {
                        episodeInfo.Append("Start: " + startime.ToShortTimeString() + "  End: " + endtime.ToShortTimeString() + "  Year: " + programDetail.programDetail.release_year.ToString());
                    }
                    else
                    {
                        episodeInfo.Append("Start: " + startime.ToShortTimeString() + "  End: " + endtime.ToShortTimeString());
                    }
                    episodeInfo.Append(Environment.NewLine);

                    if (!string.IsNullOrEmpty(programDetail.programDetail.description))
                    {
                        episodeInfo.Append(programDetail.programDetail.description);
                        episodeInfo.Append(Environment.NewLine);
                    }

                    // Only one rating is shown, and the movie rating wins over the TV rating.
                    if (!string.IsNullOrEmpty(programDetail.programDetail.movie_rating))
                    {
                        episodeInfo.Append(programDetail.programDetail.movie_rating);
                        episodeInfo.Append(Environment.NewLine);
                    }
                    else if (!string.IsNullOrEmpty(programDetail.programDetail.tv_rating))
                    {
                        episodeInfo.Append(programDetail.programDetail.tv_rating);
                        episodeInfo.Append(Environment.NewLine);
                    }

                    if (programDetail.programDetail.closed_captioning)
                    {
                        episodeInfo.Append("Closed Caption Available");
                        episodeInfo.Append(Environment.NewLine);
                    }

                    rtxTitle.Text = programDetail.programDetail.title;
                    // The category is appended unless it is "other" in any letter case, because
                    // ToLower is applied before comparing.
                    if (!string.IsNullOrEmpty(programDetail.programDetail.category) && programDetail.programDetail.category.ToLower() != "other")
                    {
                        rtxTitle.Text += "     (" + programDetail.programDetail.category + ")";
                    }
                    rtxtDescription.Text = episodeInfo.ToString();
                }
                else
                {
                    // Falls back to the list's own airing data when the detail lookup fails.
                    rtxTitle.Text = airing.program.title;
                    rtxtDescription.Text = "Start: " + airing.start_time.ToLocalTime().ToShortTimeString();
                    rtxtDescription.Text += Environment.NewLine;
                    rtxtDescription.Text += "End: " + airing.end_time.ToLocalTime().ToShortTimeString();
                }

                // LoadAsync loads the image in the background. The URL is recorded at once, so
                // choosing another row of the same station does not start a second load.
                if (currentLogo != selectedChannel.logo_url)
                {
                    picLogo.LoadAsync(selectedChannel.logo_url);
                    currentLogo = selectedChannel.logo_url;
                }
            }
        }

        /// <summary>
        /// Double-clicking the guide list only shows a hint; playback starts from the station tree.
        /// </summary>
        private void lvGuideData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MessageBoxEx.Show("Double click on the TV channel to watch this channel!" + Environment.NewLine + "This prompt will auto close within 3 seconds.", "wInPTV Locast",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                (MessageBoxOptions)0x40000, 3000);
        }
    }
}
