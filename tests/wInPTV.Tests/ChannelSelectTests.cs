using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class ChannelSelectTests
    {
        public static string WriteM3u(string folder)
        {
            string m3u = Path.Combine(folder, "list.m3u");
            File.WriteAllText(m3u, "#EXTM3U\n" +
                "#EXTINF:-1 tvg-id=\"one.id\" tvg-name=\"Channel One\" tvg-logo=\"\" group-title=\"News\",Channel One\nhttp://127.0.0.1:1/one.ts\n" +
                "#EXTINF:-1 tvg-id=\"two.id\" tvg-name=\"Channel Two\" tvg-logo=\"\" group-title=\"Sports\",Channel Two\nhttp://127.0.0.1:1/two.ts\n");
            return m3u;
        }

        [Fact]
        public void TreeShowsGroupsAndAFavouriteSurvivesARestart()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", WriteM3u(folder), "active1", "True");
            using (wInPTV main = new wInPTV())
            {
                Assert.True(main.LoadChannelList1());
                ChannelSelectDialog dialog = new ChannelSelectDialog(main);
                dialog.Show();
                TreeView tree = Field<TreeView>(dialog, "tvChannels");
                TreeNode provider = tree.Nodes[1];
                Assert.Equal("Test", provider.Text);
                Assert.Equal(new[] { "News", "Sports" }, provider.Nodes.Cast<TreeNode>().Select(n => n.Text));

                tree.SelectedNode = provider.Nodes[1].Nodes[0];
                typeof(ChannelSelectDialog).GetMethod("addFavoriteToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
                Assert.Equal("Channel Two", tree.Nodes[0].Nodes[0].Text);
                Field<Button>(dialog, "btnCloseDialog").PerformClick();

                Favorites.LoadFavorites();
                Assert.Equal("http://127.0.0.1:1/two.ts", Favorites.favoritesList.Single().link);
            }
        }
    }
}
