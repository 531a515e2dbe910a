/*
 * Hosts the main player window: a LibVLC media player drawn into a VideoView, driven from a menu
 * bar whose items either open dialogs or act on the player directly. Playback enters through
 * PlayChannel for playlist entries and PlayUri for bare links; both build a Media, start it
 * through SafeInvoke, then start background workers that reapply subtitles and, after a delay,
 * replace any marquee text with the mute indicator. A second LibVLC instance probes streams for
 * resolution and frame rate without touching the main player. The constructor builds the players
 * and loads favorites and reminders, while the Load handler refreshes providers, creates the
 * workers and closes the splash, so the workers exist only once Load has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LibVLCSharp.Shared;
using LibVLCSharp.WinForms;
using RestSharp;

namespace wInPTV
{
	public class wInPTV : Form
	{
		/// <summary>
		/// The open history window, or null; set when the history menu opens it and cleared by
		/// historyClosed, so PlayChannel refreshes it only while it is open.
		/// </summary>
		private ChannelHistory chHistory;

		/// <summary>
		/// Runs the endless reminder poll; started once in Load and never finishes.
		/// </summary>
		private BackgroundWorker reminderThread;

		/// <summary>
		/// Reapplies the first subtitle track some seconds after a new stream starts, but only
		/// while a subtitle was on.
		/// </summary>
		private BackgroundWorker subtitleThread;

		/// <summary>
		/// Shows the stream info marquee for a while, then hands off to the mute worker.
		/// </summary>
		private BackgroundWorker streamInfoThread;

		/// <summary>
		/// Waits a few seconds and then shows or clears the mute marquee, which also removes
		/// whatever marquee text was there before.
		/// </summary>
		private BackgroundWorker muteStatusThread;

		/// <summary>
		/// Static, so the fullscreen state is shared by every instance of the form rather than kept
		/// per window.
		/// </summary>
		private static bool isFullScreen;

		private IContainer components;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem fileToolStripMenuItem;

		private ToolStripMenuItem controlToolStripMenuItem;

		private ToolStripMenuItem pauseResumeToolStripMenuItem;

		private ToolStripMenuItem stopToolStripMenuItem;

		private ToolStripMenuItem volumeToolStripMenuItem;

		private ToolStripMenuItem upToolStripMenuItem;

		private ToolStripMenuItem downToolStripMenuItem;

		private ToolStripMenuItem muteToolStripMenuItem;

		private ToolStripMenuItem playlistToolStripMenuItem;

		private ToolStripMenuItem loadToolStripMenuItem;

		private ToolStripMenuItem channelSelectToolStripMenuItem;

		private ToolStripMenuItem exitToolStripMenuItem;

		private ToolStripMenuItem settingsToolStripMenuItem;

		private ToolStripMenuItem historyToolStripMenuItem;

		private ToolStripMenuItem lastChannelToolStripMenuItem;

		private ToolStripMenuItem ePGToolStripMenuItem;

		private ToolStripMenuItem toggleFullscreenToolStripMenuItem;

		private ToolStripMenuItem takeSnapshotToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem searchEPGToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem3;

		private VideoView vlcMainControl;

		private ToolStripMenuItem toggleCastToolStripMenuItem;

		private ToolStripMenuItem stopRecordingToolStripMenuItem;

		private ToolStripMenuItem infoToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem deviceToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem subtitlesToolStripMenuItem;

		private ToolStripMenuItem openStorageToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem findChannelToolStripMenuItem;

		private ToolStripMenuItem forwardToolStripMenuItem;

		private ToolStripMenuItem reverseToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem catchUpToolStripMenuItem1;

		private ToolStripMenuItem catchUpToolStripMenuItem;

		private ToolStripMenuItem timeshiftStreamToolStripMenuItem;

		private ToolStripMenuItem aboutToolStripMenuItem;

		private ToolStripMenuItem playStreamToolStripMenuItem;

		private ToolStripMenuItem onDemandToolStripMenuItem;

		private ToolStripMenuItem moviesToolStripMenuItem;

		private ToolStripMenuItem seriesToolStripMenuItem;

		private ToolStripMenuItem locastToolStripMenuItem;

		private ToolStripMenuItem hDHRToolStripMenuItem;

		private ToolStripMenuItem resizeToolStripMenuItem;

		public long currentChannel = -1L;

		/// <summary>
		/// Set from DeepCopy of the element passed to PlayChannel; PlayUri leaves it unchanged, and
		/// the snapshot handler reads its name.
		/// </summary>
		public m3uTreeElements currentlyPlaying;

		/// <summary>
		/// Written only through setSelectedEpgChannel.
		/// </summary>
		private m3uTreeElements epgSelectedChannel;

		/// <summary>
		/// Replaced by a fresh Settings in the constructor and again when the catch-up menu opens,
		/// so that handler sees the current provider flags.
		/// </summary>
		public Settings settings = new Settings();

		/// <summary>
		/// The main instance, carrying the marquee font colour and opacity options; the player and
		/// every Media built for playback use it.
		/// </summary>
		public LibVLC libVLC;

		/// <summary>
		/// A separate instance used only by getStreamInfo, so probing never disturbs what the main
		/// player is showing.
		/// </summary>
		private LibVLC fpsLibvlc;

		public MediaPlayer mediaPlayer;

		public MediaPlayer fpsMediaPlayer;

		/// <summary>
		/// Per-user local data folder, created in the constructor; snapshots and the probe file are
		/// written here.
		/// </summary>
		public string appDataDir = string.Empty;

		/// <summary>
		/// Shown in the constructor and closed at the end of Load, so it covers all start-up work,
		/// including the provider refresh.
		/// </summary>
		public SplashScreen Splash = new SplashScreen();

		private bool muteStatus;

		/// <summary>
		/// True only after casting has actually started; the cast menu item uses it to choose
		/// between starting and stopping.
		/// </summary>
		private bool castStatus;

		/// <summary>
		/// Tracks whether a subtitle track is selected; SetSubtitle sets it from the sign of the
		/// track id and subtitle_DoWork acts only when it is true.
		/// </summary>
		private bool currentSubtitle;

		/// <summary>
		/// Created once on first use of the catch-up menu and reused after that; the timeshift menu
		/// requires it to exist.
		/// </summary>
		private CatchUpDialog chCatchUp;

		/// <summary>
		/// Stored by PlayCatchupUri and returned by getCatchupDuration.
		/// </summary>
		public int catchupDurationMinutes;

		/// <summary>
		/// When true, every playback link has its "https" text replaced by "http" before a Media is
		/// built.
		/// </summary>
		public bool forceInsecure;

		/// <summary>
		/// Set only by the command-line switch checked in the constructor; it alone decides whether
		/// the On Demand menu is enabled and visible.
		/// </summary>
		private bool scoffLaw;

		public wInPTV()
		{
			// LibVLC native libraries must be loaded before any LibVLC object is created below;
			// the designer skips this step.
			if (!base.DesignMode)
			{
				LibVLCSharp.Shared.Core.Initialize();
			}
			// Controls must exist before the player is attached to vlcMainControl and before the
			// shortcut keys are assigned.
			InitializeComponent();
			// Compared case-insensitively, so "-ScoffLaw" also turns the flag on.
			foreach (string a in Environment.GetCommandLineArgs())
			{
				if (a.ToLower().Equals("-scofflaw"))
				{
					scoffLaw = true;
				}
			}
			Splash.Owner = this;
			Splash.Show();
			settings = new Settings();
			// The overlay text is green (65280 is 0x00FF00) at opacity 128 of 255, about half.
			libVLC = new LibVLC("--freetype-color=65280", "--freetype-opacity=128");
			fpsLibvlc = new LibVLC();
			// The VideoView must be given the player before playback starts, or the video has no
			// window to draw into.
			mediaPlayer = new MediaPlayer(libVLC);
			vlcMainControl.MediaPlayer = mediaPlayer;
			Text = $"{Application.ProductName} {Application.ProductVersion}";
			appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wInPTV");
			if (!Directory.Exists(appDataDir))
			{
				Directory.CreateDirectory(appDataDir);
			}
			onDemandToolStripMenuItem.Enabled = scoffLaw;
			onDemandToolStripMenuItem.Visible = scoffLaw;
			// These assignments run after InitializeComponent, so they replace any shortcut the
			// designer set on the same items.
			channelSelectToolStripMenuItem.ShortcutKeys = Keys.F1;
			pauseResumeToolStripMenuItem.ShortcutKeys = Keys.F2;
			stopToolStripMenuItem.ShortcutKeys = Keys.F3;
			lastChannelToolStripMenuItem.ShortcutKeys = Keys.F4;
			toggleCastToolStripMenuItem.ShortcutKeys = Keys.F5;
			stopRecordingToolStripMenuItem.ShortcutKeys = Keys.F6;
			subtitlesToolStripMenuItem.ShortcutKeys = Keys.F7;
			takeSnapshotToolStripMenuItem.ShortcutKeys = Keys.F12;
			loadToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.L);
			historyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.H);
			infoToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.I);
			catchUpToolStripMenuItem.ShortcutKeys = Keys.F10;
			timeshiftStreamToolStripMenuItem.ShortcutKeys = Keys.F11;
			playStreamToolStripMenuItem.ShortcutKeys = Keys.F8;
			upToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.U);
			downToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.D);
			muteToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.M);
			settingsToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.S);
			exitToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.X);
			ePGToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.G);
			searchEPGToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.E);
			toggleFullscreenToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F);
			deviceToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.A);
			findChannelToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
			CenterToScreen();
			// Favorites, catch-up favorites and reminders receive the form before anything uses
			// them; the reminder worker started in Load depends on Reminders being initialized
			// here.
			Favorites.Initialize(this);
			Favorites.LoadFavorites();
			CatchupFavorites.Initialize(this);
			CatchupFavorites.LoadFavorites();
			Reminders.Initialize(this);
			HistoryList.ClearHistory();
			// Only when all five connections are empty does the settings dialog open modally, and
			// it opens before the main window is ever shown.
			if (string.IsNullOrEmpty(settings.connection1) && string.IsNullOrEmpty(settings.connection2) && string.IsNullOrEmpty(settings.connection3) && string.IsNullOrEmpty(settings.connection4) && string.IsNullOrEmpty(settings.connection5))
			{
				new SettingsDialogTabbed(this)
				{
					Owner = this,
					Text = "wInPTV Please Configure wInPTV Connections"
				}.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the multi-line stream info text for the marquee. If there are several video or
		/// audio tracks, the last one listed wins. Subtitle names are read from SpuDescription
		/// starting at entry 1, so the first entry is skipped; the same applies to the video and
		/// audio descriptions, whose name is left empty when the stream has no such track.
		/// </summary>
		private string GetMediaInfo()
		{
			uint videoHeight = 0u;
			uint videoWidth = 0u;
			uint videoBitrate = 0u;
			uint audioRate = 0u;
			int subtitleIndex = 1;
			// Rounded to the nearest integer, so 29.97 shows as 30.
			int fps = (int)Math.Round(mediaPlayer.Fps);
			string audioChannel = Enum.GetName(typeof(AudioOutputChannel), mediaPlayer.Channel);
			string videoCodec = string.Empty;
			string audioCodec = string.Empty;
			StringBuilder subtitles = new StringBuilder();
			// With no media loaded, the method returns this fixed message instead of track
			// details.
			if (mediaPlayer.Media == null)
			{
				return "No media info available.";
			}
			foreach (MediaTrack mediaTrack in mediaPlayer.Media.Tracks)
			{
				switch (mediaTrack.TrackType)
				{
				case TrackType.Video:
				{
					VideoTrack video = mediaTrack.Data.Video;
					videoHeight = video.Height;
					videoWidth = video.Width;
					videoBitrate = mediaTrack.Bitrate;
					videoCodec = mediaPlayer.Media.CodecDescription(mediaTrack.TrackType, mediaTrack.Codec);
					break;
				}
				case TrackType.Audio:
					audioRate = mediaTrack.Data.Audio.Rate;
					audioCodec = mediaPlayer.Media.CodecDescription(mediaTrack.TrackType, mediaTrack.Codec);
					break;
				case TrackType.Text:
				{
					string language = ((mediaTrack.Language != null) ? mediaTrack.Language : "Unknown");
					subtitles.Append(Environment.NewLine + mediaPlayer.SpuDescription[subtitleIndex].Name + " " + language);
					subtitleIndex++;
					break;
				}
				}
			}
			string bitrateText = string.Empty;
			// A zero bitrate is left out of the text; for one 1280x720 track at 25 fps with no
			// bitrate, the first line reads "Video: <name> 1280x720 FPS: 25".
			if (videoBitrate > 0)
			{
				bitrateText = " Bitrate: " + videoBitrate;
			}
			return "Video: " + mediaPlayer.VideoTrackDescription.ElementAtOrDefault(1).Name + " " + videoWidth + "x" + videoHeight + bitrateText + " FPS: " + fps + Environment.NewLine + "Video Codec: " + videoCodec + Environment.NewLine + "Audio: " + mediaPlayer.AudioTrackDescription.ElementAtOrDefault(1).Name + "  " + audioChannel + "  Rate: " + audioRate + Environment.NewLine + "Audio Codec: " + audioCodec + subtitles.ToString();
		}

		/// <summary>
		/// Blocks the calling thread for about ten seconds while a throwaway player records the
		/// stream into a temporary file, then reads the frame rate and the size of the last video
		/// track and deletes the file. Returns text such as "1920x1080  50 FPS", or "N/A  0 FPS"
		/// when no video track was found.
		/// </summary>
		public string getStreamInfo(string link)
		{
			// Any previous probe player is disposed first, so at most one exists at a time.
			fpsMediaPlayer?.Dispose();
			fpsMediaPlayer = new MediaPlayer(fpsLibvlc);
			Media media = new Media(fpsLibvlc, link, FromType.FromLocation);
			string probeFile = Path.Combine(appDataDir, "___fps---.mp4");
			// The sout options make LibVLC write the stream to the probe file instead of rendering
			// it, so the probe is neither seen nor heard.
			media.AddOption(":sout=#file{dst=" + probeFile + "}");
			media.AddOption(":sout-keep");
			fpsMediaPlayer.Play(media);
			// Ten seconds gives the stream time to start so that Fps and the track list are filled
			// in.
			Thread.Sleep(10000);
			string resolution = "N/A";
			int fps = (int)Math.Round(fpsMediaPlayer.Fps);
			if (fpsMediaPlayer.Media != null)
			{
				foreach (MediaTrack mediaTrack in fpsMediaPlayer.Media.Tracks)
				{
					if (mediaTrack.TrackType == TrackType.Video)
					{
						VideoTrack video = mediaTrack.Data.Video;
						resolution = $"{video.Width}x{video.Height}";
					}
				}
			}
			fpsMediaPlayer.Stop();
			media.Dispose();
			File.Delete(probeFile);
			return $"{resolution}  {fps} FPS";
		}

		/// <summary>
		/// Sets text, position, size, colour and timeout in one call on the player, then enables
		/// the marquee. A timeout of 0 keeps the text up until another call changes or disables it;
		/// the cast messages pass 4000 or 5000.
		/// </summary>
		public void setMarqueeText(string text, Color color, int size = 52, int timeout = 0, int position = 8)
		{
			this.SafeInvoke(delegate
			{
				mediaPlayer.SetMarqueeString(VideoMarqueeOption.Text, text);
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Position, position);
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Size, size);
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Color, color.ToArgb());
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Timeout, timeout);
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Enable, 1);
			});
		}

		public void setMarqueeTextOff()
		{
			this.SafeInvoke(delegate
			{
				mediaPlayer.SetMarqueeInt(VideoMarqueeOption.Enable, 0);
			});
		}

		/// <summary>
		/// Shows the mute banner when the player is muted and otherwise turns the marquee off, so
		/// calling it also clears any earlier message.
		/// </summary>
		public void setMuteStatus()
		{
			if (mediaPlayer.Mute)
			{
				setMarqueeText("*** Mute ***", Color.Aquamarine);
			}
			else
			{
				setMarqueeTextOff();
			}
		}

		public void setMuteStatusAsync()
		{
			// If a mute update is already waiting, no second one is queued; the pending one reads
			// the mute state when it fires.
			if (!muteStatusThread.IsBusy)
			{
				muteStatusThread.RunWorkerAsync();
			}
		}

		private void muteStatus_DoWork(object sender, DoWorkEventArgs e)
		{
			// The delay lets a message that was just shown stay visible for six seconds before it
			// is replaced.
			Thread.Sleep(6000);
			setMuteStatus();
		}

		public void setSelectedEpgChannel(m3uTreeElements selectedChannel)
		{
			epgSelectedChannel = selectedChannel;
		}

		private void reminder_DoWork(object sender, DoWorkEventArgs e)
		{
			// Polls reminders every 30 seconds for as long as the application runs.
			while (true)
			{
				Thread.Sleep(30000);
				Reminders.CheckReminders();
			}
		}

		/// <summary>
		/// Refuses an element without a link, stops any current playback, records the element as
		/// currently playing and in the history, then plays its link and starts the mute and
		/// subtitle workers.
		/// </summary>
		public void PlayChannel(m3uTreeElements element)
		{
			if (string.IsNullOrEmpty(element.link))
			{
				MessageBox.Show("There was a problem trying to play channel " + element.name + "." + Environment.NewLine + "Maybe provider " + element.providerName + " needs to be refreshed.", "wInPTV Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (mediaPlayer.IsPlaying)
			{
				mediaPlayer.Stop();
			}
			currentlyPlaying = element.DeepCopy();
			string link = element.link;
			if (forceInsecure)
			{
				// Every occurrence is replaced, not only the scheme, and upper-case "HTTPS"
				// becomes lower-case "http".
				link = link.Replace("https", "http").Replace("HTTPS", "http");
			}
			Media media = new Media(libVLC, link, FromType.FromLocation);
			// LibVLC takes the user agent as a media option; its SetUserAgent would append its version.
			if (!string.IsNullOrEmpty(settings.userAgent))
			{
				media.AddOption(":http-user-agent=" + settings.userAgent);
			}
			// Play runs through SafeInvoke because this method is also called from other dialogs.
			this.SafeInvoke(delegate
			{
				mediaPlayer.Play(media);
			});
			if (!muteStatusThread.IsBusy)
			{
				muteStatusThread.RunWorkerAsync();
			}
			HistoryList.AddHistoryEntry(element);
			// Refreshes the history window only when it is open.
			if (chHistory != null)
			{
				chHistory.RefreshUI();
			}
			if (!subtitleThread.IsBusy)
			{
				subtitleThread.RunWorkerAsync();
			}
		}

		public void stopMedia()
		{
			this.SafeInvoke(delegate
			{
				mediaPlayer.Stop();
			});
		}

		private void subtitle_DoWork(object sender, DoWorkEventArgs e)
		{
			// Only a stream with a subtitle already on gets one reapplied; after ten seconds the
			// first text track is picked, or -1 if none, which turns currentSubtitle off.
			if (currentSubtitle)
			{
				Thread.Sleep(10000);
				SetSubtitle(findFirstSubtitle(), (long)settings.subColor);
			}
		}

		/// <summary>
		/// Passes the id straight to SetSpu, where -1 disables subtitles, then records whether a
		/// subtitle is now on; colorVal is not read.
		/// </summary>
		public void SetSubtitle(int subID, long colorVal)
		{
			this.SafeInvoke(delegate
			{
				mediaPlayer.SetSpu(subID);
			});
			if (subID < 0)
			{
				currentSubtitle = false;
			}
			else
			{
				currentSubtitle = true;
			}
		}

		/// <summary>
		/// Returns the id of the first text track in the current media, or -1 when there is none;
		/// it requires mediaPlayer.Media to be set.
		/// </summary>
		public int findFirstSubtitle()
		{
			foreach (MediaTrack track in mediaPlayer.Media.Tracks)
			{
				if (track.TrackType == TrackType.Text)
				{
					return track.Id;
				}
			}
			return -1;
		}

		/// <summary>
		/// Stores the duration before playing, so getCatchupDuration reports it while the catch-up
		/// stream runs.
		/// </summary>
		public void PlayCatchupUri(string link, int durationMinutes)
		{
			catchupDurationMinutes = durationMinutes;
			PlayUri(link);
		}

		public int getCatchupDuration()
		{
			return catchupDurationMinutes;
		}

		/// <summary>
		/// Plays a raw link with the same https rewrite and user-agent handling as PlayChannel, but
		/// it neither stops the current stream first nor touches currentlyPlaying or the history.
		/// </summary>
		public void PlayUri(string link)
		{
			if (forceInsecure)
			{
				link = link.Replace("https", "http").Replace("HTTPS", "http");
			}
			Media media = new Media(libVLC, link, FromType.FromLocation);
			// LibVLC takes the user agent as a media option; its SetUserAgent would append its version.
			if (!string.IsNullOrEmpty(settings.userAgent))
			{
				media.AddOption(":http-user-agent=" + settings.userAgent);
			}
			this.SafeInvoke(delegate
			{
				mediaPlayer.Play(media);
			});
			if (!subtitleThread.IsBusy)
			{
				subtitleThread.RunWorkerAsync();
			}
			if (!muteStatusThread.IsBusy)
			{
				muteStatusThread.RunWorkerAsync();
			}
		}

		private void pauseResumeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mediaPlayer.Pause();
		}

		private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// skipOffset is in seconds and Time in milliseconds, so an offset of 30 moves 30000
			// ms; the designer hides and disables these items.
			mediaPlayer.Time += settings.skipOffset * 1000L;
		}

		private void reverseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mediaPlayer.Time -= settings.skipOffset * 1000L;
		}

		private void stopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mediaPlayer.Stop();
		}

		private void upToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Moves the volume in steps of 10.
			mediaPlayer.Volume += 10;
		}

		private void downToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mediaPlayer.Volume -= 10;
		}

		private void muteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mediaPlayer.ToggleMute();
			// This flag is kept alongside the player's own Mute, which is what setMuteStatus
			// actually reads.
			muteStatus = !muteStatus;
			if (!muteStatusThread.IsBusy)
			{
				muteStatusThread.RunWorkerAsync();
			}
		}

		private void channelSelectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new ChannelSelectDialog(this)
			{
				Owner = this,
				Text = "wInPTV Select Channel"
			}.Show();
		}

		private void findChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new FindChannelDialog(this)
			{
				Owner = this,
				Text = "wInPTV Find Channel"
			}.Show();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The reused catch-up dialog is disposed explicitly before the application exits.
			if (chCatchUp != null)
			{
				chCatchUp.Dispose();
			}
			Application.Exit();
		}

		private void loadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PlaylistDialog playlistDialog = new PlaylistDialog(this);
			playlistDialog.ShowDialog();
		}

		public bool LoadChannelList1()
		{
			return ChannelList.loadChannelList1();
		}

		public bool LoadChannelList2()
		{
			return ChannelList.loadChannelList2();
		}

		public bool LoadChannelList3()
		{
			return ChannelList.loadChannelList3();
		}

		public bool LoadChannelList4()
		{
			return ChannelList.loadChannelList4();
		}

		public bool LoadChannelList5()
		{
			return ChannelList.loadChannelList5();
		}

		public void LoadGuide1()
		{
			Epg.LoadEPG1();
		}

		public void LoadGuide2()
		{
			Epg.LoadEPG2();
		}

		public void LoadGuide3()
		{
			Epg.LoadEPG3();
		}

		public void LoadGuide4()
		{
			Epg.LoadEPG4();
		}

		public void LoadGuide5()
		{
			Epg.LoadEPG5();
		}

		/// <summary>
		/// Passes epgName by ref so that ChannelList.GetLink can hand back a guide name along with
		/// the link.
		/// </summary>
		public string GetLink(string name, string group, string provider, string cuid, ref string epgName)
		{
			return ChannelList.GetLink(name, group, provider, cuid, ref epgName);
		}

		private static MemoryStream GenerateStreamFromString(string value)
		{
			// A null value produces an empty stream.
			return new MemoryStream(Encoding.UTF8.GetBytes(value ?? ""));
		}

		private void wInPTV_Load(object sender, EventArgs e)
		{
			// Applied at Load, so a hardware decoding change in settings takes effect here at
			// start-up.
			mediaPlayer.EnableHardwareDecoding = settings.enableHardwareDecoding;
			if (settings.autoRefresh)
			{
				// The prompt closes by itself after 5000 ms; any result other than Yes opens the
				// playlist dialog instead of refreshing.
				if (MessageBoxEx.Show("Do you want to automatically refresh your providers now?" + Environment.NewLine + "This prompt will auto close within 5 seconds.", "wInPTV Auto Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, 5000u) == DialogResult.Yes)
				{
					// Each active provider is refreshed in turn, and its guide is loaded only when
					// its channel list loaded successfully.
					if (settings.active1 && LoadChannelList1())
					{
						LoadGuide1();
					}
					if (settings.active2 && LoadChannelList2())
					{
						LoadGuide2();
					}
					if (settings.active3 && LoadChannelList3())
					{
						LoadGuide3();
					}
					if (settings.active4 && LoadChannelList4())
					{
						LoadGuide4();
					}
					if (settings.active5 && LoadChannelList5())
					{
						LoadGuide5();
					}
				}
				else
				{
					PlaylistDialog playlistDialog = new PlaylistDialog(this);
					playlistDialog.ShowDialog();
				}
			}
			else
			{
				PlaylistDialog playlistDialog = new PlaylistDialog(this);
				playlistDialog.ShowDialog();
			}
			// The workers are created only here, after the provider prompt; every method that
			// checks IsBusy on them needs Load to have run first.
			reminderThread = new BackgroundWorker();
			reminderThread.DoWork += reminder_DoWork;
			reminderThread.RunWorkerAsync();
			subtitleThread = new BackgroundWorker();
			subtitleThread.DoWork += subtitle_DoWork;
			streamInfoThread = new BackgroundWorker();
			streamInfoThread.DoWork += streamInfo_DoWork;
			muteStatusThread = new BackgroundWorker();
			muteStatusThread.DoWork += muteStatus_DoWork;
			CheckAccounts checkAccounts = new CheckAccounts();
			checkAccounts.CheckAllAccounts();
			Splash.Close();
		}

		private void streamInfo_DoWork(object sender, DoWorkEventArgs e)
		{
			// Drawn smaller and in a different position than the mute banner; it stays up ten
			// seconds, and the mute worker then replaces it six seconds later.
			setMarqueeText(GetMediaInfo(), Color.Aquamarine, 28, 0, 6);
			Thread.Sleep(10000);
			if (!muteStatusThread.IsBusy)
			{
				muteStatusThread.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Both favorite lists are saved on every close path, including the exit menu item.
		/// </summary>
		private void wInPTV_FormClosing(object sender, FormClosingEventArgs e)
		{
			Favorites.SaveFavorites();
			CatchupFavorites.SaveFavorites();
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new SettingsDialogTabbed(this)
			{
				Owner = this,
				Text = "wInPTV Settings"
			}.ShowDialog();
		}

		private void historyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each click opens a new window and replaces the stored reference, so only the most
			// recent window gets refreshed.
			chHistory = new ChannelHistory(this);
			chHistory.Text = "wInPTV Channel History";
			chHistory.Show();
		}

		public void historyClosed()
		{
			chHistory = null;
		}

		private void lastChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// PlayChannel adds the replayed entry to the history again.
			if (!string.IsNullOrEmpty(HistoryList.historyList[1].link))
			{
				PlayChannel(HistoryList.historyList[1]);
			}
		}

		private void ePGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new EpgDialog(this)
			{
				Text = "wInPTV Electronic Program Guide"
			}.Show();
		}

		private void searchEPGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new SearchDialog(this)
			{
				Text = "wInPTV Search Electronic Program Guide"
			}.Show();
		}

		private void vlcMainControl_Resize(object sender, EventArgs e)
		{
		}

		private void fullScreen(bool fullScreen)
		{
			if (fullScreen)
			{
				FullScreen.EnterFullScreenMode(this);
			}
			else
			{
				FullScreen.LeaveFullScreenMode(this);
			}
		}

		private void toggleFullscreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Flips the shared flag first and then enters or leaves fullscreen to match it.
			if (!isFullScreen)
			{
				isFullScreen = true;
				fullScreen(fullScreen: true);
			}
			else
			{
				isFullScreen = false;
				fullScreen(fullScreen: false);
			}
		}

		private void toggleCastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A new Chromecast object is made on each click; the list of found renderers is
			// static, so results persist between clicks.
			Chromecast chromecast = new Chromecast(this);
			if (!castStatus)
			{
				setMarqueeText("Searching for Chromecast renderers on the network (takes about 5 seconds) ...", Color.White, 52, 4000, 0);
				chromecast.DiscoverChromecasts();
				// Sleeps on the UI thread for five seconds to give discovery time to fill the
				// renderer list, so the window does not respond during that time.
				Thread.Sleep(5000);
				if (!muteStatusThread.IsBusy)
				{
					muteStatusThread.RunWorkerAsync();
				}
				if (Chromecast.rendererList.Count <= 0)
				{
					setMarqueeText("There were no Chromecast renderers found on your network!", Color.Red, 52, 5000, 0);
					return;
				}
				// With exactly one renderer, casting starts straight away without asking.
				if (Chromecast.rendererList.Count == 1)
				{
					chromecast.startCasting(0);
					castStatus = true;
					return;
				}
				CastDialog castDialog = new CastDialog(this);
				castDialog.Owner = this;
				castDialog.Text = "wInPTV Select Chromecast Device To Cast To";
				// castStatus stays false if the dialog is cancelled, so the next click searches
				// again.
				if (castDialog.ShowDialog() == DialogResult.OK)
				{
					chromecast.startCasting(castDialog.getChromecastIndex());
					castStatus = true;
				}
			}
			else
			{
				// Local playback is stopped too only when the setting asks for it; casting then
				// stops and the flag is cleared.
				if (settings.shutdownChromecastToggle)
				{
					mediaPlayer.Stop();
				}
				chromecast.stopCasting();
				castStatus = false;
			}
		}

		private void takeSnapshotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string channelName = "Unknown";
			if (currentlyPlaying != null)
			{
				channelName = CleanFileName(currentlyPlaying.name);
			}
			// The file is named wInPTVSnapshot_ followed by the cleaned channel name, an
			// underscore and a 14-digit local timestamp, and is saved as PNG in appDataDir.
			string fileName = Path.Combine(appDataDir, "wInPTVSnapshot_" + channelName + "_" + GetTimestamp(DateTime.Now) + ".png");
			bool wasPlaying = false;
			if (mediaPlayer.State == VLCState.Playing)
			{
				wasPlaying = true;
				// Playback is paused so that the frame is steady; the second Pause resumes it only
				// if it had been playing.
				mediaPlayer.Pause();
			}
			// Zero width and height ask LibVLC for the snapshot at the video's own size, taken
			// from the first video output.
			mediaPlayer.TakeSnapshot(0u, fileName, 0u, 0u);
			if (wasPlaying)
			{
				mediaPlayer.Pause();
			}
		}

		public string GetTimestamp(DateTime value)
		{
			return value.ToString("yyyyMMddHHmmss");
		}

		internal static string CleanFileName(string fileName)
		{
			// Removes each character the platform forbids in file names; on Windows "News: 24/7"
			// becomes "News 247".
			return Path.GetInvalidFileNameChars().Aggregate(fileName, (string current, char c) => current.Replace(c.ToString(), string.Empty));
		}

		public bool IsValidUrl(string s)
		{
			Regex regex = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
			return regex.IsMatch(s);
		}

		private void stopRecordingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Record.StopRecording();
		}

		private void infoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!streamInfoThread.IsBusy)
			{
				streamInfoThread.RunWorkerAsync();
			}
		}

		private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new AudioDeviceDialog(this)
			{
				Owner = this
			}.ShowDialog();
		}

		private void subtitlesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new SubtitleDialog(this)
			{
				Owner = this
			}.ShowDialog();
		}

		private void openStorageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This builds the same folder path as appDataDir.
			string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wInPTV");
			// Mono cannot open a folder through the shell, so on Linux the desktop's opener is asked.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				Process.Start("xdg-open", "\"" + fileName + "\"");
				return;
			}
			// UseShellExecute with the open verb lets Windows open the folder in its file browser.
			Process.Start(new ProcessStartInfo
			{
				FileName = fileName,
				UseShellExecute = true,
				Verb = "open"
			});
		}

		private void catchUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			settings = new Settings();
			// The dialog opens only when at least one of the five providers has catch-up enabled;
			// otherwise a message explains why and closes itself after five seconds.
			if (!settings.catchUp1 && !settings.catchUp2 && !settings.catchUp3 && !settings.catchUp4 && !settings.catchUp5)
			{
				MessageBoxEx.Show("There are no providers that have Catch Up enabled." + Environment.NewLine + "Go to Settings dialog to change.", "wInPTV Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, 5000u);
				return;
			}
			if (chCatchUp == null)
			{
				chCatchUp = new CatchUpDialog(this);
			}
			chCatchUp.Text = "wInPTV Catch Up";
			chCatchUp.Show();
		}

		private void timeshiftStreamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Timeshift is offered only once the catch-up dialog exists, because it controls that
			// dialog's stream.
			if (chCatchUp == null)
			{
				MessageBoxEx.Show("Currently there is no catch-up being streamed." + Environment.NewLine + "Go to the Catch-Up dialog in the toolstrip to start one.", "wInPTV Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, 5000u);
			}
			else
			{
				new CatchupTimeshiftDialog(this)
				{
					Text = "TimeShift"
				}.Show();
			}
		}

		public void setTimeOfCatchupStream(int minutes)
		{
			if (chCatchUp != null)
			{
				// Any exception from the catch-up dialog is swallowed, so a failed seek leaves
				// playback as it was.
				try
				{
					chCatchUp.setTimeOfStream(minutes);
				}
				catch
				{
				}
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox aboutBox = new AboutBox();
			aboutBox.ShowDialog();
		}

		private void playStreamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new PlayStreamDialog(this)
			{
				Owner = this
			}.Show();
		}

		private void moviesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VideoOnDemandMoviesDialog videoOnDemandMoviesDialog = new VideoOnDemandMoviesDialog(this);
			videoOnDemandMoviesDialog.Show();
		}

		private void seriesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VideoOnDemandSeriesDialog videoOnDemandSeriesDialog = new VideoOnDemandSeriesDialog(this);
			videoOnDemandSeriesDialog.Show();
		}

		private void locastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LocalBTVDialog localBTVDialog = new LocalBTVDialog(this);
			localBTVDialog.Show();
		}

		private void hDHRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HdhrDialog hdhrDialog = new HdhrDialog(this);
			hdhrDialog.Show();
		}

		private void resizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ResizeDialog resizeDialog = new ResizeDialog();
			if (resizeDialog.ShowDialog() == DialogResult.OK)
			{
				// Sets the outer size of the form, borders and menu included, not just the video
				// area.
				base.Size = new Size(resizeDialog.width, resizeDialog.height);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menu tree and the VideoView and wires every Click handler along with the
		/// form's Load and FormClosing events; the player is attached later, in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wInPTV));
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ePGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			searchEPGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			channelSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			findChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			toggleFullscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			takeSnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			openStorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pauseResumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			lastChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toggleCastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			stopRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			resizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			subtitlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			playStreamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			reverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			volumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			muteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			playlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			locastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hDHRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			catchUpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			catchUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			timeshiftStreamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			onDemandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			moviesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			seriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			vlcMainControl = new LibVLCSharp.WinForms.VideoView();
			menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)vlcMainControl).BeginInit();
			SuspendLayout();
			menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[9] { fileToolStripMenuItem, controlToolStripMenuItem, volumeToolStripMenuItem, playlistToolStripMenuItem, locastToolStripMenuItem, hDHRToolStripMenuItem, catchUpToolStripMenuItem1, onDemandToolStripMenuItem, aboutToolStripMenuItem });
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
			menuStrip1.Size = new System.Drawing.Size(985, 24);
			menuStrip1.TabIndex = 4;
			menuStrip1.Text = "menuStrip1";
			fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[13] { ePGToolStripMenuItem, searchEPGToolStripMenuItem, toolStripMenuItem3, channelSelectToolStripMenuItem, findChannelToolStripMenuItem, settingsToolStripMenuItem, toolStripMenuItem2, toggleFullscreenToolStripMenuItem, takeSnapshotToolStripMenuItem, infoToolStripMenuItem, openStorageToolStripMenuItem, toolStripSeparator3, exitToolStripMenuItem });
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			fileToolStripMenuItem.Text = "File";
			ePGToolStripMenuItem.Name = "ePGToolStripMenuItem";
			ePGToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			ePGToolStripMenuItem.Text = "EPG";
			ePGToolStripMenuItem.Click += new System.EventHandler(ePGToolStripMenuItem_Click);
			searchEPGToolStripMenuItem.Name = "searchEPGToolStripMenuItem";
			searchEPGToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			searchEPGToolStripMenuItem.Text = "Search EPG";
			searchEPGToolStripMenuItem.Click += new System.EventHandler(searchEPGToolStripMenuItem_Click);
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
			channelSelectToolStripMenuItem.Name = "channelSelectToolStripMenuItem";
			channelSelectToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			channelSelectToolStripMenuItem.Text = "Channel Select";
			channelSelectToolStripMenuItem.Click += new System.EventHandler(channelSelectToolStripMenuItem_Click);
			findChannelToolStripMenuItem.Name = "findChannelToolStripMenuItem";
			findChannelToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C);
			findChannelToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			findChannelToolStripMenuItem.Text = "Find Channel";
			findChannelToolStripMenuItem.Click += new System.EventHandler(findChannelToolStripMenuItem_Click);
			settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			settingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			settingsToolStripMenuItem.Text = "Settings";
			settingsToolStripMenuItem.Click += new System.EventHandler(settingsToolStripMenuItem_Click);
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
			toggleFullscreenToolStripMenuItem.Name = "toggleFullscreenToolStripMenuItem";
			toggleFullscreenToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			toggleFullscreenToolStripMenuItem.Text = "Toggle Fullscreen";
			toggleFullscreenToolStripMenuItem.Click += new System.EventHandler(toggleFullscreenToolStripMenuItem_Click);
			takeSnapshotToolStripMenuItem.Name = "takeSnapshotToolStripMenuItem";
			takeSnapshotToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			takeSnapshotToolStripMenuItem.Text = "Take Snapshot";
			takeSnapshotToolStripMenuItem.Click += new System.EventHandler(takeSnapshotToolStripMenuItem_Click);
			infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			infoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
			infoToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			infoToolStripMenuItem.Text = "Stream Info";
			infoToolStripMenuItem.Click += new System.EventHandler(infoToolStripMenuItem_Click);
			openStorageToolStripMenuItem.Name = "openStorageToolStripMenuItem";
			openStorageToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			openStorageToolStripMenuItem.Text = "Open Storage";
			openStorageToolStripMenuItem.Click += new System.EventHandler(openStorageToolStripMenuItem_Click);
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			exitToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			exitToolStripMenuItem.Text = "Exit";
			exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
			controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[12] { pauseResumeToolStripMenuItem, stopToolStripMenuItem, lastChannelToolStripMenuItem, toggleCastToolStripMenuItem, stopRecordingToolStripMenuItem, toolStripSeparator2, resizeToolStripMenuItem, subtitlesToolStripMenuItem, playStreamToolStripMenuItem, toolStripSeparator4, forwardToolStripMenuItem, reverseToolStripMenuItem });
			controlToolStripMenuItem.Name = "controlToolStripMenuItem";
			controlToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			controlToolStripMenuItem.Text = "Control";
			pauseResumeToolStripMenuItem.Name = "pauseResumeToolStripMenuItem";
			pauseResumeToolStripMenuItem.ShortcutKeyDisplayString = "F2";
			pauseResumeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			pauseResumeToolStripMenuItem.Text = "Toggle Pause";
			pauseResumeToolStripMenuItem.Click += new System.EventHandler(pauseResumeToolStripMenuItem_Click);
			stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			stopToolStripMenuItem.ShortcutKeyDisplayString = "F3";
			stopToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			stopToolStripMenuItem.Text = "Stop";
			stopToolStripMenuItem.Click += new System.EventHandler(stopToolStripMenuItem_Click);
			lastChannelToolStripMenuItem.Name = "lastChannelToolStripMenuItem";
			lastChannelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			lastChannelToolStripMenuItem.Text = "Previous Channel";
			lastChannelToolStripMenuItem.Click += new System.EventHandler(lastChannelToolStripMenuItem_Click);
			toggleCastToolStripMenuItem.Name = "toggleCastToolStripMenuItem";
			toggleCastToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			toggleCastToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			toggleCastToolStripMenuItem.Text = "Toggle Cast";
			toggleCastToolStripMenuItem.Click += new System.EventHandler(toggleCastToolStripMenuItem_Click);
			stopRecordingToolStripMenuItem.Name = "stopRecordingToolStripMenuItem";
			stopRecordingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			stopRecordingToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			stopRecordingToolStripMenuItem.Text = "Stop Recording";
			stopRecordingToolStripMenuItem.Click += new System.EventHandler(stopRecordingToolStripMenuItem_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(171, 6);
			resizeToolStripMenuItem.Name = "resizeToolStripMenuItem";
			resizeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
			resizeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			resizeToolStripMenuItem.Text = "Resize";
			resizeToolStripMenuItem.Click += new System.EventHandler(resizeToolStripMenuItem_Click);
			subtitlesToolStripMenuItem.Name = "subtitlesToolStripMenuItem";
			subtitlesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
			subtitlesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			subtitlesToolStripMenuItem.Text = "Subtitles";
			subtitlesToolStripMenuItem.Click += new System.EventHandler(subtitlesToolStripMenuItem_Click);
			playStreamToolStripMenuItem.Name = "playStreamToolStripMenuItem";
			playStreamToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			playStreamToolStripMenuItem.Text = "Play Stream";
			playStreamToolStripMenuItem.Click += new System.EventHandler(playStreamToolStripMenuItem_Click);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(171, 6);
			forwardToolStripMenuItem.Enabled = false;
			forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
			forwardToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			forwardToolStripMenuItem.Text = "Forward";
			forwardToolStripMenuItem.Visible = false;
			forwardToolStripMenuItem.Click += new System.EventHandler(forwardToolStripMenuItem_Click);
			reverseToolStripMenuItem.Enabled = false;
			reverseToolStripMenuItem.Name = "reverseToolStripMenuItem";
			reverseToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			reverseToolStripMenuItem.Text = "Reverse";
			reverseToolStripMenuItem.Visible = false;
			reverseToolStripMenuItem.Click += new System.EventHandler(reverseToolStripMenuItem_Click);
			volumeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[5] { upToolStripMenuItem, downToolStripMenuItem, muteToolStripMenuItem, toolStripSeparator1, deviceToolStripMenuItem });
			volumeToolStripMenuItem.Name = "volumeToolStripMenuItem";
			volumeToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
			volumeToolStripMenuItem.Text = "Audio";
			upToolStripMenuItem.Name = "upToolStripMenuItem";
			upToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+U";
			upToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			upToolStripMenuItem.Text = "Up";
			upToolStripMenuItem.Click += new System.EventHandler(upToolStripMenuItem_Click);
			downToolStripMenuItem.Name = "downToolStripMenuItem";
			downToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+D";
			downToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			downToolStripMenuItem.Text = "Down";
			downToolStripMenuItem.Click += new System.EventHandler(downToolStripMenuItem_Click);
			muteToolStripMenuItem.Name = "muteToolStripMenuItem";
			muteToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+M";
			muteToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			muteToolStripMenuItem.Text = "Toggle Mute";
			muteToolStripMenuItem.Click += new System.EventHandler(muteToolStripMenuItem_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
			deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
			deviceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			deviceToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			deviceToolStripMenuItem.Text = "Device";
			deviceToolStripMenuItem.Visible = false;
			deviceToolStripMenuItem.Click += new System.EventHandler(deviceToolStripMenuItem_Click);
			playlistToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { loadToolStripMenuItem, historyToolStripMenuItem });
			playlistToolStripMenuItem.Name = "playlistToolStripMenuItem";
			playlistToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
			playlistToolStripMenuItem.Text = "Playlist";
			loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			loadToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+L";
			loadToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			loadToolStripMenuItem.Text = "Load";
			loadToolStripMenuItem.Click += new System.EventHandler(loadToolStripMenuItem_Click);
			historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			historyToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+H";
			historyToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			historyToolStripMenuItem.Text = "Channel History";
			historyToolStripMenuItem.Click += new System.EventHandler(historyToolStripMenuItem_Click);
			locastToolStripMenuItem.Name = "locastToolStripMenuItem";
			locastToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
			locastToolStripMenuItem.Text = "LocalBTV";
			locastToolStripMenuItem.Click += new System.EventHandler(locastToolStripMenuItem_Click);
			hDHRToolStripMenuItem.Name = "hDHRToolStripMenuItem";
			hDHRToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			hDHRToolStripMenuItem.Text = "HDHR";
			hDHRToolStripMenuItem.Click += new System.EventHandler(hDHRToolStripMenuItem_Click);
			catchUpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { catchUpToolStripMenuItem, timeshiftStreamToolStripMenuItem });
			catchUpToolStripMenuItem1.Name = "catchUpToolStripMenuItem1";
			catchUpToolStripMenuItem1.Size = new System.Drawing.Size(70, 20);
			catchUpToolStripMenuItem1.Text = "Catch-Up";
			catchUpToolStripMenuItem.Name = "catchUpToolStripMenuItem";
			catchUpToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			catchUpToolStripMenuItem.Text = "Catch Up";
			catchUpToolStripMenuItem.Click += new System.EventHandler(catchUpToolStripMenuItem_Click);
			timeshiftStreamToolStripMenuItem.Name = "timeshiftStreamToolStripMenuItem";
			timeshiftStreamToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			timeshiftStreamToolStripMenuItem.Text = "Timeshift Stream";
			timeshiftStreamToolStripMenuItem.Click += new System.EventHandler(timeshiftStreamToolStripMenuItem_Click);
			onDemandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { moviesToolStripMenuItem, seriesToolStripMenuItem });
			onDemandToolStripMenuItem.Name = "onDemandToolStripMenuItem";
			onDemandToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
			onDemandToolStripMenuItem.Text = "On Demand";
			moviesToolStripMenuItem.Name = "moviesToolStripMenuItem";
			moviesToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			moviesToolStripMenuItem.Text = "Movies";
			moviesToolStripMenuItem.Click += new System.EventHandler(moviesToolStripMenuItem_Click);
			seriesToolStripMenuItem.Enabled = false;
			seriesToolStripMenuItem.Name = "seriesToolStripMenuItem";
			seriesToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			seriesToolStripMenuItem.Text = "Series";
			seriesToolStripMenuItem.Visible = false;
			seriesToolStripMenuItem.Click += new System.EventHandler(seriesToolStripMenuItem_Click);
			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			aboutToolStripMenuItem.Text = "About";
			aboutToolStripMenuItem.Click += new System.EventHandler(aboutToolStripMenuItem_Click);
			vlcMainControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			vlcMainControl.BackColor = System.Drawing.Color.Black;
			vlcMainControl.Location = new System.Drawing.Point(-11, 37);
			vlcMainControl.Margin = new System.Windows.Forms.Padding(4);
			vlcMainControl.MediaPlayer = null;
			vlcMainControl.Name = "vlcMainControl";
			vlcMainControl.Size = new System.Drawing.Size(996, 557);
			vlcMainControl.TabIndex = 5;
			vlcMainControl.Text = "videoView1";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(985, 592);
			base.Controls.Add(vlcMainControl);
			base.Controls.Add(menuStrip1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MainMenuStrip = menuStrip1;
			base.Name = "wInPTV";
			Text = "Form1";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(wInPTV_FormClosing);
			base.Load += new System.EventHandler(wInPTV_Load);
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)vlcMainControl).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
