// Stand-in for LibVLCSharp.WinForms.VideoView, which no package registry serves here.
// Only the members that wInPTV calls: a Control that hands its window to the MediaPlayer.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace LibVLCSharp.WinForms
{
    public class VideoView : Control, ISupportInitialize
    {
        private MediaPlayer mediaPlayer;

        public MediaPlayer MediaPlayer
        {
            get { return mediaPlayer; }
            set
            {
                mediaPlayer = value;
                if (IsHandleCreated)
                {
                    Attach();
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Attach();
        }

        private void Attach()
        {
            if (mediaPlayer == null)
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                mediaPlayer.XWindow = (uint)Handle;
            }
            else
            {
                mediaPlayer.Hwnd = Handle;
            }
        }
    }
}
