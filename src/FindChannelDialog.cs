/*
 * Searches the five static channel lists in ChannelList for names containing the typed text, then
 * plays a chosen hit through the main form. Find runs search, which trims the text, fills the list
 * view with one row per match and keeps the matching searchResultFind in each row's Tag. A
 * double-click reads that Tag back, asks the main form for the stream link and hands it a rebuilt
 * m3uTreeElements to play. The dialog keeps no results beyond the rows themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace wInPTV
{
    /// <summary>
    /// Finds channels whose name contains the typed text, in all five providers' channel lists,
    /// and plays a found channel on double-click.
    /// </summary>
    public partial class FindChannelDialog : Form
    {
        wInPTV mainForm = null;

        public FindChannelDialog(Form callingForm)
        {
            InitializeComponent();
            // Double-clicking a row calls into mainForm, so the calling form must be a wInPTV for
            // playback to work; any other form leaves this field null.
            mainForm = callingForm as wInPTV;
        }

        /// <summary>
        /// The match ignores case, so "one" finds "Channel One". Results come in slot order 1 to 5,
        /// each slot in its list order.
        /// </summary>
        private List<searchResultFind> FindChannels(string text)
        {
            List<searchResultFind> results = new List<searchResultFind>();
            List<m3uTreeElements>[] channelLists = { ChannelList.channelList1, ChannelList.channelList2, ChannelList.channelList3, ChannelList.channelList4, ChannelList.channelList5 };

            foreach (List<m3uTreeElements> channelList in channelLists)
            {
                foreach (m3uTreeElements element in channelList)
                {
                    // Entries with a null or empty name are skipped, and a channel present in two
                    // slots yields two rows.
                    if (!string.IsNullOrEmpty(element.name) && element.name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        results.Add(new searchResultFind { provider = element.providerName, group = element.groupName, channel = element.name });
                    }
                }
            }
            return results;
        }

        private void search()
        {
            lvChannels.BeginUpdate();
            lvChannels.Items.Clear();
            // A previous column click left a sorter; it is dropped so the new rows stay in list
            // order.
            lvChannels.ListViewItemSorter = null;

            // Input that is empty or only whitespace clears the rows and returns without
            // searching.
            if (string.IsNullOrEmpty(txtFind.Text.Trim()))
            {
                lvChannels.EndUpdate();
                txtFind.Focus();
                return;
            }

            List<searchResultFind> results = FindChannels(txtFind.Text.Trim());
            foreach (searchResultFind item in results)
            {
                ListViewItem itm = new ListViewItem(item.provider);
                itm.SubItems.Add(item.group);
                itm.SubItems.Add(item.channel);
                itm.Tag = item;
                lvChannels.Items.Add(itm);
            }
            lvChannels.EndUpdate();

            if (results.Count == 0)
            {
                // The notice closes itself after 3000 ms, and 0x40000 keeps it above other
                // windows.
                MessageBoxEx.Show("No channels found matching \"" + txtFind.Text.Trim() + "\".", "wInPTV Find Channel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
                txtFind.Focus();
                return;
            }
            lvChannels.Focus();
            // Results are non-empty here, so row 0 always exists.
            lvChannels.Items[0].Selected = true;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            using (new CursorWaitFind(false, false))
                search();
        }

        private void lvChannels_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Any header orders the rows of each provider by group.
            lvChannels.ListViewItemSorter = new ListViewItemComparerFind();
            lvChannels.Sort();
        }

        private void lvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on empty space, with nothing selected, does nothing.
            if (lvChannels.SelectedItems.Count == 0) return;

            searchResultFind found = (searchResultFind)lvChannels.SelectedItems[0].Tag;
            string epgName = string.Empty;
            m3uTreeElements element = new m3uTreeElements();
            element.name = found.channel;
            element.groupName = found.group;
            element.providerName = found.provider;
            element.cuid = string.Empty;
            // GetLink fills epgName through its ref argument; cuid is left empty because a search
            // hit carries none.
            element.link = mainForm.GetLink(found.channel, found.group, found.provider, string.Empty, ref epgName);
            element.epgName = epgName;
            mainForm.PlayChannel(element);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
