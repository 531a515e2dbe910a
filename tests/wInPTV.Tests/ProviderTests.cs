using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    /// <summary>
    /// The jobs that talk to the provider, LocalBTV and an HDHomeRun tuner, against the stand-in
    /// server.
    /// </summary>
    public class ProviderTests
    {
        private static StandInServer.StandInServer Server(params string[] moreSettings)
        {
            StandInServer.StandInServer server = StartServer();
            NewDataFolder(new[] { "name1", "StandIn", "connection1", server.BaseUrl + "/get.php", "active1", "True", "xcm3u1", "True", "vod1", "True",
                "vodUrl1", server.BaseUrl, "streamUrl1", server.BaseUrl + "/live/", "user1", "demo", "pass1", "demo",
                "localBtvUrl", server.BaseUrl, "hdhrUrl", server.BaseUrl }.Concat(moreSettings).ToArray());
            return server;
        }

        [Fact]
        public void XtreamCodesSlotLoadsChannelsWithStreamLinks()
        {
            using (StandInServer.StandInServer server = Server())
            {
                Assert.True(ChannelList.loadChannelList1());
                m3uTreeElements news = ChannelList.channelList1.First(c => c.name == "Stand-in News");
                Assert.Equal("News", news.groupName);
                Assert.Equal("news.standin", news.epgName);
                Assert.Equal(server.BaseUrl + "/live/demo/demo/101", news.link);
            }
        }

        [Fact]
        public void MoviesDialogShowsCategoriesMoviesAndDetails()
        {
            using (Server())
            using (VideoOnDemandMoviesDialog dialog = new VideoOnDemandMoviesDialog(new Form()))
            {
                // Movies are offered for providers whose channel list is loaded.
                ChannelList.loadChannelList1();
                dialog.Show();
                TreeView categories = Field<TreeView>(dialog, "vodStreams");
                TreeNode action = categories.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Action");
                categories.SelectedNode = action;
                ListView movies = Field<ListView>(dialog, "lvVodData");
                Assert.Equal(new[] { "Colour Bars: The Movie", "Pixel Run" }, movies.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.StartsWith("Colour Bars: The Movie  Action  MPAA: PG-13  Rating: 7.4", Field<RichTextBox>(dialog, "rtxTitle").Text);
                Assert.Contains("Director: A. Director", Field<RichTextBox>(dialog, "rtxtDescription").Text);

                // Download saves the movie into the data folder.
                string folder = (string)typeof(VideoOnDemandMoviesDialog).GetField("appDataDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Directory.CreateDirectory(folder);
                using (Answer("wInPTV On-Demand Download"))
                {
                    typeof(VideoOnDemandMoviesDialog).GetMethod("downloadToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
                }
                long size = new FileInfo(RepoFile("stubs/StandInServer/sample.mp4")).Length;
                using (Answer("wInPTV On-Demand Download"))
                {
                    for (int i = 0; i < 100 && !Directory.GetFiles(folder, "Colour Bars*.mp4").Any(f => new FileInfo(f).Length == size); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                Assert.Contains(Directory.GetFiles(folder, "Colour Bars*.mp4"), f => new FileInfo(f).Length == size);
            }
        }

        [Fact]
        public void LocalBTVShowsLineupAiringsAndProgrammeDetail()
        {
            using (Server("localBtvId", "standin-device-1", "localBtvActivationCode", "STAND1"))
            using (LocalBTVDialog dialog = new LocalBTVDialog(new Form()))
            {
                dialog.Show();
                TreeView stations = Field<TreeView>(dialog, "tvChannels");
                Assert.Equal("LocalBTV - Stand-in City", stations.Nodes[0].Text);
                stations.SelectedNode = stations.Nodes[0].Nodes[0];
                Assert.True(Field<ListView>(dialog, "lvGuideData").Items.Count > 0);
                Assert.False(string.IsNullOrEmpty(Field<RichTextBox>(dialog, "rtxTitle").Text));
                Assert.Contains("Start: ", Field<RichTextBox>(dialog, "rtxtDescription").Text);
            }
        }

        [Fact]
        public void HdhrShowsFavouriteChannelsAndTheirGuide()
        {
            using (Server())
            using (HdhrDialog dialog = new HdhrDialog(new Form()))
            {
                dialog.Show();
                TreeView channels = Field<TreeView>(dialog, "tvChannels");
                Assert.Equal("Favorites", channels.Nodes[0].Text);
                Assert.Equal("2.1 WSTD-HD (HD)", channels.Nodes[0].Nodes[0].Text);
                channels.SelectedNode = channels.Nodes[0].Nodes[0];
                Assert.True(Field<ListView>(dialog, "lvGuideData").Items.Count > 0);
            }
        }
    }
}
