/*
 * Shows an electronic programme guide as a dialog over the main player window. LoadChannels fills
 * the tree with a Favorites root and then one root per non-empty provider, with that provider's
 * channels grouped beneath it. Selecting a channel node sets selectedChannel, and
 * PopulateGuideData fills the list from that provider's listings with rows coloured by category.
 * Selecting a row builds the title line, the description and the logo, with currentLogo and
 * logoLoading keeping one logo load in flight. Context menus add favorites, record, set offsets
 * and manage reminders. The two PDF buttons export either the rows of the list or a whole group,
 * the group export running on a BackgroundWorker held in pdfThread.
 */
using iText.Kernel.Font;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace wInPTV
{
    public partial class EpgDialog : Form
    {
        /// <summary>
        /// The calling form cast with "as". Channel links, playback, the data folder for PDFs and
        /// the selected EPG channel all go through it.
        /// </summary>
        private wInPTV mainForm;
        /// <summary>
        /// Tag of the last selected tree node. It is null when a Favorites, provider or group node
        /// is selected. The PDF export, the record reminders and the playlist logo read it.
        /// </summary>
        private m3uTreeElements selectedChannel;
        private System.Drawing.Color sportsColor;
        private System.Drawing.Color movieColor;
        private System.Drawing.Color seriesColor;
        private System.Drawing.Color newsColor;
        private System.Drawing.Color soapColor;
        private System.Drawing.Color scienceColor;
        private System.Drawing.Color documentaryColor;
        private System.Drawing.Color talkColor;
        /// <summary>
        /// URL of the logo wanted right now, with empty meaning none. It is compared with the URL
        /// of the current load so that only the newest request ends up shown.
        /// </summary>
        private string currentLogo = string.Empty;
        /// <summary>
        /// True while a LoadAsync call is in flight. It stops a second load from starting before
        /// picLogo_LoadCompleted runs.
        /// </summary>
        private bool logoLoading;
        /// <summary>
        /// The "$" is replaced by a cleaned channel or group name. The leading backslash is there
        /// because the result is appended straight to appDataDir. For a cleaned name X the file is
        /// appDataDir followed by \wInPTVEpgListing X.pdf.
        /// </summary>
        private static readonly string pdfFileName = @"\wInPTVEpgListing $.pdf";
        /// <summary>
        /// Scratch list reused by LoadProviders and cleared on each call, so it only ever holds the
        /// groups of the provider being loaded.
        /// </summary>
        List<string> groupNames = new List<string>();
        /// <summary>
        /// Read once in the constructor. GetListingsForProvider creates its own Settings instead.
        /// </summary>
        private Settings settings;
        /// <summary>
        /// Null until the first group export. AfterSelect checks IsBusy so that a channel click
        /// cannot re-enable the group button while a group export is still running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker pdfThread;

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the designer controls.
        /// </summary>
        public EpgDialog(Form callingForm)
        {
            this.InitializeComponent();
            this.mainForm = callingForm as wInPTV;
            settings = new Settings();
            this.CenterToParent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose, so a caller that used ShowDialog still gets OK
            // back.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// Runs for every kind of node. For Favorites, provider or group nodes the Tag is null,
        /// which leaves selectedChannel null and the guide list empty. The single PDF button is
        /// enabled even then and checks for null itself.
        /// </summary>
        private void tvChannels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            picLogo.Image = null;
            picLogo.Invalidate();
            // Emptying currentLogo makes the first programme shown reload its logo, even when the
            // URL equals the previous one.
            currentLogo = string.Empty;
            TreeNode tn = tvChannels.SelectedNode;
            this.selectedChannel = (m3uTreeElements)tn.Tag;
            this.mainForm.setSelectedEpgChannel(selectedChannel);
            this.PopulateGuideData(DateTime.Now, selectedChannel);
            this.btnPdf.Enabled = true;
            // A group export that is still running keeps its button disabled, and only the
            // completion handler turns it back on.
            this.btnPdfGroup.Enabled = this.pdfThread == null || !this.pdfThread.IsBusy;
        }

        /// <summary>
        /// Returns null before any selection, and after a non-channel node has been selected.
        /// </summary>
        public m3uTreeElements GetSelectedChannel()
        {
            return this.selectedChannel;
        }

        private void tvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m3uTreeElements el = (m3uTreeElements)tvChannels.SelectedNode.Tag;

            // Group and root nodes have no Tag, so a double click on them does nothing.
            if (el == null)
                return;

            string epgName = string.Empty;
            // The link is rebuilt from name, group, provider and cuid before playing rather than
            // trusted from the node. The EPG name returned by ref is not used here.
            string link = this.mainForm.GetLink(el.name, el.groupName, el.providerName, el.cuid, ref epgName);
            el.link = link;

            mainForm.PlayChannel(el);

            // History gets its entry only after PlayChannel has been called with the refreshed
            // link.
            HistoryList.AddHistoryEntry(el);
        }

        private void recordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses the link stored on the node, not one rebuilt through GetLink.
            m3uTreeElements el = (m3uTreeElements)tvChannels.SelectedNode.Tag;

            ManualRecord dlg = new ManualRecord();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                uint recordTime = dlg.getRecordTime();
                if (Record.RecordChannel(el.link, el.name, true))
                {
                    // A record time of 0 starts recording with no scheduled stop. Otherwise a stop
                    // entry is queued at now plus that many minutes, so 90 gives a stop 90 minutes
                    // from now.
                    if (recordTime > 0)
                    {
                        ReminderData data = new ReminderData();
                        data.Channel = el.name;
                        data.Link = el.link;
                        data.ShutdownWhenComplete = false;
                        data.StopTime = DateTime.Now.AddMinutes(recordTime);
                        Reminders.stopRecordReminderList.Add(data);
                    }
                }
            }
        }

        /// <summary>
        /// The colours are parsed from their setting names before any list row exists, because
        /// AddTVProgramme reads them for every row.
        /// </summary>
        private void EpgDialog_Load(object sender, EventArgs e)
        {
            this.sportsColor = System.Drawing.Color.FromName(settings.sportsColor);
            this.movieColor = System.Drawing.Color.FromName(settings.moviesColor);
            this.seriesColor = System.Drawing.Color.FromName(settings.seriesColor);
            this.newsColor = System.Drawing.Color.FromName(settings.newsColor);
            this.soapColor = System.Drawing.Color.FromName(settings.soapColor);
            this.scienceColor = System.Drawing.Color.FromName(settings.scienceColor);
            this.documentaryColor = System.Drawing.Color.FromName(settings.documentaryColor);
            this.talkColor = System.Drawing.Color.FromName(settings.talkColor);

            GuideDataInitialize();
            this.LoadChannels();
        }

        /// <summary>
        /// Rebuilds the whole tree, so the selection is lost. lvGuideData.Clear also removes the
        /// column headers, which stay gone until the next channel selection runs
        /// GuideDataInitialize.
        /// </summary>
        private void LoadChannels()
        {
            tvChannels.Nodes.Clear();
            lvGuideData.Clear();
            rtxtDescription.Clear();

            tvChannels.BeginUpdate();

            // The in-memory favorites are written out and read back in, so the tree shows the list
            // as it was persisted.
            Favorites.SaveFavorites();
            Favorites.LoadFavorites();

            // Favorites is always root 0, which is why Nodes[0] is expanded at the end. Favorites
            // with an empty name are left out.
            TreeNode tmp = new TreeNode("Favorites");
            tvChannels.Nodes.Add(tmp);
            foreach (var el in Favorites.favoritesList)
            {
                if (!string.IsNullOrEmpty(el.name))
                {
                    TreeNode tn = new TreeNode(el.name);
                    tn.Tag = el;
                    tmp.Nodes.Add(tn);
                }
            }

            // Providers are added in order 1 to 5 after Favorites. Any provider with no channels
            // gets no root node.
            LoadProvider1();
            LoadProvider2();
            LoadProvider3();
            LoadProvider4();
            LoadProvider5();

            tvChannels.Nodes[0].Expand();
            tvChannels.EndUpdate();
        }

        /// <summary>
        /// Builds one provider root with one child per distinct group name, in first-seen order or
        /// sorted when settings.sort is set. Each channel is then placed under the group node whose
        /// text equals its groupName exactly. This scans every group for every channel, and because
        /// the names are distinct each channel lands under one group.
        /// </summary>
        private void LoadProviders(List<m3uTreeElements> chanList, string provName)
        {
            if (chanList.Count == 0)
                return;

            groupNames.Clear();
            foreach (m3uTreeElements element in chanList)
            {
                // The comparison is case-sensitive, so "News" and "news" become two groups.
                if (!groupNames.Any(s => s.Equals(element.groupName)))
                {
                    groupNames.Add(element.groupName);
                }
            }
            if (settings.sort)
                groupNames.Sort();

            TreeNode rootInMem = new TreeNode(provName);
            tvChannels.Nodes.Add(rootInMem);

            foreach (string s in groupNames)
            {
                TreeNode tmp = new TreeNode(s);
                rootInMem.Nodes.Add(tmp);
            }

            foreach (m3uTreeElements chan in chanList)
            {
                foreach (TreeNode tn in rootInMem.Nodes)
                {
                    if (chan.groupName == tn.Text)
                    {
                        string chanName = chan.name;
                        // Only the displayed text changes, and the Tag keeps the original name.
                        // The test looks for "247 ", but every "247" in the name is replaced, so
                        // "247 Movies 247" shows as "24/7 Movies 24/7".
                        if (chanName.Contains("247 "))
                        {
                            chanName = chanName.Replace("247", "24/7");
                        }
                        TreeNode tmp = new TreeNode(chanName);
                        tmp.Tag = chan;
                        tn.Nodes.Add(tmp);
                    }
                }
            }
        }

        /// <summary>
        /// Each LoadProviderN method pairs channel list N with provider name N from ChannelList.
        /// </summary>
        private void LoadProvider1()
        {
            LoadProviders(ChannelList.channelList1, ChannelList.providerName1);
        }

        private void LoadProvider2()
        {
            LoadProviders(ChannelList.channelList2, ChannelList.providerName2);
        }

        private void LoadProvider3()
        {
            LoadProviders(ChannelList.channelList3, ChannelList.providerName3);
        }

        private void LoadProvider4()
        {
            LoadProviders(ChannelList.channelList4, ChannelList.providerName4);
        }

        private void LoadProvider5()
        {
            LoadProviders(ChannelList.channelList5, ChannelList.providerName5);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The EPG reloads before the tree is rebuilt, so the next channel selection reads the
            // new listings.
            Epg.LoadEPG();
            this.LoadChannels();
        }

        /// <summary>
        /// Both boxes are emptied first. When the selection goes away, which happens between
        /// deselecting one row and selecting the next, they stay empty.
        /// </summary>
        private void lvGuideData_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxtDescription.Clear();
            rtxTitle.Clear();
            if (lvGuideData.SelectedItems.Count > 0)
            {
                this.setProgramDescription((TVProgramme)lvGuideData.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// Builds two texts from one programme. The title box gets the title, optional New and Live
        /// markers, ratings and categories. The description box gets the times, date, description,
        /// subtitle and credits. Last, the logo is chosen from either the programme icon or the
        /// channel's playlist icon.
        /// </summary>
        private void setProgramDescription(TVProgramme prog)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            sb.Append(prog.Title.ReplaceUnicode() + "  ");

            if (settings.showNewLive)
            {
                if (prog.IsNew)
                {
                    sb.Append("** New ** ");
                }

                if (prog.IsLive)
                {
                    sb.Append("** Live ** ");
                }
            }

            // Filtering is used only when it is switched on and at least one of the first three
            // filters is set. In that case only matching ratings show, and when nothing matches no
            // rating is shown at all. Otherwise the whole raw rating string is appended.
            if (settings.useRatingsFilters && (!string.IsNullOrEmpty(settings.ratingsFilters[0]) || !string.IsNullOrEmpty(settings.ratingsFilters[1]) || !string.IsNullOrEmpty(settings.ratingsFilters[2])))
            {
                string filteredRatingsText = string.Empty;
                if (!string.IsNullOrEmpty(prog.Rating))
                {
                    string[] ratings = prog.Rating.Split(':');

                    foreach (string filter in settings.ratingsFilters)
                    {
                        if (!string.IsNullOrEmpty(filter))
                        {
                            var index = -1;
                            var found = false;
                            foreach (string rating in ratings)
                            {
                                if (!found)
                                {
                                    index++;
                                    if (index + 1 < ratings.Length && rating.ToLower().Contains(filter.ToLower()))
                                    {
                                        // The level is the start of the next colon-separated
                                        // segment, up to its first space at or after index 1, or
                                        // all of it when it has none. For "MPAA:PG-13 TV:TV-14"
                                        // and filter "mpaa", the segments are "MPAA", "PG-13 TV"
                                        // and "TV-14", and the level read is "PG-13". A match in
                                        // the last segment has no level and is not shown.
                                        string next = ratings[index + 1] + " ";
                                        string rlvl = next.Substring(0, next.IndexOf(' ', 1));
                                        filteredRatingsText += filter + ":" + rlvl + "  ";
                                        found = true;
                                    }
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(filteredRatingsText))
                    {
                        sb.Append(filteredRatingsText);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(prog.Rating))
                {
                    sb.Append(prog.Rating);
                }
            }

            // Each category is added as " name,". The last comma is cut off, so Sports then
            // Football gives " Sports, Football".
            if (prog.category != null && prog.category.Length > 0)
            {
                foreach (categoryType cat in prog.category)
                {
                    sb.Append(" " + cat.Value + ",");
                }

                sb.Length = sb.Length - 1;
            }

            rtxTitle.Text = sb.ToString().Replace(@"\", string.Empty);

            TimeSpan ts;
            // Subtracting from one minute earlier rounds the time left up. With now at 20:30:20
            // and a stop at 21:00, the span is 30:40 and prints "0:30 left". Without the extra
            // minute it would print "0:29", because "h\:mm" drops the seconds.
            if (DateTime.Now >= prog.StartTime && DateTime.Now < prog.StopTime)
            {
                ts = prog.StopTime.Subtract(DateTime.Now.AddMinutes(-1));
                sb2.Append(prog.StartTime.ToShortTimeString() + " - " + prog.StopTime.ToShortTimeString() + "   " + ts.ToString(@"h\:mm") + " left");
            }
            else
            {
                sb2.Append(prog.StartTime.ToShortTimeString() + " - " + prog.StopTime.ToShortTimeString());
            }

            if (!string.IsNullOrEmpty(prog.date))
            {
                string tmp = prog.date.Trim();
                // An 8-character date is split at 4 and 6 into year, month and day. Non-digits or
                // an invalid date throw here. Any other length is shown as it is.
                if (tmp.Length == 8)
                {
                    DateTime date = new DateTime(Convert.ToInt32(tmp.SubstringFromXToY(0, 4)), Convert.ToInt32(tmp.SubstringFromXToY(4, 6)), Convert.ToInt32(tmp.SubstringFromXToY(6, 8)));
                    sb2.Append(" (" + date.ToShortDateString() + ")");
                }
                else
                {
                    sb2.Append(" (" + tmp + ")");
                }
            }

            sb2.Append(Environment.NewLine);

            sb2.Append(prog.Description.ReplaceUnicode().Replace(@"\", string.Empty));
            // The period test uses the raw description without backslashes, not the
            // Unicode-replaced text that was appended.
            if (!prog.Description.Replace(@"\", string.Empty).EndsWith("."))
                sb2.Append(".");

            if (!string.IsNullOrEmpty(prog.SubTitle))
            {
                sb2.Append(Environment.NewLine);
                sb2.Append("(" + prog.SubTitle.Replace(@"\", string.Empty) + ")");
            }

            // Each credit list is joined with ", ". The separator is skipped by comparing each
            // name with the value of the last name, so a name equal to the last one gets no comma
            // after it.
            if (prog.credits != null)
            {
                if (prog.credits.director != null && prog.credits.director.Length > 0)
                {
                    sb2.Append(Environment.NewLine + "Director(s): ");
                    foreach (string dir in prog.credits.director)
                    {
                        sb2.Append(dir);
                        if (dir != prog.credits.director[prog.credits.director.Length - 1])
                            sb2.Append(", ");
                    }
                }

                if (prog.credits.actor != null && prog.credits.actor.Length > 0)
                {
                    sb2.Append(Environment.NewLine + "Actor(s): ");
                    foreach (string act in prog.credits.actor)
                    {
                        sb2.Append(act);
                        if (act != prog.credits.actor[prog.credits.actor.Length - 1])
                            sb2.Append(", ");
                    }
                }
                if (prog.credits.guest != null && prog.credits.guest.Length > 0)
                {
                    sb2.Append(Environment.NewLine + "Guest(s): ");
                    foreach (string gst in prog.credits.guest)
                    {
                        sb2.Append(gst);
                        if (gst != prog.credits.guest[prog.credits.guest.Length - 1])
                            sb2.Append(", ");
                    }
                }
            }

            // Strips a leading space after each newline and any space at the ends. The box was
            // cleared by the caller, so += gives the whole text.
            rtxtDescription.Text += sb2.ToString().Replace("\n ", "\n").Trim();

            // With playlist logos off, the programme icon is used, and PopulateGuideData may have
            // copied the channel's XMLTV icon into it. With them on, the selected channel's
            // iconLink is used.
            if (!settings.useM3uLogos)
            {
                if (prog.icon != null && prog.icon.Length > 0 && !string.IsNullOrEmpty(prog.icon[0].src))
                {
                    if (!currentLogo.Equals(prog.icon[0].src))
                    {
                        currentLogo = prog.icon[0].src;
                        // One logo loads at a time; picLogo_LoadCompleted then loads the newest.
                        if (!logoLoading)
                        {
                            logoLoading = true;
                            picLogo.LoadAsync(currentLogo);
                        }
                    }
                }
                else if (prog.icon == null || prog.icon.Length == 0 || string.IsNullOrEmpty(prog.icon[0].src))
                {
                    picLogo.Image = null;
                    picLogo.Invalidate();
                }
            }
            else
            {
                if (this.selectedChannel.iconLink != null && this.selectedChannel.iconLink.Length > 0)
                {
                    if (!currentLogo.Equals(selectedChannel.iconLink))
                    {
                        currentLogo = this.selectedChannel.iconLink;
                        // One logo loads at a time; picLogo_LoadCompleted then loads the newest.
                        if (!logoLoading)
                        {
                            logoLoading = true;
                            picLogo.LoadAsync(currentLogo);
                        }
                    }
                }
                else if (this.selectedChannel.iconLink == null)
                {
                    picLogo.Image = null;
                    picLogo.Invalidate();
                }
            }
        }

        private void picLogo_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // This also runs when a load fails, so the flag is cleared either way.
            logoLoading = false;
            // The channel or programme changed while the logo loaded: show the one wanted now.
            if (!currentLogo.Equals(picLogo.ImageLocation))
            {
                // An empty wanted logo clears the box instead of starting a load.
                if (currentLogo.Length == 0)
                {
                    picLogo.Image = null;
                }
                else
                {
                    logoLoading = true;
                    picLogo.LoadAsync(currentLogo);
                }
            }
        }

        /// <summary>
        /// Lists programmes whose stop time is at or after dateFilter, so the one on air now is
        /// included. A programme matches when its channel id equals the tree channel's epgName,
        /// trimmed and ignoring case. With a null channel or a null epgName the list is just
        /// cleared.
        /// </summary>
        private void PopulateGuideData(DateTime dateFilter, m3uTreeElements chan)
        {
            lvGuideData.BeginUpdate();
            // Removes the old rows and puts the column headers back.
            this.GuideDataInitialize();

            if (chan != null && chan.epgName != null)
            {
                string displayName = string.Empty;
                iconType logo = null;
                var tv = GetListingsForProvider(chan.providerName);
                if (tv != null)
                {
                    if (tv.programme != null)
                    {
                        foreach (programmeType program in tv.programme)
                        {
                            TVProgramme prog = new TVProgramme(program);

                            if (!string.IsNullOrEmpty(program.channel))
                            {
                                if (program.channel.Trim().ToLower().Equals(chan.epgName.Trim().ToLower()))
                                {
                                    if (prog.StopTime >= dateFilter)
                                    {
                                        // The display name and the first channel icon are looked
                                        // up on the first matching programme only. The id test
                                        // there is exact, so if no channel entry matches, the
                                        // lookup repeats for each programme.
                                        if (string.IsNullOrEmpty(displayName))
                                        {
                                            foreach (channelType chanType in tv.channel)
                                            {
                                                if (chanType.id.Equals(program.channel))
                                                {
                                                    displayName = chanType.displayname[0].Value;
                                                    if (chanType.icon != null && chanType.icon.Length > 0)
                                                    {
                                                        logo = chanType.icon[0];
                                                    }
                                                }
                                            }
                                        }

                                        // Programmes without their own icon borrow the channel's
                                        // icon, which setProgramDescription can then show.
                                        if (prog.icon == null && logo != null)
                                        {
                                            prog.icon = new iconType[1];
                                            prog.icon[0] = logo;
                                        }

                                        this.AddTVProgramme(prog, chan);
                                    }
                                }
                            }
                        }

                        // Setting ListViewItemSorter sorts the filled items by column 0. Selecting
                        // the first item raises SelectedIndexChanged, which fills the title and
                        // description.
                        this.lvGuideData.ListViewItemSorter = new ListViewItemComparer(0);
                        if (lvGuideData.Items.Count > 0)
                            lvGuideData.Items[0].Selected = true;
                    }
                }
            }

            lvGuideData.EndUpdate();
        }

        /// <summary>
        /// Maps a provider name to one of five listings by comparing it with settings names 1 to 5
        /// in order, and the first match wins. An unknown name returns null, which callers skip. A
        /// new Settings is read on each call.
        /// </summary>
        private tv GetListingsForProvider(string providerName)
        {
            tv tvListings = null;
            Settings set = new Settings();

            if (providerName.Equals(set.name1))
            {
                tvListings = Epg.Listings1;
            }
            else if (providerName.Equals(set.name2))
            {
                tvListings = Epg.Listings2;
            }
            else if (providerName.Equals(set.name3))
            {
                tvListings = Epg.Listings3;
            }
            else if (providerName.Equals(set.name4))
            {
                tvListings = Epg.Listings4;
            }
            else if (providerName.Equals(set.name5))
            {
                tvListings = Epg.Listings5;
            }

            return tvListings;
        }

        /// <summary>
        /// Picks one background colour from the programme's categories and adds a row. The
        /// sub-items are date, start time, stop time, title and channel. The channel sub-item has
        /// no column, so it is not shown, and btnPdf_Click leaves it out with Count - 1.
        /// </summary>
        private void AddTVProgramme(TVProgramme programme, m3uTreeElements chan)
        {
            var item = new ListViewItem();

            var isSport = false;
            var isMovie = false;
            var isSeries = false;
            var isNews = false;
            var isSoap = false;
            var isScience = false;
            var isTalk = false;
            var isDocumentary = false;

            if (programme.category != null && programme.category.Length > 0)
            {
                foreach (var category in programme.category)
                {
                    if (category.Value.ToLower().Equals("sports"))
                    {
                        isSport = true;
                    }
                    if (category.Value.ToLower().Equals("movie"))
                    {
                        isMovie = true;
                    }
                    if (category.Value.ToLower().Equals("series"))
                    {
                        isSeries = true;
                    }
                    if (category.Value.ToLower().Equals("news"))
                    {
                        isNews = true;
                    }
                    if (category.Value.ToLower().Equals("soap"))
                    {
                        isSoap = true;
                    }
                    // "Science" matches by substring unless "fiction" also appears, so "Computer
                    // Science" counts and "Science Fiction" does not.
                    if (category.Value.ToLower().Contains("science") && !category.Value.ToLower().Contains("fiction"))
                    {
                        isScience = true;
                    }
                    if (category.Value.ToLower().Equals("talk"))
                    {
                        isTalk = true;
                    }
                    if (category.Value.ToLower().Equals("documentary"))
                    {
                        isDocumentary = true;
                    }
                }
            }

            // When several categories are set, the first in this order wins: sports, movie, talk,
            // news, soap, science, documentary, series. A row marked both Series and Sports gets
            // the sports colour, and a row with none gets WhiteSmoke.
            if (isSport)
            {
                item.BackColor = this.sportsColor;
            }
            else if (isMovie)
            {
                item.BackColor = this.movieColor;
            }
            else if (isTalk)
            {
                item.BackColor = this.talkColor;
            }
            else if (isNews)
            {
                item.BackColor = this.newsColor;
            }
            else if (isSoap)
            {
                item.BackColor = this.soapColor;
            }
            else if (isScience)
            {
                item.BackColor = this.scienceColor;
            }
            else if (isDocumentary)
            {
                item.BackColor = this.documentaryColor;
            }
            else if (isSeries)
            {
                item.BackColor = this.seriesColor;
            }
            else
            {
                item.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            // btnPdf_Click parses this text back into a date, so a change to the format must still
            // parse.
            item.Text = programme.StartTime.ToString("ddd, MMM d, yyyy");
            item.SubItems.Add(programme.StartTime.ToShortTimeString());
            item.SubItems.Add(programme.StopTime.ToShortTimeString());
            item.SubItems.Add(programme.Title.ReplaceUnicode());
            item.SubItems.Add(programme.Channel.ToString());
            item.Tag = programme;
            lvGuideData.Items.AddRange(new ListViewItem[] { item });
        }

        /// <summary>
        /// ListView.Clear drops the columns as well as the items, so the same four header objects
        /// are added back each time.
        /// </summary>
        private void GuideDataInitialize()
        {
            this.lvGuideData.Clear();
            rtxTitle.Clear();
            rtxtDescription.Clear();

            this.lvGuideData.Columns.AddRange(new ColumnHeader[] {
            this.colDate,
            this.colStartTime,
            this.colEndTime,
            this.colProgName});
        }

        private void addFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only channel nodes open this menu, so the Tag is a channel. The tree is then rebuilt
            // so Favorites shows the change.
            Favorites.AddFavorite(tvChannels.SelectedNode.Tag as m3uTreeElements);
            this.LoadChannels();
        }

        private void removeFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Favorites.DeleteFavorite(tvChannels.SelectedNode.Tag as m3uTreeElements);
            this.LoadChannels();
        }

        /// <summary>
        /// A right click first selects the node under the cursor, which raises AfterSelect and
        /// loads its guide. The menu handlers then read SelectedNode. Only channel nodes open the
        /// menu.
        /// </summary>
        private void tvChannels_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            TreeNode tn = this.tvChannels.GetNodeAt(e.X, e.Y);

            if (tn == null)
                return;

            this.tvChannels.SelectedNode = tn;

            if (tn.Tag is m3uTreeElements)
            {
                this.ctxChannel.Show(this.tvChannels, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void timeOffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m3uTreeElements el = tvChannels.SelectedNode.Tag as m3uTreeElements;

            TimeOffset dlg = new TimeOffset();
            // The dialog is loaded with this channel's offsets before it is shown, and they are
            // saved only when it closes with OK.
            dlg.GetOffset(el);
            dlg.Owner = this;
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.SaveOffsets();
            }
        }

        private void remindMeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads both selections. The list row was selected by lvGuideData_MouseDown, and the
            // channel is the tree selection that filled the list.
            TVProgramme prog = this.lvGuideData.SelectedItems[0].Tag as TVProgramme;
            m3uTreeElements el = tvChannels.SelectedNode.Tag as m3uTreeElements;

            Reminders.AddReminder(prog, el.link, el.name);
        }

        private void removeReminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TVProgramme prog = this.lvGuideData.SelectedItems[0].Tag as TVProgramme;
            // Both plain and record reminders are removed by programme title, and the stop of a
            // recording that has not started yet with them.
            Reminders.RemoveReminder(prog.Title);
            // The stop entries must be removed before RemoveRecordReminder runs, because the
            // Contains test needs the matching record entries still in their list.
            Reminders.stopRecordReminderList.RemoveAll(r => r.Title == prog.Title && Reminders.recordReminderList.Contains(r));
            Reminders.RemoveRecordReminder(prog.Title);
        }

        /// <summary>
        /// Selecting the row under a right click raises SelectedIndexChanged before the menu opens,
        /// so the menu acts on the row that was clicked.
        /// </summary>
        private void lvGuideData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            ListViewItem lvi = this.lvGuideData.GetItemAt(e.X, e.Y);

            if (lvi == null)
                return;

            lvi.Selected = true;

            if (lvi.Tag is TVProgramme)
            {
                this.ctxGuide.Show(this.lvGuideData, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void remindAndRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string epgName = string.Empty;
            // Unlike Remind Me and Record, these two items rebuild the link through GetLink
            // instead of using the one stored on the node.
            string link = this.mainForm.GetLink(selectedChannel.name, selectedChannel.groupName, selectedChannel.providerName, selectedChannel.cuid, ref epgName);

            TVProgramme prog = this.lvGuideData.SelectedItems[0].Tag as TVProgramme;
            // AddRecordReminder records from startOffset minutes before the listed start to
            // stopOffset minutes after the listed end; the listed programme is left as it is.
            Reminders.AddRecordReminder(prog, link, false);
        }

        private void recordAndShutdownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string epgName = string.Empty;
            string link = this.mainForm.GetLink(selectedChannel.name, selectedChannel.groupName, selectedChannel.providerName, selectedChannel.cuid, ref epgName);

            TVProgramme prog = this.lvGuideData.SelectedItems[0].Tag as TVProgramme;
            // Same as Record except for the true flag, which marks the recording as one that shuts
            // down when it completes.
            Reminders.AddRecordReminder(prog, link, true);
        }

        private void lvGuideData_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Exports the rows currently in the list, which are those that stopped at or after the
        /// time the channel was selected. Rows can be limited to today, and placeholder titles are
        /// skipped. It runs on the UI thread and overwrites any file with the same name.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            if(this.selectedChannel == null)
            {
                MessageBoxEx.Show("Select a channel, then press this button.", "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
                return;
            }

            string filePath = Path.Combine(this.mainForm.appDataDir + pdfFileName.Replace("$", wInPTV.CleanFileName(this.selectedChannel.name)));

            using (new CursorWait(false, false))
            {
                // The four widths match the four list columns, whose header texts form the first
                // table row.
                var widths = new float[] { 128, 100, 100, 400 };
                PdfFont boldFont = PdfFontFactory.CreateFont("Courier-Bold");
                PdfFont regFont = PdfFontFactory.CreateFont("Courier");

                PdfDocument pdf = new PdfDocument(new PdfWriter(filePath));
                Document document = new Document(pdf);
                // Page borders and a footer are added through the document's page events, and
                // these must be registered before content is added.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new iTextHeaderFooterEventHandler.PageBorderEventHandler());
                pdf.AddEventHandler(PdfDocumentEvent.END_PAGE, new iTextHeaderFooterEventHandler.TextFooterEventHandler(document, "wInPTV EPG"));

                Paragraph header = new Paragraph("Listing for " + this.selectedChannel.name)
                   .SetTextAlignment(TextAlignment.CENTER)
                   .SetFontSize(20)
                   .SetUnderline();

                document.Add(header);

                Table table = new Table(widths);
                foreach (ColumnHeader col in this.lvGuideData.Columns)
                {
                    table.AddCell(new Cell().SetPadding(0f)
                                            .Add(new Paragraph(col.Text).SetFont(boldFont)
                                            .SetTextAlignment(TextAlignment.LEFT)
                                            .SetFontSize(12)));
                }

                foreach (ListViewItem item in this.lvGuideData.Items)
                {
                    // Parses the date text written by AddTVProgramme, using the current culture
                    // both ways.
                    DateTime date = DateTime.Parse(item.SubItems[0].Text);
                    if (!this.settings.pdfTodayOnly || date.IsToday())
                    {
                        // Placeholder titles are skipped, ignoring case. This list names three
                        // "has ended" phrases, where the group export uses the wider " has ended".
                        if (!item.SubItems[3].Text.ToLower().Contains("sign off") &&
                            !item.SubItems[3].Text.ToLower().Contains(" event has ended") &&
                            !item.SubItems[3].Text.ToLower().Contains(" game has ended") &&
                            !item.SubItems[3].Text.ToLower().Contains(" match has ended") &&
                            !item.SubItems[3].Text.ToLower().Contains("next event:") &&
                            !item.SubItems[3].Text.ToLower().Contains("next game:") &&
                            !item.SubItems[3].Text.ToLower().Contains("next race") &&
                            !item.SubItems[3].Text.ToLower().Contains("next match") &&
                            !item.SubItems[3].Text.ToLower().Contains("no event today") &&
                            !item.SubItems[3].Text.ToLower().Contains("no game today") &&
                            !item.SubItems[3].Text.ToLower().Contains("no match today") &&
                            !item.SubItems[3].Text.ToLower().Contains("nothing today") &&
                            !item.SubItems[3].Text.ToLower().Contains("next:") &&
                            !item.SubItems[3].Text.ToLower().Contains("no race today"))
                        {
                            // Sub-items 0 to 3 become the four cells, and the hidden channel
                            // sub-item is left out.
                            for (var x = 0; x < item.SubItems.Count - 1; x++)
                            {
                                table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                        .Add(new Paragraph(item.SubItems[x].Text).SetFont(regFont)
                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                        .SetFontSize(8)));
                            }
                        }
                    }
                }

                document.Add(table);
                // Closing the document finishes and writes the file. Until then the PDF is not
                // complete.
                document.Close();
            }

            MessageBoxEx.Show("PDF File " + filePath + " Created", "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
        }

        private void lvGuideData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MessageBoxEx.Show("To tune a channel please double click on the channel in the Channels area to the left.", "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
        }

        /// <summary>
        /// A new worker is made for each run and given the selected node. The button stays disabled
        /// until the completion handler runs. The message box appears while the export is already
        /// running.
        /// </summary>
        private void btnPdfGroup_Click(object sender, EventArgs e)
        {
            this.btnPdfGroup.Enabled = false;
            this.pdfThread = new System.ComponentModel.BackgroundWorker();
            this.pdfThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.btnPdfGroupWork);

            this.pdfThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.btnPdfGroupWork_RunWorkerCompleted);

            this.pdfThread.RunWorkerAsync(this.tvChannels.SelectedNode);

            MessageBoxEx.Show("PDF File Creation Started.  This could take a few minutes.", "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the button can be re-enabled here. Any
        /// exception thrown in btnPdfGroupWork arrives as e.Error and its message is shown.
        /// </summary>
        private void btnPdfGroupWork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MessageBoxEx.Show(e.Error == null ? "PDF File Created" : "Problem trying to create the PDF File." + Environment.NewLine + "Exception: " + e.Error.Message, "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
            this.btnPdfGroup.Enabled = true;
        }

        /// <summary>
        /// Runs on the worker thread. A selected channel node is replaced by its parent group, and
        /// a node without a Tag is used as it is. Only children carrying a channel are exported. If
        /// a provider root is selected, its children are groups without Tags, so the table has just
        /// its header row.
        /// </summary>
        private void btnPdfGroupWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TreeNode tn = (TreeNode)e.Argument;

            if (tn.Tag != null)
                tn = tn.Parent;

            string filePath = Path.Combine(this.mainForm.appDataDir + pdfFileName.Replace("$", wInPTV.CleanFileName(tn.Text)));

            // Five columns this time: channel, date, start, stop and program name.
            var widths = new float[] { 120, 68, 60, 60, 500 };
            PdfFont boldFont = PdfFontFactory.CreateFont("Courier-Bold");
            PdfFont regFont = PdfFontFactory.CreateFont("Courier");

            PdfDocument pdf = new PdfDocument(new PdfWriter(filePath));
            Document document = new Document(pdf);
            pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new iTextHeaderFooterEventHandler.PageBorderEventHandler());
            pdf.AddEventHandler(PdfDocumentEvent.END_PAGE, new iTextHeaderFooterEventHandler.TextFooterEventHandler(document, "wInPTV EPG"));

            Paragraph header = new Paragraph("Listing for Group " + tn.Text)
               .SetTextAlignment(TextAlignment.CENTER)
               .SetFontSize(20)
               .SetUnderline();

            document.Add(header);

            Table table = new Table(widths);
            table.AddCell(new Cell().SetPadding(0f)
                                    .Add(new Paragraph("Channel").SetFont(boldFont)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetFontSize(12)));

            table.AddCell(new Cell().SetPadding(0f)
                                    .Add(new Paragraph("Date").SetFont(boldFont)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetFontSize(12)));
            table.AddCell(new Cell().SetPadding(0f)
                                    .Add(new Paragraph("Start").SetFont(boldFont)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetFontSize(12)));
            table.AddCell(new Cell().SetPadding(0f)
                                    .Add(new Paragraph("Stop").SetFont(boldFont)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetFontSize(12)));
            table.AddCell(new Cell().SetPadding(0f)
                                    .Add(new Paragraph("Program Name").SetFont(boldFont)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetFontSize(12)));


            foreach (TreeNode node in tn.Nodes)
            {
                m3uTreeElements chan = (m3uTreeElements)node.Tag;
                if (chan == null || chan.epgName == null)
                    continue;

                var tv = GetListingsForProvider(chan.providerName);

                if (tv != null)
                {
                    if (tv.programme != null)
                    {
                        foreach (programmeType program in tv.programme)
                        {
                            TVProgramme prog = new TVProgramme(program);

                            if (!string.IsNullOrEmpty(program.channel))
                            {
                                if (program.channel.Trim().ToLower().Equals(chan.epgName.Trim().ToLower()))
                                {
                                    // Times are converted to local time before the today test and
                                    // the formatting. The single-channel export reads the list
                                    // text instead.
                                    DateTime d = prog.StartTime.ToLocalTime();
                                    if (!this.settings.pdfTodayOnly || d.IsToday())
                                    {
                                        DateTime e2 = prog.StopTime.ToLocalTime();
                                        var title = prog.Title;
                                        var chanName = chan.name;

                                        // Placeholder titles are skipped, ignoring case. " has
                                        // ended" here covers the event, game and match endings.
                                        if (!title.ToLower().Contains("sign off") &&
                                            !title.ToLower().Contains(" has ended") &&
                                            !title.ToLower().Contains("next event:") &&
                                            !title.ToLower().Contains("next game:") &&
                                            !title.ToLower().Contains("next race") &&
                                            !title.ToLower().Contains("next match") &&
                                            !title.ToLower().Contains("no event today") &&
                                            !title.ToLower().Contains("no game today") &&
                                            !title.ToLower().Contains("no match today") &&
                                            !title.ToLower().Contains("nothing today") &&
                                            !title.ToLower().Contains("next:") &&
                                            !title.ToLower().Contains("no race today"))
                                        {
                                            table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                                    .Add(new Paragraph(chanName).SetFont(regFont)
                                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                                        .SetFontSize(8)));

                                            table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                                    .Add(new Paragraph(d.ToShortDateString()).SetFont(regFont)
                                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                                        .SetFontSize(8)));

                                            table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                                    .Add(new Paragraph(d.ToShortTimeString()).SetFont(regFont)
                                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                                        .SetFontSize(8)));

                                            table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                                    .Add(new Paragraph(e2.ToShortTimeString()).SetFont(regFont)
                                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                                        .SetFontSize(8)));

                                            table.AddCell(new Cell().SetPadding(0f).SetTextAlignment(TextAlignment.LEFT)
                                                                    .Add(new Paragraph(title).SetFont(regFont)
                                                                        .SetTextAlignment(TextAlignment.LEFT)
                                                                        .SetFontSize(8)));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            document.Add(table);
            // Closing finishes the file. Any exception before this point ends the worker, and the
            // completion handler reports it.
            document.Close();
        }
    }
}
