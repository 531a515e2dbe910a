using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace wInPTV.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Points the program's data folder at a new empty folder and returns it.
        /// </summary>
        public static string NewDataFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), "wInPTV.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "wInPTV"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            return Path.Combine(home, "wInPTV");
        }

        /// <summary>
        /// A new data folder whose settings file holds the given keys and values.
        /// </summary>
        public static string NewDataFolder(params string[] keysAndValues)
        {
            string folder = NewDataFolder();
            XElement settings = new XElement("settings");
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                settings.Add(new XElement("setting", new XAttribute("key", keysAndValues[i]), keysAndValues[i + 1]));
            }
            settings.Save(Path.Combine(folder, "appsettings.xml"));
            return folder;
        }

        /// <summary>
        /// A file of this repository, by its path from the repository's root.
        /// </summary>
        public static string RepoFile(string path)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, path)))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, path);
        }

        /// <summary>
        /// The stand-in server on a free port, serving the README's example data.
        /// </summary>
        public static StandInServer.StandInServer StartServer()
        {
            StandInServer.StandInServer server = new StandInServer.StandInServer(FreePort(), RepoFile("stubs/StandInServer/example.json"));
            server.Start();
            return server;
        }

        /// <summary>
        /// The stand-in server on a free port, serving the README's example data as changed by the
        /// caller.
        /// </summary>
        public static StandInServer.StandInServer StartServer(Action<JObject> change)
        {
            JObject data = JObject.Parse(File.ReadAllText(RepoFile("stubs/StandInServer/example.json")));
            data["xmltv_file"] = RepoFile("stubs/StandInServer/example.xml");
            data["media_file"] = RepoFile("stubs/StandInServer/sample.mp4");
            change(data);
            string file = Path.Combine(Path.GetTempPath(), "wInPTV.Tests." + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, data.ToString());
            StandInServer.StandInServer server = new StandInServer.StandInServer(FreePort(), file);
            server.Start();
            return server;
        }

        /// <summary>
        /// Puts a script of this name first on PATH, beside the data folder, that writes its
        /// arguments to the returned file; the caller puts PATH back.
        /// </summary>
        public static string FakeCommand(string dataFolder, string command)
        {
            string bin = Path.Combine(Path.GetDirectoryName(dataFolder), "bin"), log = Path.Combine(bin, command + ".log");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, command), "#!/bin/sh\necho \"$@\" > \"" + log + "\"\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, command)).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Shows the main window as Program.Main does; the auto-refresh prompt at start is answered
        /// Yes, so the active providers load.
        /// </summary>
        public static wInPTV ShowMain()
        {
            wInPTV main = new wInPTV();
            using (Timer answer = Answer("wInPTV Auto Refresh"))
            {
                main.Show();
            }
            return main;
        }

        /// <summary>
        /// Presses the Yes (or OK) button of the next message box with this caption.
        /// </summary>
        public static Timer Answer(string caption)
        {
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                Button yes = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text == caption).SelectMany(Buttons)
                    .FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                if (yes != null)
                {
                    answer.Stop();
                    yes.PerformClick();
                }
            };
            answer.Start();
            return answer;
        }

        private static IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.OfType<Button>().Concat(control.Controls.Cast<Control>().SelectMany(Buttons));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void FirstStartOpensSettingsThenShowsTheMenus()
        {
            NewDataFolder();
            string opened = null;
            Timer close = new Timer { Interval = 200 };
            close.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SettingsDialogTabbed);
                if (dialog != null)
                {
                    close.Stop();
                    opened = dialog.Text;
                    dialog.Close();
                }
            };
            close.Start();

            using (wInPTV main = new wInPTV())
            {
                close.Dispose();
                Assert.Equal("wInPTV Please Configure wInPTV Connections", opened);
                string[] menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "File", "Control", "Audio", "Playlist", "LocalBTV", "HDHR", "Catch-Up", "About" }, menus);
                // No two items share a shortcut key, so each key reaches its own item.
                Keys[] shortcuts = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .Select(i => i.ShortcutKeys).Where(k => k != Keys.None).ToArray();
                Assert.Equal(string.Join(",", shortcuts.Distinct()), string.Join(",", shortcuts));
            }
        }
    }
}
