using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace wInPTV
{
    /// <summary>
    /// Finds Chromecast renderers through LibVLC and moves the main player's output to one of
    /// them and back. The list and the discoverer are static, so a new instance per menu click
    /// sees what an earlier one found.
    /// </summary>
    public class Chromecast
    {
        public static List<RendererItem> rendererList = new List<RendererItem>();

        // Kept here so the discoverer is not collected while it is still searching.
        private static RendererDiscoverer rendererDiscoverer;

        private wInPTV mainForm;

        public Chromecast(Form callingForm)
        {
            mainForm = (wInPTV)callingForm;
        }

        /// <summary>
        /// Starts a fresh search and returns at once; renderers are added to rendererList from
        /// LibVLC's thread as they answer, so the caller waits before reading the list. Without
        /// an mDNS renderer module in LibVLC the list stays empty.
        /// </summary>
        public void DiscoverChromecasts()
        {
            if (rendererDiscoverer != null)
            {
                rendererDiscoverer.Stop();
                rendererDiscoverer.Dispose();
                rendererDiscoverer = null;
            }
            lock (rendererList)
            {
                rendererList.Clear();
            }
            RendererDescription[] renderers = mainForm.libVLC.RendererList;
            if (renderers.Length == 0)
            {
                return;
            }
            // "microdns_renderer" is the one that finds Chromecasts; any other is a fallback.
            string name = renderers.Any(r => r.Name == "microdns_renderer") ? "microdns_renderer" : renderers[0].Name;
            rendererDiscoverer = new RendererDiscoverer(mainForm.libVLC, name);
            rendererDiscoverer.ItemAdded += (sender, e) =>
            {
                lock (rendererList)
                {
                    rendererList.Add(e.RendererItem);
                }
            };
            rendererDiscoverer.Start();
        }

        public void startCasting(int index)
        {
            mainForm.mediaPlayer.SetRenderer(rendererList[index]);
            replay();
        }

        /// <summary>
        /// Brings playback back to the window. If the player was stopped meanwhile (the
        /// shutdownChromecastToggle setting), it stays stopped.
        /// </summary>
        public void stopCasting()
        {
            VLCState state = mainForm.mediaPlayer.State;
            mainForm.mediaPlayer.SetRenderer(null);
            if (state != VLCState.Stopped && state != VLCState.Ended && state != VLCState.NothingSpecial)
            {
                replay();
            }
        }

        /// <summary>
        /// A renderer change only takes effect when playback starts, so the current media is
        /// played again.
        /// </summary>
        private void replay()
        {
            Media media = mainForm.mediaPlayer.Media;
            if (media != null)
            {
                mainForm.mediaPlayer.Stop();
                mainForm.mediaPlayer.Play(media);
            }
        }
    }
}
