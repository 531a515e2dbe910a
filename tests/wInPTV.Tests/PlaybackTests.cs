/*
 * Tests recording, shutdown, URL playback, snapshots, casting, the user agent and the storage
 * folder with a live player. The tests use a local sample file, a local server, HttpListener
 * endpoints and commands made by FakeCommand. Work that finishes on another thread is waited for
 * by polling with short sleeps. Each test that changes PATH restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
            // Record keeps its own private static appDataDir, which is read through reflection and
            // created, since the recording file is expected there.
            string folder = (string)typeof(Record).GetField("appDataDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(folder);
            string link = new Uri(RepoFile("stubs/StandInServer/sample.mp4")).AbsoluteUri;
            // The record reminder starts now and the stop reminder falls two seconds later. Both
            // carry the title News/Now.
            Reminders.recordReminderList.Add(new ReminderData { Title = "News/Now", Link = link, StartTime = DateTime.Now });
            Reminders.stopRecordReminderList.Add(new ReminderData { Title = "News/Now", Link = link, StopTime = DateTime.Now.AddSeconds(2) });

            Reminders.CheckReminders();
            string[] files = new string[0];
            // Polls for up to 5 s, 50 times 100 ms, until the recording file appears.
            for (int i = 0; i < 50 && files.Length == 0; i++)
            {
                Thread.Sleep(100);
                files = Directory.GetFiles(folder, "NewsNow_*.mp4");
            }
            // The slash is dropped from the title, and 14 digits follow the underscore.
            Assert.Matches(@"^NewsNow_\d{14}\.mp4$", Path.GetFileName(Assert.Single(files)));

            // Waiting two seconds passes the stop time, so the second check handles the stop
            // reminder and empties its list.
            Thread.Sleep(2000);
            Reminders.CheckReminders();
            Assert.Empty(Reminders.stopRecordReminderList);
            // Starting another recording must succeed after the stop, and StopRecording then ends
            // it.
            Assert.True(Record.RecordChannel(link, "Again"));
            Record.StopRecording();
        }

        /// <summary>
        /// The shutdown prompt at a scheduled stop is left unanswered: once it closes itself the
        /// machine is shut down, through a stand-in shutdown command.
        /// </summary>
        [Fact]
        public void ScheduledStopWithShutdownShutsDownWhenNobodyCancels()
        {
            string folder = NewDataFolder();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The test waits for the file that FakeCommand returns and expects it to hold the
            // arguments that shutdown was given. PATH is saved first and restored in finally.
            string shutdown = FakeCommand(folder, "shutdown");
            try
            {
                Reminders.stopRecordReminderList.Add(new ReminderData { Title = "Late Film", StopTime = DateTime.Now, ShutdownWhenComplete = true });
                Reminders.CheckReminders();
                for (int i = 0; i < 50 && !File.Exists(shutdown); i++)
                {
                    Thread.Sleep(100);
                }
                // The expected arguments, -h now, ask shutdown for an immediate halt.
                Assert.Equal("-h now", File.ReadAllText(shutdown).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void PlayStreamPlaysAUrlThenSnapshotAndCastWork()
        {
            using (StandInServer.StandInServer server = StartServer())
            {
                NewDataFolder("connection1", "unused", "autoRefresh", "True");
                using (wInPTV main = ShowMain())
                using (PlayStreamDialog dialog = new PlayStreamDialog(main))
                {
                    dialog.Show();
                    // Text that is not a URL raises a wInPTV Play Stream box, and nothing is
                    // handed to the player.
                    Field<TextBox>(dialog, "txtUrl").Text = "not a url";
                    using (Answer("wInPTV Play Stream"))
                    {
                        Field<Button>(dialog, "btnPlay").PerformClick();
                    }
                    Assert.Null(main.mediaPlayer.Media);

                    Field<TextBox>(dialog, "txtUrl").Text = server.BaseUrl + "/movie/demo/demo/201.mp4";
                    Field<Button>(dialog, "btnPlay").PerformClick();
                    // Pumps messages for up to 10 s, until a second of the movie has played.
                    for (int i = 0; i < 100 && main.mediaPlayer.Time < 1000; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.True(main.mediaPlayer.IsPlaying);

                    Field<ToolStripMenuItem>(main, "takeSnapshotToolStripMenuItem").PerformClick();
                    // With no channel chosen, the snapshot name carries Unknown and 14 digits. It
                    // must be the only PNG in the fresh data folder.
                    Assert.Matches(@"^wInPTVSnapshot_Unknown_\d{14}\.png$", Path.GetFileName(Assert.Single(Directory.GetFiles(main.appDataDir, "*.png"))));

                    // No renderer can be found here, so casting stays off.
                    Field<ToolStripMenuItem>(main, "toggleCastToolStripMenuItem").PerformClick();
                    Assert.Empty(Chromecast.rendererList);
                    Assert.False(Field<bool>(main, "castStatus"));
                }
            }
        }

        [Fact]
        public void PlayerSendsTheSavedUserAgentAsItIs()
        {
            NewDataFolder("connection1", "unused", "autoRefresh", "True", "userAgent", "wInPTV-Test/1.0");
            string url = "http://127.0.0.1:" + FreePort() + "/";
            using (HttpListener provider = new HttpListener())
            using (wInPTV main = ShowMain())
            {
                provider.Prefixes.Add(url);
                provider.Start();
                // The request is awaited before PlayUri, so the player's first request is caught.
                // Its User-Agent must be the saved string, unchanged.
                var request = provider.GetContextAsync();
                main.PlayUri(url + "live.ts");
                Assert.True(request.Wait(10000));
                Assert.Equal("wInPTV-Test/1.0", request.Result.Request.UserAgent);
                // Closing the response and stopping the player end the request before the listener
                // is disposed.
                request.Result.Response.Close();
                main.mediaPlayer.Stop();
            }
        }

        [Fact]
        public void OpenStorageHandsTheDataFolderToTheSystemsOpener()
        {
            string folder = NewDataFolder("connection1", "unused");
            string path = Environment.GetEnvironmentVariable("PATH");
            string opened = FakeCommand(folder, "xdg-open");
            try
            {
                // The main window is only constructed, never shown, before the menu item is
                // clicked.
                using (wInPTV main = new wInPTV())
                {
                    Field<ToolStripMenuItem>(main, "openStorageToolStripMenuItem").PerformClick();
                }
                for (int i = 0; i < 50 && !File.Exists(opened); i++)
                {
                    Thread.Sleep(100);
                }
                // The opener is expected to receive the data folder path as its argument.
                Assert.Equal(folder, File.ReadAllText(opened).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
