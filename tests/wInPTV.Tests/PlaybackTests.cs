using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// A recording scheduled through the reminders starts into the data folder that LibVLC is
        /// handed, named after the channel, and stops at its stop time, so that a new one may start.
        /// </summary>
        [Fact]
        public void ScheduledRecordingStartsIntoTheDataFolderAndStops()
        {
            NewDataFolder();
            string folder = (string)typeof(Record).GetField("appDataDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(folder);
            string link = new Uri(RepoFile("stubs/StandInServer/sample.mp4")).AbsoluteUri;
            Reminders.recordReminderList.Add(new ReminderData { Title = "News/Now", Link = link, StartTime = DateTime.Now });
            Reminders.stopRecordReminderList.Add(new ReminderData { Title = "News/Now", Link = link, StopTime = DateTime.Now.AddSeconds(2) });

            Reminders.CheckReminders();
            string[] files = new string[0];
            for (int i = 0; i < 50 && files.Length == 0; i++)
            {
                Thread.Sleep(100);
                files = Directory.GetFiles(folder, "NewsNow_*.mp4");
            }
            Assert.Matches(@"^NewsNow_\d{14}\.mp4$", Path.GetFileName(Assert.Single(files)));

            Thread.Sleep(2000);
            Reminders.CheckReminders();
            Assert.Empty(Reminders.stopRecordReminderList);
            Assert.True(Record.RecordChannel(link, "Again"));
            Record.StopRecording();
        }
    }
}
