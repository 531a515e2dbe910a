/*
 * Tests the channel select dialog with small playlist files written during the test. The tests
 * cover the tree of providers, groups and channels, favourites that must survive a save and
 * reload, and recording from the tree. Private controls come from Field, and private menu handlers
 * are invoked by reflection with null arguments. Recording goes through PressRecord, where a timer
 * fills in and confirms the Record dialog that the menu handler opens and waits on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class ChannelSelectTests
    {
        /// <summary>
        /// Writes two channels, One in group News and Two in group Sports, whose links point at
        /// port 1 on the local host and are never played here; returns the file's path.
        /// </summary>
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
            // This first call only supplies a folder for the playlist; the second call sets the
            // provider Test to read that playlist and marks it active.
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

                // Node 1 is the provider; its second group, Sports, holds Channel Two, and node 0
                // lists the favourites.
                tree.SelectedNode = provider.Nodes[1].Nodes[0];
                typeof(ChannelSelectDialog).GetMethod("addFavoriteToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
                Assert.Equal("Channel Two", tree.Nodes[0].Nodes[0].Text);
                Field<Button>(dialog, "btnCloseDialog").PerformClick();

                Favorites.LoadFavorites();
                Assert.Equal("http://127.0.0.1:1/two.ts", Favorites.favoritesList.Single().link);
            }
        }

        /// <summary>
        /// Record on the selected channel, with this start delay and record time in the Record
        /// dialog.
        /// </summary>
        private static void PressRecord(ChannelSelectDialog dialog, int startDelay, int recordTime)
        {
            // Polled every 200 ms because the Record menu handler opens the ManualRecord dialog
            // and returns only once that dialog closes.
            System.Windows.Forms.Timer record = new System.Windows.Forms.Timer { Interval = 200 };
            record.Tick += delegate
            {
                ManualRecord recordDlg = Application.OpenForms.OfType<ManualRecord>().FirstOrDefault();
                if (recordDlg != null)
                {
                    // Stopped before the dialog is filled in, so a later tick cannot press OK a
                    // second time.
                    record.Stop();
                    Field<NumericUpDown>(recordDlg, "nudStartDelay").Value = startDelay;
                    Field<NumericUpDown>(recordDlg, "nudRecordTime").Value = recordTime;
                    Field<Button>(recordDlg, "btnOk").PerformClick();
                }
            };
            record.Start();
            // The timer is disposed once the handler returns, and Answer("wInPTV") stays in scope
            // only around the click.
            using (record)
            using (Answer("wInPTV"))
            {
                typeof(ChannelSelectDialog).GetMethod("recordToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
            }
        }

        /// <summary>
        /// A playlist entry with no group, guide id or logo loads, and stays a favourite after a
        /// restart; a playlist file that is missing loads nothing.
        /// </summary>
        [Fact]
        public void AChannelWithoutGroupIdOrLogoLoadsAndStaysAFavourite()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", Path.Combine(folder, "missing.m3u"));
            // A missing playlist is expected to make loading fail, with Answer in scope for the
            // box titled wInPTV Exception.
            using (Answer("wInPTV Exception"))
            {
                Assert.False(ChannelList.loadChannelList1());
            }

            // The first entry has only tvg-name, with no tvg-id, logo or group-title.
            File.WriteAllText(Path.Combine(folder, "list.m3u"), "#EXTM3U\n#EXTINF:-1 tvg-name=\"Loose\",Loose\nhttp://127.0.0.1:1/loose.ts\n" +
                "#EXTINF:-1 tvg-id=\"two.id\" tvg-name=\"Channel Two\" tvg-logo=\"\" group-title=\"Sports\",Channel Two\nhttp://127.0.0.1:1/two.ts\n");
            NewDataFolder("name1", "Test", "connection1", Path.Combine(folder, "list.m3u"));
            using (wInPTV main = new wInPTV())
            {
                Assert.True(main.LoadChannelList1());
                Favorites.AddFavorite(ChannelList.channelList1[0]);
                Favorites.AddFavorite(ChannelList.channelList1[1]);
                Favorites.SaveFavorites();
                Favorites.LoadFavorites();
                // Loose was added first, yet the reloaded list is expected with Channel Two before
                // it, each with its own link.
                Assert.Equal(new[] { "Channel Two http://127.0.0.1:1/two.ts", "Loose http://127.0.0.1:1/loose.ts" }, Favorites.favoritesList.Select(f => f.name + " " + f.link));
            }
        }

        [Fact]
        public void RecordWithAStartDelayAndNoRecordTimeSchedulesNoStop()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", WriteM3u(folder));
            using (wInPTV main = new wInPTV())
            {
                Assert.True(main.LoadChannelList1());
                ChannelSelectDialog dialog = new ChannelSelectDialog(main);
                dialog.Show();
                TreeView tree = Field<TreeView>(dialog, "tvChannels");
                // Provider, then group News, then its first channel, Channel One.
                tree.SelectedNode = tree.Nodes[1].Nodes[0].Nodes[0];
                PressRecord(dialog, 5, 0);
                // Both lists are copied and cleared before the asserts, so a failed assertion
                // leaves no reminders behind for later tests.
                ReminderData[] starts = Reminders.recordReminderList.ToArray(), stops = Reminders.stopRecordReminderList.ToArray();
                Reminders.recordReminderList.Clear();
                Reminders.stopRecordReminderList.Clear();
                Assert.Equal("Channel One", Assert.Single(starts).Title);
                // A record time of 0 must schedule no stop, even though the start is delayed by 5.
                Assert.Empty(stops);
            }
        }

        /// <summary>
        /// Favourites are loaded at start, before any playlist, so Record looks the link up again.
        /// </summary>
        [Fact]
        public void RecordOnAFavouriteLoadedAtStartRecordsItsChannel()
        {
            string folder = NewDataFolder();
            // The only channel links to the sample video as a file URI, so the recording has a
            // real source.
            File.WriteAllText(Path.Combine(folder, "list.m3u"), "#EXTM3U\n#EXTINF:-1 tvg-id=\"one.id\" tvg-name=\"Channel One\" tvg-logo=\"\" group-title=\"News\",Channel One\n"
                + new Uri(RepoFile("stubs/StandInServer/sample.mp4")).AbsoluteUri + "\n");
            string data = NewDataFolder("name1", "Test", "connection1", Path.Combine(folder, "list.m3u"), "active1", "True");
            // The favourite has no link, only a name, group and provider, so Record has to find
            // the link in the loaded playlist.
            File.WriteAllText(Path.Combine(data, "wInPTVFavorites.xml"), "<Favorites><Favorite><Name>Channel One</Name><Group>News</Group><Provider>Test</Provider><CUID /></Favorite></Favorites>");
            // Reads the private static folder that Record writes into, and creates it so the
            // recording file can be written.
            string recordings = (string)typeof(Record).GetField("appDataDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(recordings);
            using (wInPTV main = new wInPTV())
            {
                Assert.True(main.LoadChannelList1());
                ChannelSelectDialog dialog = new ChannelSelectDialog(main);
                dialog.Show();
                TreeView tree = Field<TreeView>(dialog, "tvChannels");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                PressRecord(dialog, 0, 60);
                string[] files = new string[0];
                // Waits up to 50 × 100 ms, about five seconds, for the recording file to appear.
                for (int i = 0; i < 50 && files.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    files = Directory.GetFiles(recordings, "Channel One_*.mp4");
                }
                Record.StopRecording();
                // A record time of 60 queued a stop reminder; clearing it keeps that reminder from
                // reaching other tests.
                Reminders.stopRecordReminderList.Clear();
                // The file name is the channel name, an underscore and 14 digits.
                Assert.Matches(@"^Channel One_\d{14}\.mp4$", Path.GetFileName(Assert.Single(files)));
            }
        }
    }
}
