/*
 * Records one live stream at a time to an MP4 file with LibVLC, using its own player separate from
 * any playback. The static MediaPlayer also works as the busy flag. RecordChannel creates it and
 * StopRecording disposes and clears it, so the two calls must alternate, and a second start is
 * refused until the first is stopped. Output files go into a wInPTV subfolder of the user's local
 * application data folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LibVLCSharp.Shared;

namespace wInPTV
{
    public static class Record
    {
        static LibVLC recordLibvlc = new LibVLC();
        /// <summary>
        /// Null means no recording is running; any other value is the player writing the current
        /// file.
        /// </summary>
        static MediaPlayer recordMediaPlayer = null;
        static string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wInPTV");

        public static bool RecordChannel(string link, string name, bool showmessage = false)
        {
            bool retval = true;
            // Refuses rather than replacing, so the running recording is left untouched and false
            // is returned.
            if (recordMediaPlayer != null)
            {
                MessageBoxEx.Show("There is a recording already in progress. " + Environment.NewLine
                    + "Please stop the current recording before starting a new one. ",
                    "wInPTV Record", MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 5000);
                retval = false;
            }
            else
            {
                try
                {
                    recordMediaPlayer = new MediaPlayer(recordLibvlc);
                    var media = new Media(recordLibvlc, link, FromType.FromLocation);

                    // The name loses every character not allowed in file names and gains a
                    // 14-digit local timestamp down to the second, so a channel named "A/B" gives
                    // "AB_" followed by the timestamp and ".mp4".
                    var filename = Path.Combine(appDataDir, CleanFileName(name) + "_" + GetTimestamp(DateTime.Now) + ".mp4");
                    // The file path is built into the stream-output option on the media, so it has
                    // to be set before Play.
                    media.AddOption(":sout=#file{dst=" + filename + "}");
                    media.AddOption(":sout-keep");

                    recordMediaPlayer.Play(media);
                    media.Dispose();
                    if (showmessage)
                    {
                        MessageBoxEx.Show("Recording to: " + filename,
                            "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Information, 5000);
                    }

                }
                catch (Exception ex)
                {
                    // The half-made player is released, so the next recording is not refused.
                    StopRecording();
                    MessageBoxEx.Show("Problem trying to record " + name + Environment.NewLine +
                        "Exception: " + ex.Message,
                        "wInPTV Record Exception", MessageBoxButtons.OK, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 10000);
                    retval = false;
                }
            }
            return retval;
        }

        public static void StopRecording()
        {

            // Does nothing when no recording runs, so it can be called without checking first, as
            // the catch in RecordChannel does.
            if (recordMediaPlayer != null)
            {
                recordMediaPlayer.Stop();
                recordMediaPlayer.Dispose();
                recordMediaPlayer = null;
            }
        }

        static string GetTimestamp(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmss");
        }

        static string CleanFileName(string fileName)
        {
            // Each invalid character is removed in turn; a name made only of such characters
            // leaves just the underscore and timestamp.
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), String.Empty));
        }

    }
}
