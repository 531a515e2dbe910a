using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace wInPTV.Tests
{
    public class CatchUpTests : IDisposable
    {
        private readonly string home = Path.Combine(Path.GetTempPath(), "wInPTV.Tests." + Guid.NewGuid().ToString("N"));
        private readonly HttpListener listener = new HttpListener();
        private readonly string url;
        private readonly wInPTV mainForm;

        public CatchUpTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            Directory.CreateDirectory(Path.Combine(home, "wInPTV"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            File.WriteAllText(Path.Combine(home, "wInPTV", "appsettings.xml"),
                "<settings><setting key=\"name1\">Prov</setting><setting key=\"connection1\">none.m3u</setting>"
                + "<setting key=\"catchUp1\">True</setting><setting key=\"vodUrl1\">" + url + "</setting>"
                + "<setting key=\"user1\">u1</setting><setting key=\"pass1\">p1</setting></settings>");

            mainForm = new wInPTV();
            // Playback needs the workers wInPTV_Load creates; Load itself waits on the playlist dialog.
            foreach (string worker in new[] { "subtitleThread", "muteStatusThread" })
            {
                typeof(wInPTV).GetField(worker, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mainForm, new BackgroundWorker());
            }
        }

        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        private void Serve()
        {
            string channels = "[{\"name\":\"Archive One\",\"stream_id\":101,\"category_id\":\"7\",\"tv_archive\":1,\"tv_archive_duration\":\"3\"},"
                + "{\"name\":\"Live Only\",\"stream_id\":102,\"category_id\":\"7\",\"tv_archive\":0,\"tv_archive_duration\":0},"
                + "{\"name\":\"Two Archive\",\"stream_id\":103,\"category_id\":\"7\",\"tv_archive\":1,\"tv_archive_duration\":\"7\"}]";
            string programmes = "{\"epg_listings\":[{\"title\":\"" + B64("Evening News") + "\",\"start\":\"2026-03-05 20:00:00\",\"end\":\"2026-03-05 21:30:00\",\"description\":\"" + B64("Headlines") + "\",\"has_archive\":1},"
                + "{\"title\":\"" + B64("Late Show") + "\",\"start\":\"2026-03-05 21:30:00\",\"end\":\"2026-03-05 22:30:00\",\"description\":\"\",\"has_archive\":0}]}";
            while (true)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                string action = c.Request.QueryString["action"];
                byte[] body = Encoding.UTF8.GetBytes(action == "get_live_streams" ? channels : action == "get_simple_data_table" ? programmes : "");
                c.Response.StatusCode = action == null ? 404 : 200;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        private static void Call(CatchUpDialog dialog, string handler)
        {
            typeof(CatchUpDialog).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
        }

        private static CatchUpDialog OpenDialog(wInPTV mainForm, out TreeView tree, out ListView programmes)
        {
            CatchUpDialog dialog = new CatchUpDialog(mainForm);
            dialog.Show();
            tree = dialog.Controls.OfType<TreeView>().Single();
            programmes = dialog.Controls.OfType<ListView>().Single();
            return dialog;
        }

        [Fact]
        public void ListsArchivedProgrammesAndPlaysAndShiftsThem()
        {
            CatchUpDialog dialog = OpenDialog(mainForm, out TreeView tree, out ListView programmes);

            // Only the provider's channels that keep an archive are listed.
            Assert.Equal(new[] { "Archive One", "Two Archive" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            ListViewItem item = Assert.Single(programmes.Items.Cast<ListViewItem>());
            Assert.Equal("Evening News", item.Text);

            item.Selected = true;
            Call(dialog, "lvCatchupData_MouseDoubleClick");
            Assert.Equal(url + "/timeshift/u1/p1/90/2026-03-05:20-00/101.ts", mainForm.mediaPlayer.Media.Mrl);
            Assert.Equal(90, mainForm.getCatchupDuration());

            dialog.setTimeOfStream(30);
            Assert.Equal(url + "/timeshift/u1/p1/60/2026-03-05:20-30/101.ts", mainForm.mediaPlayer.Media.Mrl);
            dialog.Dispose();
        }

        [Fact]
        public void FavoritesKeepTheirArchiveDaysAcrossSaveAndLoad()
        {
            CatchUpDialog dialog = OpenDialog(mainForm, out TreeView tree, out ListView programmes);
            tree.SelectedNode = tree.Nodes[1].Nodes[1];
            Call(dialog, "addFavoriteToolStripMenuItem_Click");
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            Call(dialog, "addFavoriteToolStripMenuItem_Click");
            dialog.Dispose();

            CatchupFavorites.LoadFavorites();
            Assert.Equal(new[] { 3, 7 }, CatchupFavorites.favoritesList.Select(f => f.CatchupDays));

            // A reloaded favourite finds its channel again, and removing it is saved.
            dialog = OpenDialog(mainForm, out tree, out programmes);
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal("Evening News", Assert.Single(programmes.Items.Cast<ListViewItem>()).Text);
            Call(dialog, "removeFavoriteToolStripMenuItem_Click");
            dialog.Dispose();

            CatchupFavorites.LoadFavorites();
            Assert.Equal("Two Archive", Assert.Single(CatchupFavorites.favoritesList).M3uTE.name);
        }

        public void Dispose()
        {
            mainForm.mediaPlayer.Stop();
            mainForm.Dispose();
            listener.Stop();
            // Without MONO_IOMAP the program's backslash paths land beside home, not inside it.
            File.Delete(CatchupFavorites.GetFileName());
            if (Directory.Exists(mainForm.appDataDir)) { Directory.Delete(mainForm.appDataDir, true); }
            Directory.Delete(home, true);
        }
    }
}
