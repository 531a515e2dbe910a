using System;
using System.IO;
using System.Threading;
using Xunit;

namespace wInPTV.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// Records a local file the way the channel menus do: the file is named after the channel
        /// and lands inside the data folder that LibVLC is handed, and after StopRecording a new
        /// recording may start.
        /// </summary>
        [Fact]
        public void RecordChannelWritesIntoDataFolderAndRestartsAfterStop()
        {
            string home = Path.Combine(Path.GetTempPath(), "wInPTV.Tests." + Guid.NewGuid().ToString("N"));
            string dataDir = Path.Combine(home, "wInPTV");
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            LibVLCSharp.Shared.Core.Initialize();

            // Three seconds of 8 kHz mono silence as a WAV file.
            string source = Path.Combine(home, "source.wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(source)))
            {
                int bytes = 8000 * 2 * 3;
                w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000);
                w.Write((short)2); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(bytes);
                w.Write(new byte[bytes]);
            }

            try
            {
                Assert.True(Record.RecordChannel(new Uri(source).AbsoluteUri, "News/Now"));
                string[] files = new string[0];
                for (int i = 0; i < 100 && files.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    files = Directory.GetFiles(dataDir, "*.mp4");
                }
                Assert.Single(files);
                Assert.Matches(@"^NewsNow_\d{14}\.mp4$", Path.GetFileName(files[0]));

                Record.StopRecording();
                Assert.True(Record.RecordChannel(new Uri(source).AbsoluteUri, "News"));
            }
            finally
            {
                Record.StopRecording();
                Directory.Delete(home, true);
            }
        }
    }
}
