/*
 * Checks the channel history on the main window, which lists the most recent channel first, and
 * the last-channel menu item. It also checks a reminder run off the UI thread whose prompt is
 * answered Yes, so the programme plays.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class HistoryTests
    {
        [Fact]
        public void HistoryListsPlayedChannelsAndPreviousChannelGoesBack()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", ChannelSelectTests.WriteM3u(folder), "active1", "True", "autoRefresh", "True");
            using (wInPTV main = ShowMain())
            {
                m3uTreeElements one = ChannelList.channelList1[0], two = ChannelList.channelList1[1];
                main.PlayChannel(one);
                main.PlayChannel(two);
                ChannelHistory history = new ChannelHistory(main);
                // The history shows the most recent channel first, as its name followed by its
                // group in brackets.
                Assert.Equal("Channel Two (Sports)", Field<TextBox>(history, "txtHistory1").Text);
                Assert.Equal("Channel One (News)", Field<TextBox>(history, "txtHistory2").Text);

                // After playing One and then Two, going back lands on Channel One.
                Field<ToolStripMenuItem>(main, "lastChannelToolStripMenuItem").PerformClick();
                Assert.Equal("Channel One", main.currentlyPlaying.name);
            }
        }

        [Fact]
        public void ReminderFromTheBackgroundAskedYesPlaysTheProgramme()
        {
            string folder = NewDataFolder();
            NewDataFolder("name1", "Test", "connection1", ChannelSelectTests.WriteM3u(folder), "active1", "True", "autoRefresh", "True");
            using (wInPTV main = ShowMain())
            {
                Reminders.reminderList.Add(new ReminderData { Channel = "Channel Two", Title = "Match", Link = "http://127.0.0.1:1/two.ts", StartTime = System.DateTime.Now });
                Task check;
                using (Answer("wInPTV Reminder"))
                {
                    // CheckReminders runs on a pool thread while this thread pumps messages with
                    // DoEvents until it finishes. This keeps the UI thread handling messages,
                    // including the reminder box's, while the check runs.
                    check = Task.Run(() => Reminders.CheckReminders());
                    while (!check.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                }
                // The check must finish without throwing, remove the due reminder and leave the
                // player on the reminder's link.
                Assert.Null(check.Exception);
                Assert.Empty(Reminders.reminderList);
                Assert.Equal("http://127.0.0.1:1/two.ts", main.mediaPlayer.Media.Mrl);
            }
        }
    }
}
