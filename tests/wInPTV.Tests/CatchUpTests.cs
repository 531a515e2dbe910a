/*
 * Drives the catch-up dialog against the server from StartServer, with catch-up enabled for a
 * provider named StandIn. Private controls are read with Field, and private event handlers are
 * invoked by reflection, so the tests take the same paths as clicks. The tests check which
 * channels appear, the timeshift address that is played and shifted, and catch-up favourites that
 * are saved, reloaded, removed and read from files with CatchupDays written last.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    /// <summary>
    /// Catch-Up against the stand-in provider: Stand-in News keeps 3 days of archive, Stand-in
    /// Sports none, Stand-in Movies 1 day.
    /// </summary>
    public class CatchUpTests
    {
        /// <summary>
        /// Settings turn catch-up on and point vodUrl1 at the server, with demo as both user and
        /// password; both reappear in the timeshift address.
        /// </summary>
        private static wInPTV ShowMainWithCatchUp(StandInServer.StandInServer server)
        {
            NewDataFolder("name1", "StandIn", "connection1", "unused", "catchUp1", "True", "vodUrl1", server.BaseUrl, "user1", "demo", "pass1", "demo", "autoRefresh", "True");
            return ShowMain();
        }

        /// <summary>
        /// Shows the dialog and hands back its channel tree and programme list through the out
        /// parameters.
        /// </summary>
        private static CatchUpDialog Open(wInPTV main, out TreeView tree, out ListView programmes)
        {
            CatchUpDialog dialog = new CatchUpDialog(main);
            dialog.Show();
            tree = Field<TreeView>(dialog, "tvCatchup");
            programmes = Field<ListView>(dialog, "lvCatchupData");
            return dialog;
        }

        /// <summary>
        /// Invokes a private instance handler with a null sender and null event args, so the
        /// handler named here must not rely on either.
        /// </summary>
        private static void Call(CatchUpDialog dialog, string handler)
        {
            typeof(CatchUpDialog).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
        }

        [Fact]
        public void ListsArchivedProgrammesAndPlaysAndShiftsThem()
        {
            using (StandInServer.StandInServer server = StartServer())
            using (wInPTV main = ShowMainWithCatchUp(server))
            using (CatchUpDialog dialog = Open(main, out TreeView tree, out ListView programmes))
            {
                // Only channels with an archive are listed under the provider node, so the channel
                // with no archive days is absent.
                Assert.Equal(new[] { "Stand-in News", "Stand-in Movies" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Of the 40 programmes of five days, those of the last day are archived.
                tree.SelectedNode = tree.Nodes[1].Nodes[1];
                Assert.InRange(programmes.Items.Count, 1, 8);

                programmes.Items[0].Selected = true;
                Call(dialog, "lvCatchupData_MouseDoubleClick");
                // The expected address is timeshift, user, password, duration in minutes, start as
                // yyyy-MM-dd:HH-mm, then stream id 103 with .ts.
                Match played = Regex.Match(main.mediaPlayer.Media.Mrl, "^" + server.BaseUrl + @"/timeshift/demo/demo/(\d+)/([-0-9:]+)/103\.ts$");
                Assert.True(played.Success, main.mediaPlayer.Media.Mrl);
                int minutes = int.Parse(played.Groups[1].Value);
                Assert.Equal(minutes, main.getCatchupDuration());

                // Moving 30 minutes in makes the start 30 minutes later and the duration 30
                // minutes shorter; for example, 90 minutes from 20-00 becomes 60 minutes from
                // 20-30.
                dialog.setTimeOfStream(30);
                DateTime start = DateTime.ParseExact(played.Groups[2].Value, "yyyy-MM-dd:HH-mm", CultureInfo.InvariantCulture).AddMinutes(30);
                Assert.Equal(server.BaseUrl + "/timeshift/demo/demo/" + (minutes - 30) + "/" + start.ToString("yyyy-MM-dd:HH-mm", CultureInfo.InvariantCulture) + "/103.ts", main.mediaPlayer.Media.Mrl);
            }
        }

        [Fact]
        public void FavoritesKeepTheirArchiveDaysAcrossSaveAndLoad()
        {
            using (StandInServer.StandInServer server = StartServer())
            using (wInPTV main = ShowMainWithCatchUp(server))
            {
                using (CatchUpDialog dialog = Open(main, out TreeView tree, out ListView programmes))
                {
                    tree.SelectedNode = tree.Nodes[1].Nodes[0];
                    Call(dialog, "addFavoriteToolStripMenuItem_Click");
                    tree.SelectedNode = tree.Nodes[1].Nodes[1];
                    Call(dialog, "addFavoriteToolStripMenuItem_Click");
                }
                CatchupFavorites.LoadFavorites();
                // The favourites were added News first and Movies second, but the loaded list is
                // expected as Movies with 1 day, then News with 3.
                Assert.Equal(new[] { 1, 3 }, CatchupFavorites.favoritesList.Select(f => f.CatchupDays));

                // A reloaded favourite finds its channel again, and removing it is saved.
                using (CatchUpDialog dialog = Open(main, out TreeView tree, out ListView programmes))
                {
                    // Node 0 holds the favourites; its first entry must list programmes again,
                    // which shows that the reloaded favourite is tied to a channel with an
                    // archive.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    Assert.InRange(programmes.Items.Count, 1, 8);
                    Call(dialog, "removeFavoriteToolStripMenuItem_Click");
                }
                CatchupFavorites.LoadFavorites();
                Assert.Equal("Stand-in News", Assert.Single(CatchupFavorites.favoritesList).M3uTE.name);
            }
        }

        /// <summary>
        /// Files saved with CatchupDays after CUID, as earlier versions wrote them.
        /// </summary>
        [Fact]
        public void FavoritesSavedWithArchiveDaysLastKeepEachEntrysDays()
        {
            string folder = NewDataFolder("connection1", "unused");
            Func<string, int, string> favorite = (name, days) => "<Favorite><Name>" + name + "</Name><Group>News</Group><Provider>StandIn</Provider><CUID /><CatchupDays>" + days + "</CatchupDays></Favorite>";
            // Each entry has CatchupDays after an empty CUID, and News is written first with 3
            // days.
            File.WriteAllText(Path.Combine(folder, "wInPTVCatchupFavorites.xml"), "<Favorites>" + favorite("Stand-in News", 3) + favorite("Stand-in Movies", 1) + "</Favorites>");
            using (new wInPTV())
            {
                // Constructing the main window is expected to load these favourites; each keeps
                // its own days, and they are listed Movies before News.
                Assert.Equal(new[] { "Stand-in Movies 1", "Stand-in News 3" }, CatchupFavorites.favoritesList.Select(f => f.M3uTE.name + " " + f.CatchupDays));
            }
        }
    }
}
