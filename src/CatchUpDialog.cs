using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Lists the channels of the catch-up providers that keep an archive, and the archived
    /// programmes of the selected channel, and plays one through the provider's timeshift path.
    /// The main form keeps one instance, so closing only hides it.
    /// </summary>
    public partial class CatchUpDialog : Form
    {
        /// <summary>
        /// Not a named MessageBoxOptions member, so the flag is cast from its raw value; it asks
        /// for the message boxes to stay above other windows.
        /// </summary>
        private const MessageBoxOptions MessageBoxTopMost = (MessageBoxOptions)0x40000;

        private wInPTV mainForm = null;
        private Settings settings;

        // The channel whose programmes are listed, and the slot of its provider.
        private Channel_Entry selectedChannel = null;
        private int selectedProvider = -1;

        // The programme last played, kept for setTimeOfStream.
        private int playingProvider = -1;
        private int playingStreamId;
        private DateTime playingStart;
        private int playingDuration;

        public CatchUpDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
            settings = new Settings();
            CenterToParent();
        }

        /// <summary>
        /// Plays the last played programme again from the given minute after its start. The
        /// duration handed to the main form stays the whole programme's, so the timeshift range
        /// keeps covering all of it.
        /// </summary>
        public void setTimeOfStream(int minutes)
        {
            if (playingProvider < 0 || minutes < 0 || minutes >= playingDuration)
            {
                return;
            }

            string url, userName, password, providerName;
            GetProvider(playingProvider, out url, out userName, out password, out providerName);
            string uri = GetTimeshiftUri(url, userName, password, playingStreamId, playingStart.AddMinutes(minutes), playingDuration - minutes);
            mainForm.PlayCatchupUri(uri, playingDuration);
        }

        private void LoadCatchup()
        {
            tvCatchup.Nodes.Clear();
            lvCatchupData.Items.Clear();
            rtxTitle.Text = String.Empty;
            rtxtDescription.Text = String.Empty;
            selectedChannel = null;
            selectedProvider = -1;

            tvCatchup.BeginUpdate();

            tvCatchup.Nodes.Add(new TreeNode("Favorites"));

            if (settings.catchUp1) { LoadProvider(1); }
            if (settings.catchUp2) { LoadProvider(2); }
            if (settings.catchUp3) { LoadProvider(3); }
            if (settings.catchUp4) { LoadProvider(4); }
            if (settings.catchUp5) { LoadProvider(5); }

            // Favourites are listed after the providers, because a favourite is played through
            // its provider's channel node.
            LoadFavorites();
            tvCatchup.EndUpdate();
        }

        private void LoadFavorites()
        {
            TreeNode favoritesNode = tvCatchup.Nodes[0];
            favoritesNode.Nodes.Clear();

            foreach (TreeNodeEntry favorite in CatchupFavorites.favoritesList)
            {
                TreeNode node = new TreeNode(favorite.M3uTE.name + " (" + favorite.M3uTE.providerName + ")");
                node.ToolTipText = "Archive: " + favorite.CatchupDays + " days";
                node.Tag = favorite;
                favoritesNode.Nodes.Add(node);
            }

            favoritesNode.Expand();
        }

        private void LoadProvider(int providerNum)
        {
            string url, userName, password, providerName;
            GetProvider(providerNum, out url, out userName, out password, out providerName);

            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
            {
                Channel_Entry[] channels = GetCatchupChannels(url, userName, password, providerName);

                // The node's text is the provider name, mapped back to its slot through
                // findProviderNumber.
                TreeNode tn = new TreeNode(providerName);
                tvCatchup.Nodes.Add(tn);

                // Only channels that keep an archive are listed.
                foreach (Channel_Entry ce in (channels ?? new Channel_Entry[0]).Where(c => c.CatchUp == 1))
                {
                    TreeNode child = new TreeNode(ce.Name);
                    child.ToolTipText = "Archive: " + ce.CatchUpDurationDays + " days";
                    child.Tag = ce;
                    tn.Nodes.Add(child);
                }
            }
        }

        private Channel_Entry[] GetCatchupChannels(string url, string userName, string password, string providerName)
        {
            Channel_Entry[] channels = null;

            var jsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            string liveStreamsUrl = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_live_streams";

            try
            {
                var webResult = WebRequest.Create(liveStreamsUrl).GetResponse().GetResponseStream();
                using (var sr = new StreamReader(webResult))
                {
                    channels = JsonConvert.DeserializeObject<Channel_Entry[]>(sr.ReadToEnd(), jsonSettings);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to get the catch-up channels for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 3000);
                return null;
            }

            return channels;
        }

        /// <summary>
        /// The archived programmes of one channel; null when the request fails.
        /// </summary>
        private List<EPG_Entry> GetCatchupProgrammes(string url, string userName, string password, string providerName, int streamId)
        {
            EpgEntriesJson epgEntries = null;

            var jsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            string epgUrl = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_simple_data_table&stream_id=" + streamId.ToString();

            try
            {
                var webResult = WebRequest.Create(epgUrl).GetResponse().GetResponseStream();
                using (var sr = new StreamReader(webResult))
                {
                    epgEntries = JsonConvert.DeserializeObject<EpgEntriesJson>(sr.ReadToEnd(), jsonSettings);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to get the catch-up programmes for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 3000);
                return null;
            }

            if (epgEntries == null || epgEntries.EpgEntries == null)
            {
                return new List<EPG_Entry>();
            }

            // Programmes still to come, or whose recording the provider no longer keeps, have no
            // archive to play.
            return epgEntries.EpgEntries.Where(x => x.HasArchive == 1).ToList();
        }

        private void PopulateCatchupData(List<EPG_Entry> entries)
        {
            lvCatchupData.BeginUpdate();
            lvCatchupData.Items.Clear();

            foreach (EPG_Entry entry in entries)
            {
                // The provider gives start and end in its own local time, which is also the time
                // its timeshift path expects.
                DateTime start = DateTime.Parse(entry.StartUTC, CultureInfo.InvariantCulture);
                DateTime end = DateTime.Parse(entry.EndUTC, CultureInfo.InvariantCulture);

                ListViewItem lvi = new ListViewItem();
                lvi.Text = DecodeBase64(entry.Title);
                lvi.SubItems.Add(start.ToString("ddd, MMM d, yyyy"));
                lvi.SubItems.Add(start.ToShortTimeString());
                lvi.SubItems.Add(end.ToShortTimeString());
                lvi.Tag = entry;
                lvCatchupData.Items.Add(lvi);
            }

            lvCatchupData.EndUpdate();
        }

        /// <summary>
        /// Titles and descriptions come base64 encoded; text that is not is shown as it is.
        /// </summary>
        private static string DecodeBase64(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return String.Empty;
            }

            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>
        /// The provider's timeshift path, e.g. url + "/timeshift/user/pass/60/2024-03-05:20-00/42.ts"
        /// for 60 minutes from 20:00 of stream 42.
        /// </summary>
        private static string GetTimeshiftUri(string url, string userName, string password, int streamId, DateTime start, int minutes)
        {
            return url + "/timeshift/" + userName + "/" + password + "/" + minutes.ToString() + "/"
                + start.ToString("yyyy-MM-dd:HH-mm", CultureInfo.InvariantCulture) + "/" + streamId.ToString() + ".ts";
        }

        /// <summary>
        /// A favourite as stored: name, category and provider find it again among the provider's
        /// channels, and the link is its live stream.
        /// </summary>
        private TreeNodeEntry GetFavoriteEntry(Channel_Entry ce, int providerNum)
        {
            string url, userName, password, providerName;
            GetProvider(providerNum, out url, out userName, out password, out providerName);

            int days;
            int.TryParse(ce.CatchUpDurationDays, out days);

            TreeNodeEntry favorite = new TreeNodeEntry();
            favorite.M3uTE = new m3uTreeElements();
            favorite.M3uTE.name = ce.Name;
            // The favourites file drops entries without a group.
            favorite.M3uTE.groupName = String.IsNullOrEmpty(ce.CategoryId) ? "Catch Up" : ce.CategoryId;
            favorite.M3uTE.providerName = providerName;
            favorite.M3uTE.epgName = ce.EPGChannelId;
            favorite.M3uTE.cuid = String.Empty;
            favorite.M3uTE.iconLink = ce.StreamIcon;
            favorite.M3uTE.link = url + "/" + userName + "/" + password + "/" + ce.StreamID.ToString();
            favorite.CatchupDays = days;
            return favorite;
        }

        /// <summary>
        /// Finds the channel node a favourite stands for under its provider's node; null when
        /// that provider is not listed or no longer has the channel.
        /// </summary>
        private TreeNode FindFavoriteChannel(TreeNodeEntry favorite)
        {
            foreach (TreeNode providerNode in tvCatchup.Nodes.Cast<TreeNode>().Skip(1))
            {
                if (!providerNode.Text.Equals(favorite.M3uTE.providerName))
                {
                    continue;
                }

                foreach (TreeNode channelNode in providerNode.Nodes)
                {
                    TreeNodeEntry entry = GetFavoriteEntry((Channel_Entry)channelNode.Tag, findProviderNumber(providerNode.Text));
                    if (entry.M3uTE.name.Equals(favorite.M3uTE.name) && entry.M3uTE.groupName.Equals(favorite.M3uTE.groupName))
                    {
                        return channelNode;
                    }
                }
            }

            return null;
        }

        private void GetProvider(int providerNum, out string url, out string userName, out string password, out string providerName)
        {
            url = String.Empty;
            userName = String.Empty;
            password = String.Empty;
            providerName = String.Empty;

            switch (providerNum)
            {
                case 1:
                    url = settings.vodUrl1;
                    userName = settings.user1;
                    password = settings.pass1;
                    providerName = settings.name1;
                    break;

                case 2:
                    url = settings.vodUrl2;
                    userName = settings.user2;
                    password = settings.pass2;
                    providerName = settings.name2;
                    break;

                case 3:
                    url = settings.vodUrl3;
                    userName = settings.user3;
                    password = settings.pass3;
                    providerName = settings.name3;
                    break;

                case 4:
                    url = settings.vodUrl4;
                    userName = settings.user4;
                    password = settings.pass4;
                    providerName = settings.name4;
                    break;

                case 5:
                    url = settings.vodUrl5;
                    userName = settings.user5;
                    password = settings.pass5;
                    providerName = settings.name5;
                    break;
            }
        }

        /// <summary>
        /// Compares with case-sensitive ordinal equality. The first matching slot wins, and -1
        /// means no match.
        /// </summary>
        private int findProviderNumber(String pName)
        {
            if (pName.Equals(settings.name1)) { return 1; }
            if (pName.Equals(settings.name2)) { return 2; }
            if (pName.Equals(settings.name3)) { return 3; }
            if (pName.Equals(settings.name4)) { return 4; }
            if (pName.Equals(settings.name5)) { return 5; }
            return -1;
        }

        private void CatchUpDialog_VisibleChanged(object sender, EventArgs e)
        {
            // The dialog is shown again after being hidden, so settings and providers are read
            // anew each time it appears, as the main form does for the catch-up flags.
            if (Visible)
            {
                settings = new Settings();
                LoadCatchup();
            }
        }

        private void CatchUpDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form shows this same instance again, so a user close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void tvCatchup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode channelNode = tvCatchup.SelectedNode;

            if (channelNode.Tag is TreeNodeEntry)
            {
                channelNode = FindFavoriteChannel((TreeNodeEntry)channelNode.Tag);
            }

            // Provider nodes, the Favorites node and favourites whose provider is not listed
            // leave the programme list as it was.
            if (channelNode == null || !(channelNode.Tag is Channel_Entry))
            {
                return;
            }

            int providerNum = findProviderNumber(channelNode.Parent.Text);
            string url, userName, password, providerName;
            GetProvider(providerNum, out url, out userName, out password, out providerName);

            Channel_Entry ce = (Channel_Entry)channelNode.Tag;
            List<EPG_Entry> entries = GetCatchupProgrammes(url, userName, password, providerName, ce.StreamID);
            // When the request fails, the previous channel's programmes stay in the list.
            if (entries != null)
            {
                selectedChannel = ce;
                selectedProvider = providerNum;
                rtxTitle.Text = String.Empty;
                rtxtDescription.Text = String.Empty;
                PopulateCatchupData(entries);
            }
        }

        private void lvCatchupData_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxTitle.Text = String.Empty;
            rtxtDescription.Text = String.Empty;

            if (lvCatchupData.SelectedItems.Count > 0)
            {
                EPG_Entry entry = lvCatchupData.SelectedItems[0].Tag as EPG_Entry;
                if (entry == null)
                {
                    return;
                }

                ListViewItem lvi = lvCatchupData.SelectedItems[0];
                rtxTitle.Text = lvi.Text + "  " + lvi.SubItems[1].Text + "  " + lvi.SubItems[2].Text + " - " + lvi.SubItems[3].Text;
                rtxtDescription.Text = DecodeBase64(entry.Description);
            }
        }

        private void lvCatchupData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvCatchupData.SelectedItems.Count == 0 || selectedChannel == null)
            {
                return;
            }

            EPG_Entry entry = lvCatchupData.SelectedItems[0].Tag as EPG_Entry;
            if (entry == null)
            {
                return;
            }

            string url, userName, password, providerName;
            GetProvider(selectedProvider, out url, out userName, out password, out providerName);

            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
            {
                DateTime start = DateTime.Parse(entry.StartUTC, CultureInfo.InvariantCulture);
                DateTime end = DateTime.Parse(entry.EndUTC, CultureInfo.InvariantCulture);

                playingProvider = selectedProvider;
                playingStreamId = selectedChannel.StreamID;
                playingStart = start;
                playingDuration = (int)Math.Round((end - start).TotalMinutes);

                string uri = GetTimeshiftUri(url, userName, password, playingStreamId, playingStart, playingDuration);
                mainForm.PlayCatchupUri(uri, playingDuration);
            }
        }

        private void tvCatchup_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click on a channel or a favourite opens the favourites menu. The node
            // is selected first, because the menu handlers read SelectedNode.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            TreeNode tn = tvCatchup.GetNodeAt(e.X, e.Y);

            if (tn == null)
            {
                return;
            }

            tvCatchup.SelectedNode = tn;

            if (tn.Tag is Channel_Entry || tn.Tag is TreeNodeEntry)
            {
                ctxChannel.Show(tvCatchup, new Point(e.X, e.Y));
            }
        }

        private void addFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvCatchup.SelectedNode;
            Channel_Entry ce = tn.Tag as Channel_Entry;
            if (ce == null)
            {
                return;
            }

            CatchupFavorites.AddFavorite(GetFavoriteEntry(ce, findProviderNumber(tn.Parent.Text)));
            CatchupFavorites.SaveFavorites();
            LoadFavorites();
        }

        private void removeFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvCatchup.SelectedNode;
            TreeNodeEntry favorite = tn.Tag as TreeNodeEntry;
            if (tn.Tag is Channel_Entry)
            {
                favorite = GetFavoriteEntry((Channel_Entry)tn.Tag, findProviderNumber(tn.Parent.Text));
            }
            if (favorite == null)
            {
                return;
            }

            CatchupFavorites.DeleteFavorite(favorite);
            CatchupFavorites.SaveFavorites();
            LoadFavorites();
        }
    }
}
