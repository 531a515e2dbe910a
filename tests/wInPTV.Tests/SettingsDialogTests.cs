/*
 * Checks that values typed into the tabbed settings dialog reach a new Settings instance, as they
 * would on the next start. A fresh data folder first gives the default panel size of 1335 by 780.
 * The test then finds the dialog's controls by name, fills them in and clicks Save. A second
 * Settings read from the same folder must hold every entered value.
 */
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class SettingsDialogTests
    {
        [Fact]
        public void SaveWritesWhatTheUserEnteredForTheNextStart()
        {
            NewDataFolder();
            var first = new Settings();
            Assert.Equal(new[] { 1335, 780 }, new[] { first.mainPanelWidth, first.mainPanelHeight });
            using (var dlg = new SettingsDialogTabbed(null))
            {
                dlg.Show();
                // Searches nested controls too, such as those on tab pages, and takes the first
                // match.
                Control C(string name) => dlg.Controls.Find(name, true)[0];
                C("txtName1").Text = "Test";
                C("txtConnection1").Text = "/tmp/list.m3u";
                C("txtEpg1").Text = "/tmp/guide.xml";
                ((CheckBox)C("chkActive1")).Checked = true;
                ((CheckBox)C("chkXcm3u1")).Checked = true;
                ((CheckBox)C("chkXcepg1")).Checked = true;
                C("txtVodUrl1").Text = "http://xc.test:8080";
                C("txtStreamUrl1").Text = "http://xc.test:8080/live/";
                C("txtUser1").Text = "alice";
                C("txtPass1").Text = "s3cret";
                ((ComboBox)C("cboSportsColor")).SelectedItem = "HotPink";
                ((Button)C("btnSave")).PerformClick();
                // Save must close the dialog with OK.
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }

            // A new instance rather than the dialog's fields must hold the values, as on the next
            // start.
            var s = new Settings();
            Assert.Equal(new object[] { "Test", "/tmp/list.m3u", "/tmp/guide.xml", true, true, true, "http://xc.test:8080", "http://xc.test:8080/live/", "alice", "s3cret", "HotPink" },
                new object[] { s.name1, s.connection1, s.epg1, s.active1, s.xcm3u1, s.xcepg1, s.vodUrl1, s.streamUrl1, s.user1, s.pass1, s.sportsColor });
        }
    }
}
