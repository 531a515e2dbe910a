/*
 * Keeps three in-memory schedules and acts on them whenever CheckReminders runs. Viewing reminders
 * prompt the user to switch channel, recording starts call Record.RecordChannel, and recording
 * stops call Record.StopRecording and may shut the computer down. AddRecordReminder puts one
 * shared entry into both the start and stop lists, and each list drops it once its time passes.
 * Initialize must receive the main form before a viewing reminder fires, since ShowReminder writes
 * to it. Entries are matched by title, so two programmes with the same title cannot wait together
 * in the viewing list or in the start list.
 */
using LibVLCSharp.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace wInPTV
{
    public static class Reminders
    {
        public static List<ReminderData> reminderList = new List<ReminderData>();
        public static List<ReminderData> recordReminderList = new List<ReminderData>();
        public static List<ReminderData> stopRecordReminderList = new List<ReminderData>();
        /// <summary>
        /// Set only by Initialize; it stays null if the form passed is not a wInPTV, and
        /// ShowReminder then fails on first use.
        /// </summary>
        private static wInPTV mainForm = null;

        public static void Initialize(Form callingForm)
        {
            mainForm = callingForm as wInPTV;
        }

        public static void AddReminder(TVProgramme element, string link, string channel)
        {
            // A title already in the list blocks the new entry, even if its channel or times
            // differ.
            var foundRecord = reminderList.FirstOrDefault(r => r.Title.Equals(element.Title));
            if (foundRecord == null)
            {
                var newReminder = new ReminderData() { Channel = channel, Title = element.Title, Link = link, StartTime = element.StartTime, StopTime = element.StopTime };
                reminderList.Add(newReminder);
            }
        }

        public static void RemoveReminder(string title)
        {
            var foundRecord = reminderList.FirstOrDefault(r => r.Title.Equals(title));
            if (foundRecord != null)
            {
                reminderList.Remove(foundRecord);
            }
        }

        public static void AddRecordReminder(TVProgramme element, string link, bool shutdown = false)
        {
            // Only the start list is checked, so the same title can be added again once its
            // recording has begun.
            var foundRecord = recordReminderList.FirstOrDefault(r => r.Title.Equals(element.Title));
            if (foundRecord == null)
            {
                // Example: a 20:00–21:00 programme with startOffset 2 and stopOffset 5 is stored
                // as 19:58–21:05.
                Settings settings = new Settings();

                var newReminder = new ReminderData() {
                    Title = element.Title,
                    Link = link,
                    StartTime = element.StartTime.AddMinutes(-settings.startOffset),
                    StopTime = element.StopTime.AddMinutes(settings.stopOffset),
                    ShutdownWhenComplete = shutdown
                };
                recordReminderList.Add(newReminder);
                // The same object goes into both lists; RemoveRecordReminder takes it out of the
                // start list only, as CheckReminders does once the recording starts.
                stopRecordReminderList.Add(newReminder);

                MessageBoxEx.Show(element.Title + " is scheduled to record." + Environment.NewLine + "This prompt will auto close within 5 seconds.",
                    "wInPTV Record", MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 5000);
            }
        }
        public static void RemoveRecordReminder(string title)
        {
            var foundRecord = recordReminderList.FirstOrDefault(r => r.Title.Equals(title));
            if (foundRecord != null)
            {
                recordReminderList.Remove(foundRecord);
            }
        }

        public static void CheckReminders()
        {

            DateTime now = DateTime.Now;
            Settings settings = new Settings();
            // Each loop walks a copy because matching entries are removed from the live list
            // inside it.
            foreach (var reminder in reminderList.ToList())
            {
                // An entry fires once its start is within reminderTime minutes or already past;
                // with reminderTime 5 and a 20:00 start it fires from 19:55 on, and an entry whose
                // start is long gone fires at once.
                if (now.AddMinutes(settings.reminderTime) >= reminder.StartTime)
                {
                    ShowReminder("wInPTV Reminder", reminder.Title + " on " + reminder.Channel + " starts within " + settings.reminderTime.ToString() + " minutes!", reminder.Link);
                    RemoveReminder(reminder.Title);
                    if (reminderList.Count == 0)
                    {
                        break;
                    }
                }
            }
            foreach (var reminder in recordReminderList.ToList())
            {
                // The same lead is applied on top of the startOffset already subtracted, so a
                // stored 19:58 start with reminderTime 5 starts recording at 19:53.
                if (now.AddMinutes(settings.reminderTime) >= reminder.StartTime)
                {
                    // The result is not checked, so the entry leaves the start list even when
                    // RecordChannel refuses because another recording is running.
                    Record.RecordChannel(reminder.Link, reminder.Title, false);
                    RemoveRecordReminder(reminder.Title);
                    if (recordReminderList.Count == 0)
                    {
                        break;
                    }
                }
            }
            foreach (var reminder in stopRecordReminderList.ToList())
            {
                // Stops get no lead time and fire at the stored stop time or later.
                if (now >= reminder.StopTime)
                {
                    // Stops the single current recording, whichever entry started it.
                    Record.StopRecording();
                    // The prompt auto closes after 10 seconds; only Cancel aborts the shutdown.
                    if ( reminder.ShutdownWhenComplete &&
                        (MessageBoxEx.Show("This computer will shutdown in 10 seconds." + Environment.NewLine + "Hit Cancel to abort the shutdown.",
                        "wInPTV Shutdown", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2, (MessageBoxOptions)0x40000, 10000) != DialogResult.Cancel))
                    {
                        Shutdown.DoExitWin(5);
                    }
                    // Removed by reference, as the same object that AddRecordReminder added.
                    stopRecordReminderList.Remove(reminder);
                    if (stopRecordReminderList.Count == 0)
                    {
                        break;
                    }
                }
            }
        }


        public static void ShowReminder(string title, string body, string link)
        {
            // The text goes to the main form's marquee first; the prompt then closes on its own
            // after 30 seconds and has No as its default button.
            mainForm.setMarqueeText(body, Color.Goldenrod);

            var result =
                 MessageBoxEx.Show(body + Environment.NewLine + "This prompt will auto close within 30 seconds." + Environment.NewLine + "Do you want to change to this channel now?", title,
                 MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button2, (MessageBoxOptions)0x40000, 30000);
            mainForm.setMuteStatusAsync();
            if (result == DialogResult.Yes)
            {
                // Only an explicit Yes switches playback to the reminder's link.
                mainForm.PlayUri(link);
            }

        }
    }

    /// <summary>
    /// Channel is set only for viewing reminders, and ShutdownWhenComplete only for recording ones.
    /// </summary>
    public class ReminderData { 
        public string Channel { get; set; }
        public string Title { get; set; }
        public string Link { get; set; }

        public bool ShutdownWhenComplete { get; set; }

        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
    }

}
