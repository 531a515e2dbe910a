using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
            }
        }
    }
}
