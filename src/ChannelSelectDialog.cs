using GroupedListControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace wInPTV
{
    public partial class ChannelSelectDialog : Form
    {
        wInPTV mainForm = null;
        Settings settings = null;

        public ChannelSelectDialog(System.Windows.Forms.Form callingForm)
        {
            InitializeComponent();
            // mainForm is null unless the caller is a wInPTV, and double-click playback needs it.
            mainForm = callingForm as wInPTV;
            settings = new Settings();
            this.CenterToParent();
        }

        private void LoadProviders(List<m3uTreeElements> chanList, string provName)
        {
            // A provider with no channels gets no top-level node at all.
            if (chanList.Count == 0) return;
            
            // Get Group Names
            List<string> groupNames = new List<string>();

            foreach(m3uTreeElements element in chanList)
            {
                // This keeps each group name once, in first-seen order, unless sorting is enabled.
                if(!groupNames.Any(s => s.Equals(element.groupName)))
                {
                    groupNames.Add(element.groupName);
                }
            }
            if(settings.sort) groupNames.Sort();

            TreeNode groupNode = new TreeNode(provName);
            tvChannels.Nodes.Add(groupNode);

            foreach(string group in groupNames)
            {
                TreeNode childNode = new TreeNode(group);
                groupNode.Nodes.Add(childNode);
            }

            foreach(m3uTreeElements item in chanList)
            {
                // Group names are unique, so each channel lands under exactly one group and keeps
                // its list order there.
                foreach(TreeNode node in groupNode.Nodes)
                {
                    if (item.groupName == node.Text)
                    {
                        TreeNode channelNode = new TreeNode(item.name);
                        channelNode.Tag = item;
                        node.Nodes.Add(channelNode);
                        break;
                    }
                }
            }


        }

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

        private void LoadChannels()
        {
            tvChannels.Nodes.Clear();

            tvChannels.BeginUpdate();

            TreeNode favoritesNode = new TreeNode("Favorites");
            tvChannels.Nodes.Add(favoritesNode);

            foreach (m3uTreeElements element in Favorites.favoritesList)
            {
                if (string.IsNullOrEmpty(element.name)) continue;

                TreeNode node = new TreeNode(element.name);
                node.Tag = element;
                favoritesNode.Nodes.Add(node);
            }


            LoadProvider1();
            LoadProvider2();
            LoadProvider3();
            LoadProvider4();
            LoadProvider5();

            // Favorites is always added first, so index 0 exists and only that node is expanded.
            tvChannels.Nodes[0].Expand();
            tvChannels.EndUpdate();
        }
        private void ChannelSelectDialog_Load(object sender, EventArgs e)
        {
            LoadChannels();
        }

        private void btnCloseDialog_Click(object sender, EventArgs e)
        {
            // Favorites and catch-up favorites are saved to storage here, on Close.
            Favorites.SaveFavorites();
            CatchupFavorites.SaveFavorites();
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void tvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double click occured on a treenode. Find out which node was double clicked.
            var node = tvChannels.SelectedNode;

            // Provider and group nodes have no Tag. Only channel nodes carry an m3uTreeElements,
            // so only they can be played.
            if (node.Tag == null) return;

            m3uTreeElements channel = (m3uTreeElements)node.Tag;
            string epgName = string.Empty;
            // The resolved link is written back onto the element stored in the node's Tag.
            string link = mainForm.GetLink(channel.name, channel.groupName, channel.providerName, channel.cuid, ref epgName);
            channel.link = link;
            mainForm.PlayChannel(channel);
            HistoryList.AddHistoryEntry(channel);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadChannels();
        }

        private void tvChannels_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Find which node is right clicked
                TreeNode node = tvChannels.GetNodeAt(e.X, e.Y);

                // Select the node that is under the mouse
                tvChannels.SelectedNode = node;

                if (node == null) return;

                // The menu appears only over channel nodes, not over provider or group nodes.
                if (node.Tag is m3uTreeElements)
                {
                    ctxChannel.Show(tvChannels, new Point(e.X, e.Y));
                }
            }
        }

        private void addFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Favorites.AddFavorite(tvChannels.SelectedNode.Tag as m3uTreeElements);
            // The whole tree is rebuilt so the Favorites node reflects the change.
            LoadChannels();
        }

        private void removeFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Favorites.DeleteFavorite(tvChannels.SelectedNode.Tag as m3uTreeElements);
            LoadChannels();
        }

        private void recordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m3uTreeElements channel = (m3uTreeElements)tvChannels.SelectedNode.Tag;
            // The link is looked up again as on a double-click: favourites are loaded at start,
            // before any playlist, so their own link may be empty.
            string epgName = string.Empty;
            channel.link = mainForm.GetLink(channel.name, channel.groupName, channel.providerName, channel.cuid, ref epgName);
            ManualRecord recordDlg = new ManualRecord();
            DialogResult result = recordDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                uint timeToRecord = recordDlg.getRecordTime();
                bool doShutdown = recordDlg.getShutdown();
                uint startDelay = recordDlg.getStartDelay();

                // With a start delay nothing is recorded now. Two reminders are queued instead:
                // one to start at now plus the delay, and one to stop at now plus delay plus
                // record time. For example, a delay of 10 and a record time of 30 start at +10
                // minutes and stop at +40. As without a delay, a record time of zero queues no
                // stop.
                if (startDelay > 0)
                {
                    // Must be done first because this record might be very short while the start delay is longer than the record time
                    ReminderData startData = new ReminderData();
                    startData.Channel = channel.name;
                    startData.Title = channel.name;
                    startData.Link = channel.link;
                    // Only the stop reminder carries the shutdown flag, so the machine cannot shut
                    // down before the recording has run.
                    startData.ShutdownWhenComplete = false;
                    startData.StartTime = DateTime.Now.AddMinutes(startDelay);
                    Reminders.recordReminderList.Add(startData);

                    ReminderData stopData = new ReminderData();
                    stopData.Channel = channel.name;
                    stopData.Title = channel.name;
                    stopData.Link = channel.link;
                    stopData.ShutdownWhenComplete = doShutdown;
                    stopData.StopTime = DateTime.Now.AddMinutes(timeToRecord + startDelay);
                    if (timeToRecord > 0)
                        Reminders.stopRecordReminderList.Add(stopData);
                    return;
                }
                // Without a delay, recording starts immediately. A stop reminder is queued only
                // when a record time above zero was chosen.
                if (Record.RecordChannel(channel.link, channel.name, true) == true)
                {
                    // Record successfully started. Let's add a timer to stop the record.
                    if (timeToRecord > 0)                    
                    {
                        ReminderData stopData = new ReminderData();
                        stopData.Channel = channel.name;
                        stopData.Title = channel.name;
                        stopData.Link = channel.link;
                        stopData.ShutdownWhenComplete = doShutdown;
                        stopData.StopTime = DateTime.Now.AddMinutes(timeToRecord);
                        Reminders.stopRecordReminderList.Add(stopData);
                    }
                }
            }
        }
    }
}
