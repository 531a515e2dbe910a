/*
 * Runs xUnit tests that start a local StandInServer from the repository's example data, which can
 * be edited through a JObject callback. Each test then writes a settings file that points every
 * provider address at that server and drives the channel list or one of the movies, series,
 * LocalBTV and HDHR dialogs. The dialog is created only after the server and settings exist. Its
 * private controls are read by reflection through Field. Message boxes raised during a test are
 * confirmed by Answer timers, and a download is awaited by polling the data folder while pumping
 * window messages.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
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
            // Passes a change that leaves the data as loaded, so callers can still add settings
            // keys and values.
            return Server(data => { }, moreSettings);
        }

        private static StandInServer.StandInServer Server(Action<JObject> change, params string[] moreSettings)
        {
            // The server starts first because its BaseUrl, which carries the free port, goes into
            // the settings written next.
            StandInServer.StandInServer server = StartServer(change);
            // The keys ending in 1 set up the first provider as active, with xcm3u1 and vod1 on
            // and demo/demo as login. LocalBTV and HDHR get the same base URL, so every dialog
            // reaches this one server. Settings are key/value pairs, so moreSettings must have an
            // even count or NewDataFolder reads past the end.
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
                // The link is streamUrl1 followed by user, password and stream id, e.g. BaseUrl +
                // "/live/" + "demo/demo/101".
                Assert.Equal(server.BaseUrl + "/live/demo/demo/101", news.link);
            }
        }

        [Fact]
        public void MoviesDialogShowsCategoriesMoviesAndDetails()
        {
            // The third movie's release date becomes text that is not a date, for the check at the
            // end.
            using (Server(data => data["provider"]["vod_streams"][2]["info"]["releasedate"] = "Spring 2022"))
            using (VideoOnDemandMoviesDialog dialog = new VideoOnDemandMoviesDialog(new Form()))
            {
                // Movies are offered for providers whose channel list is loaded.
                ChannelList.loadChannelList1();
                dialog.Show();
                TreeView categories = Field<TreeView>(dialog, "vodStreams");
                TreeNode action = categories.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Action");
                // Selecting a category fills lvVodData, and the detail boxes then show the first
                // movie listed.
                categories.SelectedNode = action;
                ListView movies = Field<ListView>(dialog, "lvVodData");
                Assert.Equal(new[] { "Colour Bars: The Movie", "Pixel Run" }, movies.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.StartsWith("Colour Bars: The Movie  Action  MPAA: PG-13  Rating: 7.4", Field<RichTextBox>(dialog, "rtxTitle").Text);
                Assert.Contains("Director: A. Director", Field<RichTextBox>(dialog, "rtxtDescription").Text);

                // Download saves the movie into the data folder.
                string folder = (string)typeof(VideoOnDemandMoviesDialog).GetField("appDataDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // appDataDir is a private static field read by reflection; a new data folder may
                // lack it, so it is created before the download writes there.
                Directory.CreateDirectory(folder);
                using (Answer("wInPTV On-Demand Download"))
                {
                    // The menu handler is called directly while the Answer timer confirms its box
                    // with this caption.
                    typeof(VideoOnDemandMoviesDialog).GetMethod("downloadToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
                }
                // The expected size is that of sample.mp4, the media_file given to the server, so
                // only a complete copy matches.
                long size = new FileInfo(RepoFile("stubs/StandInServer/sample.mp4")).Length;
                // A second timer keeps answering a box with the same caption while the download is
                // awaited.
                using (Answer("wInPTV On-Demand Download"))
                {
                    // Polls up to 100 times at 100 ms, about 10 seconds, until a full-size file
                    // exists. DoEvents lets timers and form events run on this thread meanwhile.
                    for (int i = 0; i < 100 && !Directory.GetFiles(folder, "Colour Bars*.mp4").Any(f => new FileInfo(f).Length == size); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                Assert.Contains(Directory.GetFiles(folder, "Colour Bars*.mp4"), f => new FileInfo(f).Length == size);

                // With the provider's node selected, the movies listed still show their details; a
                // release date that is no date is shown as given.
                categories.SelectedNode = categories.Nodes[0];
                movies.Items[0].Selected = false;
                // Moving the selection from the first movie to the second refreshes the detail
                // boxes for Pixel Run.
                movies.Items[1].Selected = true;
                Assert.StartsWith("Pixel Run", Field<RichTextBox>(dialog, "rtxTitle").Text);
                Assert.Contains("Release Date: Spring 2022", Field<RichTextBox>(dialog, "rtxtDescription").Text);
            }
        }

        [Fact]
        public void SeriesDialogListsEachEpisodeInItsOwnRow()
        {
            using (Server())
            using (VideoOnDemandSeriesDialog dialog = new VideoOnDemandSeriesDialog(new Form()))
            {
                dialog.Show();
                TreeView categories = Field<TreeView>(dialog, "seriesCategories");
                categories.SelectedNode = categories.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Drama");
                // glvSeriesData wraps exactly one ListView, and its rows are read through it.
                ListView series = Field<GroupedListControl.GroupListControl>(dialog, "glvSeriesData").Controls.OfType<ListView>().Single();
                // The first row names the series and each later row is one episode, joined as
                // title, season, plot and rating. Ratings are appended as doubles, so their
                // decimal separator follows the current culture.
                Assert.Equal(new[] { "Stand-in Street", "Stand-in Street - S01E01 - The First Frame|1|A new stream moves in.|" + 7.5, "Stand-in Street - S01E02 - The Second Frame|1|The neighbours argue over a buffering stream.|" + 7.9,
                    "Stand-in Street - S02E01 - Keyframes|2|A keyframe goes missing.|" + 8.1, "Stand-in Street - S02E02 - End of Stream|2|Everything ends with an EOF.|" + 8.4 },
                    series.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))));
            }
        }

        /// <summary>
        /// Stand-in 4 (KTST) has no airings here.
        /// </summary>
        [Fact]
        public void LocalBTVShowsLineupAiringsAndProgrammeDetail()
        {
            // Empties the second station's schedule and adds the LocalBTV id and activation code
            // to the settings.
            using (Server(data => data["localbtv"]["lineups"][0]["stations"][1]["schedule"] = new JArray(), "localBtvId", "standin-device-1", "localBtvActivationCode", "STAND1"))
            using (LocalBTVDialog dialog = new LocalBTVDialog(new Form()))
            {
                dialog.Show();
                TreeView stations = Field<TreeView>(dialog, "tvChannels");
                Assert.Equal("LocalBTV - Stand-in City", stations.Nodes[0].Text);
                stations.SelectedNode = stations.Nodes[0].Nodes[0];
                Assert.True(Field<ListView>(dialog, "lvGuideData").Items.Count > 0);
                Assert.False(string.IsNullOrEmpty(Field<RichTextBox>(dialog, "rtxTitle").Text));
                Assert.Contains("Start: ", Field<RichTextBox>(dialog, "rtxtDescription").Text);

                // The second station has no airings; double-clicking it raises a box captioned
                // wInPTV Locast, which the timer confirms.
                stations.SelectedNode = stations.Nodes[0].Nodes[1];
                using (Answer("wInPTV Locast"))
                {
                    typeof(LocalBTVDialog).GetMethod("tvChannels_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
                }
            }

            // The airings are asked for from now on.
            string host = "http://127.0.0.1:" + FreePort() + "/";
            // Fresh settings point LocalBTV at a listener on a free port, so the request
            // GetAiringInfo makes can be captured.
            NewDataFolder("localBtvUrl", host);
            using (HttpListener airings = new HttpListener())
            {
                airings.Prefixes.Add(host);
                airings.Start();
                Task<HttpListenerContext> request = airings.GetContextAsync();
                // Runs on another task so this thread stays free to take the request; the parsed
                // result is discarded.
                Task.Run(() => LocalBTV.GetAiringInfo(42, "token", out AiringRoot unused));
                Assert.True(request.Wait(10000));
                // The start parameter is read as UTC and must fall within the last minute, showing
                // airings are asked for from the current time.
                DateTime start = DateTime.Parse(request.Result.Request.QueryString["start"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                // Closing the response lets the pending call on the other task finish.
                request.Result.Response.Close();
                Assert.InRange(start, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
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
                // The favourite's node text joins number, name and an (HD) mark.
                Assert.Equal("2.1 WSTD-HD (HD)", channels.Nodes[0].Nodes[0].Text);
                channels.SelectedNode = channels.Nodes[0].Nodes[0];
                Assert.True(Field<ListView>(dialog, "lvGuideData").Items.Count > 0);
            }
        }
    }
}
