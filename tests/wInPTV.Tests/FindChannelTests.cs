/*
 * Tests the find-channel dialog against channels loaded from one or two playlist slots. Each test
 * types into txtFind, presses btnFind and reads the provider, group and channel columns of
 * lvChannels. The second test also sorts the rows by calling the private column-click handler
 * through reflection, and clears slot 2 afterwards.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class FindChannelTests
    {
        [Fact]
        public void FindListsChannelsWhoseNameContainsTheTextIgnoringCase()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", ChannelSelectTests.WriteM3u(folder));
            Assert.True(ChannelList.loadChannelList1());

            using (Form owner = new Form())
            using (FindChannelDialog dialog = new FindChannelDialog(owner))
            {
                dialog.Show();
                // In the WriteM3u playlist only Channel Two matches "TWO", whatever the case.
                dialog.Controls["txtFind"].Text = "TWO";
                ((Button)dialog.Controls["btnFind"]).PerformClick();

                var rows = ((ListView)dialog.Controls["lvChannels"]).Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems[0].Text + "/" + i.SubItems[1].Text + "/" + i.SubItems[2].Text);
                Assert.Equal(new[] { "Test/Sports/Channel Two" }, rows);
            }
        }

        [Fact]
        public void ColumnClickOrdersRowsByProviderThenGroup()
        {
            string folder = NewDataFolder();
            File.WriteAllText(Path.Combine(folder, "other.m3u"), "#EXTM3U\n#EXTINF:-1 tvg-id=\"three.id\" tvg-name=\"Channel Three\" tvg-logo=\"\" group-title=\"Movies\",Channel Three\nhttp://127.0.0.1:1/three.ts\n");
            NewDataFolder("name1", "Test", "connection1", ChannelSelectTests.WriteM3u(folder), "name2", "Other", "connection2", Path.Combine(folder, "other.m3u"));
            try
            {
                Assert.True(ChannelList.loadChannelList1());
                Assert.True(ChannelList.loadChannelList2());
                using (Form owner = new Form())
                using (FindChannelDialog dialog = new FindChannelDialog(owner))
                {
                    dialog.Show();
                    dialog.Controls["txtFind"].Text = "channel";
                    ((Button)dialog.Controls["btnFind"]).PerformClick();
                    // Column 0 is clicked with a null sender. The expected order sorts by provider
                    // first, so Other comes before Test, then by group, so News comes before
                    // Sports within Test.
                    typeof(FindChannelDialog).GetMethod("lvChannels_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, new ColumnClickEventArgs(0) });

                    var rows = ((ListView)dialog.Controls["lvChannels"]).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "/" + i.SubItems[1].Text);
                    Assert.Equal(new[] { "Other/Movies", "Test/News", "Test/Sports" }, rows);
                }
            }
            finally
            {
                // channelList2 is static, so clearing it keeps slot 2's Channel Three out of tests
                // that run later in the same process.
                ChannelList.channelList2.Clear();
            }
        }
    }
}
