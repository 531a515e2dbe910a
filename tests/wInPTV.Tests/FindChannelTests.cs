using System.Linq;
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
                dialog.Controls["txtFind"].Text = "TWO";
                ((Button)dialog.Controls["btnFind"]).PerformClick();

                var rows = ((ListView)dialog.Controls["lvChannels"]).Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems[0].Text + "/" + i.SubItems[1].Text + "/" + i.SubItems[2].Text);
                Assert.Equal(new[] { "Test/Sports/Channel Two" }, rows);
            }
        }
    }
}
