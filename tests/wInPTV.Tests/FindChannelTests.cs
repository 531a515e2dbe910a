using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace wInPTV.Tests
{
    [Collection("XDG_DATA_HOME")]
    public class FindChannelTests
    {
        [Fact]
        public void FindListsChannelsWhoseNameContainsTheTextIgnoringCase()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            string m3u = Path.Combine(dir, "list.m3u");
            File.WriteAllText(m3u, "#EXTM3U\n"
                + "#EXTINF:-1 tvg-id=\"1\" tvg-name=\"Channel One\" tvg-logo=\"\" group-title=\"News\",Channel One\nfile:///1\n"
                + "#EXTINF:-1 tvg-id=\"2\" tvg-name=\"Sports One\" tvg-logo=\"\" group-title=\"Sports\",Sports One\nfile:///2\n"
                + "#EXTINF:-1 tvg-id=\"3\" tvg-name=\"World News\" tvg-logo=\"\" group-title=\"News\",World News\nfile:///3\n");
            Settings settings = new Settings();
            settings.name1 = "Test";
            settings.connection1 = m3u;
            settings.SaveSettings();
            Assert.True(ChannelList.loadChannelList1());

            using (Form owner = new Form())
            using (FindChannelDialog dialog = new FindChannelDialog(owner))
            {
                dialog.Show();
                dialog.Controls["txtFind"].Text = "ONE";
                ((Button)dialog.Controls["btnFind"]).PerformClick();

                var rows = ((ListView)dialog.Controls["lvChannels"]).Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems[0].Text + "/" + i.SubItems[1].Text + "/" + i.SubItems[2].Text);
                Assert.Equal(new[] { "Test/News/Channel One", "Test/Sports/Sports One" }, rows);
            }
        }
    }
}
