/*
 * Finds HDHomeRun tuners on the network and builds a channel guide window from the first device
 * found, fetching its discovery data, channel list and guide data once when the form loads.
 * Channels go into a tree with Favorites and Channels roots, and selecting a channel fills the
 * guide list with its unfinished programs, each colored by a keyword-based category. Selecting a
 * program shows its title, times, synopsis and image, while double-clicking a channel hands its
 * stream URL to the main form's PlayUri. The handlers share channelList, guideData,
 * selectedChannel and currentLogo, which the Load handler must fill before any selection can work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using HDHR;

namespace wInPTV
{
    /// <summary>
    /// Homerun class used to view tv using devices 
    /// on your lan that are HdHomerun tuners
    /// </summary>
    public partial class HdhrDialog : Form
    {
        /// <summary>
        /// Raw flag value cast to MessageBoxOptions and passed as the options argument of every
        /// MessageBoxEx.Show call in this dialog.
        /// </summary>
        const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        /// <summary>
        /// Obtained with an "as" cast, so it is null when the caller is not a wInPTV form, and it
        /// is used only to start playback.
        /// </summary>
        wInPTV mainForm;
        /// <summary>
        /// Filled once in the Load handler and then only read.
        /// </summary>
        List<HdHomerunChannel> channelList;
        List<HdHomerunGuideData> guideData;
        /// <summary>
        /// Set by tree selection and read by PopulateGuideData to filter guide data by GuideNumber.
        /// </summary>
        HdHomerunChannel selectedChannel;
        Settings settings;

        /// <summary>
        /// Resolved from setting names in the Load handler; Color.FromName gives a color whose ARGB
        /// components are all zero for a name it does not know.
        /// </summary>
        Color sportsColor;
        Color movieColor;
        Color seriesColor;
        Color newsColor;
        Color soapColor;
        Color scienceColor;
        Color documentaryColor;
        Color talkColor;

        /// <summary>
        /// URL of the last image requested, so that consecutive programs sharing an image do not
        /// reload it; it is reset whenever the picture is cleared.
        /// </summary>
        string currentLogo = string.Empty;

        /// <summary>
        /// Keywords are matched as substrings of the lowercased title or synopsis, so every entry
        /// must be lowercase to ever match.
        /// </summary>
        public List<string> sportsList = new List<string>()
        {
            "football",
            "baseball",
            "hockey",
            "tennis",
            "soccer",
            "swimming",
            "gymnastics",
        };

        public List<string> movieList = new List<string>()
        {
            "movie",
            "feature film",
        };

        /// <summary>
        /// Any match here gives the soap color, unless a higher-priority category also matched.
        /// </summary>
        public List<string> soapList = new List<string>()
        {
            "young and the restless",
            "bold and the beautiful",
            "days of our lives",
            "general hospital",
            "one life to live",
            "all my children",
        };

        /// <summary>
        /// Talk outranks news, soap and the later categories in AddProgram's color choice.
        /// </summary>
        public List<string> talkList = new List<string>()
        {
            "the talk",
            "late show with stephen colbert",
            "the view",
            "wendy williams show",
            "dr. phil",
            "dr. oz show",
            "good morning america",
            "live with kelly and ryan",
            "the today show",
            "oprah winfrey show",
            "kelly clarkson show",
            "ellen degeneres show",
            "drew barrymore show"
        };


        public HdhrDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = callingForm as wInPTV;
            settings = new Settings();
            // Centering is done here, after InitializeComponent has set the form's size.
            CenterToParent();
        }

        /// <summary>
        /// Reports OK and disposes the form directly instead of relying on Close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// On a detection exception or a null device list the dialog shows a warning, sets Cancel,
        /// disposes itself and stops, so no later step runs.
        /// </summary>
        private void HdhrDialog_Load(object sender, EventArgs e)
        {
            List<HdHomerunDevice> devList = null;

            try
            {
                devList = HdHomerun.GetHdHomerunDeviceList();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Exception detecting HdHomeRun devices: " + ex.Message, "wInPTV Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, TopMostOption, 5000);
                DialogResult = DialogResult.Cancel;
                this.Dispose();
                return;
            }

            if (devList == null)
            {
                MessageBoxEx.Show("No HdHomeRun devices were detected on your network.", "wInPTV Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, TopMostOption, 5000);
                DialogResult = DialogResult.Cancel;
                this.Dispose();
                return;
            }

            // Colors are read only after a device list exists, so failed loads never touch the
            // settings.
            sportsColor = Color.FromName(settings.sportsColor);
            movieColor = Color.FromName(settings.moviesColor);
            seriesColor = Color.FromName(settings.seriesColor);
            newsColor = Color.FromName(settings.newsColor);
            soapColor = Color.FromName(settings.soapColor);
            scienceColor = Color.FromName(settings.scienceColor);
            documentaryColor = Color.FromName(settings.documentaryColor);
            talkColor = Color.FromName(settings.talkColor);

            // Only the first device is used, and its discovery result feeds both the channel and
            // the guide requests.
            HdHomerunDevice dev = devList[0];
            HdHomerunDiscovery disc = HdHomerun.GetHdHomerunDiscovery(dev);

            channelList = HdHomerun.GetHdHomerunChannelList(disc);

            guideData = HdHomerun.GetHdHomerunGuide(disc);

            // Columns are rebuilt before the channel tree is filled.
            GuideDataInitialize();

            LoadChannels();
        }

        /// <summary>
        /// ListView.Clear removes columns as well as items, so the four designer headers are added
        /// back each time the list is cleared; PopulateGuideData relies on this before every
        /// refill.
        /// </summary>
        private void GuideDataInitialize()
        {
            this.lvGuideData.Clear();
            this.rtxTitle.Clear();
            this.rtxtDescription.Clear();

            this.lvGuideData.Columns.AddRange
            (
              new ColumnHeader[] {
                this.colDate,
                this.colStartTime, 
                this.colEndTime,
                this.colProgName }
            );
        }

        /// <summary>
        /// Rebuilds the tree with Favorites at index 0 and Channels at index 1; for example
        /// GuideNumber 5.1, GuideName Local and HD 1 gives the node "5.1 Local (HD)".
        /// </summary>
        private void LoadChannels()
        {
            this.tvChannels.Nodes.Clear();
            this.lvGuideData.Clear();
            this.rtxtDescription.Clear();

            // Suppresses redrawing until EndUpdate while many nodes are added.
            this.tvChannels.BeginUpdate();

            TreeNode favoritesNode = new TreeNode("Favorites");
            this.tvChannels.Nodes.Add(favoritesNode);

            TreeNode channelsNode = new TreeNode("Channels");
            this.tvChannels.Nodes.Add(channelsNode);

            foreach (HdHomerunChannel ch in channelList)
            {             
                string strName = ch.GuideNumber + " " + ch.GuideName;
                if (ch.HD == 1)
                    strName += " (HD)";

                TreeNode chNode = new TreeNode(strName);
                // Only channel nodes carry a Tag; the two root nodes keep a null Tag, which the
                // selection handlers use to tell them apart.
                chNode.Tag = ch;

                if (ch.Favorite == 1)
                    favoritesNode.Nodes.Add(chNode);
                else
                    channelsNode.Nodes.Add(chNode);
            }

            // Index 0 is the Favorites root, so favorites start expanded while Channels stays
            // collapsed.
            this.tvChannels.Nodes[0].Expand();

            this.tvChannels.EndUpdate();
        }

        /// <summary>
        /// Clears the picture and currentLogo first so the new channel's first program always loads
        /// its image; selecting a root node leaves the guide list and selectedChannel as they were.
        /// </summary>
        private void tvChannels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            picLogo.Image = null;
            picLogo.Invalidate();
            currentLogo = string.Empty;

            TreeNode chanNode = this.tvChannels.SelectedNode;

            if (chanNode.Tag is HdHomerunChannel)
            {
                selectedChannel = (HdHomerunChannel)chanNode.Tag;
                PopulateGuideData();
            }
        }

        private void tvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode chanNode = this.tvChannels.SelectedNode;
            // A root node's null Tag gives null here, which the check below turns into no action.
            selectedChannel = (HdHomerunChannel)chanNode.Tag;

            if (selectedChannel == null)
                return;

            string uri = selectedChannel.URL;
            
            // Channels with no URL are ignored.
            if (!string.IsNullOrEmpty(uri))
                mainForm.PlayUri(uri);
        }

        /// <summary>
        /// Scans all guide data for entries whose GuideNumber equals the selected channel's and
        /// adds each program; selecting the first row raises SelectedIndexChanged, which fills the
        /// description panes.
        /// </summary>
        private void PopulateGuideData()
        {
            lvGuideData.BeginUpdate();

            this.GuideDataInitialize();

            foreach (HdHomerunGuideData guide in guideData)
            {
                if (guide.GuideNumber == selectedChannel.GuideNumber)
                {
                    foreach (HdHomerunGuideEntry tvProg in guide.guideEntries)
                    {
                        AddProgram(tvProg);
                    }
                }
            }

            if (lvGuideData.Items.Count > 0)
                lvGuideData.Items[0].Selected = true;

            lvGuideData.EndUpdate();
        }

        /// <summary>
        /// Epoch times are converted to local time, and a program whose end is at or before now is
        /// skipped, so only current and future programs appear.
        /// </summary>
        void AddProgram(HdHomerunGuideEntry entry)
        {
            DateTime start = HdHomerun.UnixTimeToDateTime(entry.StartTimeEpoch).ToLocalTime();
            DateTime end = HdHomerun.UnixTimeToDateTime(entry.EndTimeEpoch).ToLocalTime();

            // check if program is alread finished
            if (end <= DateTime.Now)
                return;

            ListViewItem item = new ListViewItem();

            // Each keyword loop sets its flag when any keyword occurs in the title, or failing
            // that in a non-null synopsis.
            bool sports = false;
            bool movie = false;
            bool series = false;
            bool news = false;
            bool soap = false;
            bool science = false;
            bool documentary = false;
            bool talk = false;

            foreach(string str in sportsList)
            {
                if (entry.Title.ToLower().Contains(str))
                    sports = true;
                else if ((entry.Synopsis != null) && (entry.Synopsis.ToLower().Contains(str)))
                    sports = true;
            }

            foreach (string str in movieList)
            {
                if (entry.Title.ToLower().Contains(str))
                    movie = true;
                else if ((entry.Synopsis != null) && (entry.Synopsis.ToLower().Contains(str)))
                    movie = true;
            }

            foreach (string str in soapList)
            {
                if (entry.Title.ToLower().Contains(str))
                    soap = true;
                else if ((entry.Synopsis != null) && (entry.Synopsis.ToLower().Contains(str)))
                    soap = true;
            }

            foreach (string str in talkList)
            {
                if (entry.Title.ToLower().Contains(str))
                    talk = true;
                else if ((entry.Synopsis != null) && (entry.Synopsis.ToLower().Contains(str)))
                    talk = true;
            }

            // Series is flagged when the lowercased title or synopsis matches the pattern passed
            // to ContainsWildcard.
            if (entry.Title.ToLower().ContainsWildcard("s??e??") || ((entry.Synopsis != null) && (entry.Synopsis.ToLower().ContainsWildcard("s??e??"))))
                series = true;
            if (entry.Title.ToLower().Contains("science") || ((entry.Synopsis != null) && (entry.Synopsis.ToLower().ContainsWildcard("science"))))
                science = true;
            if (entry.Title.ToLower().Contains("documentary") || ((entry.Synopsis != null) && (entry.Synopsis.ToLower().ContainsWildcard("documentary"))))
                documentary = true;
            if (entry.Title.ToLower().Contains("news") || ((entry.Synopsis != null) && (entry.Synopsis.ToLower().ContainsWildcard("news"))))
                news = true;

            // Priority is sports, movie, talk, news, soap, science, documentary, series, then
            // WhiteSmoke; for example a title containing "football" with "news" in its synopsis
            // gets the sports color.
            if (sports)
                item.BackColor = this.sportsColor;
            else if (movie)
                item.BackColor = this.movieColor;
            else if (talk)
                item.BackColor = this.talkColor;
            else if (news)
                item.BackColor = this.newsColor;
            else if (soap)
                item.BackColor = this.soapColor;
            else if (science)
                item.BackColor = this.scienceColor;
            else if (documentary)
                item.BackColor = this.documentaryColor;
            else if (series)
                item.BackColor = this.seriesColor;
            else
                item.BackColor = Color.WhiteSmoke;

            // Text and sub-items follow the column order: date, start, end, title.
            item.Text = start.ToLongDateString();
            item.SubItems.Add(start.ToShortTimeString());
            item.SubItems.Add(end.ToShortTimeString());
            item.SubItems.Add(entry.Title);
            // The entry is kept on the row so the selection handler can show its details.
            item.Tag = entry;

            this.lvGuideData.Items.AddRange(new ListViewItem[] { item });
        }

        /// <summary>
        /// Double-clicking the guide only shows a hint, because playback starts from the channel
        /// tree.
        /// </summary>
        private void lvGuideData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MessageBoxEx.Show("Double click on the TV channel to watch this channel!" + Environment.NewLine +
                "This prompt will auto close within 3 seconds.", "wInPTV HDHR", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, TopMostOption, 3000);
        }

        /// <summary>
        /// Both panes are cleared first, so an empty selection leaves them blank.
        /// </summary>
        private void lvGuideData_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.rtxtDescription.Clear();
            this.rtxTitle.Clear();

            if (this.lvGuideData.SelectedItems.Count > 0)
                setProgramDescription((HdHomerunGuideEntry)this.lvGuideData.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Backslashes are stripped from the title; for a program now airing, the remaining time
        /// adds one minute, so at 8:10 with a 9:00 stop the text ends "0:51 left".
        /// </summary>
        void setProgramDescription(HdHomerunGuideEntry prog)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(prog.Title);
            this.rtxTitle.Text = sb.ToString().Replace(@"\", string.Empty);

            DateTime startTime = HdHomerun.UnixTimeToDateTime(prog.StartTimeEpoch).ToLocalTime();
            DateTime stopTime = HdHomerun.UnixTimeToDateTime(prog.EndTimeEpoch).ToLocalTime();

            StringBuilder sbProgramDescription = new StringBuilder();

            if (DateTime.Now >= startTime && DateTime.Now < stopTime)
            {
                TimeSpan remainT = stopTime.Subtract(DateTime.Now.AddMinutes(-1));
                sbProgramDescription.Append("Start: " + startTime.ToShortTimeString() +
                    "  Stop: " + stopTime.ToShortTimeString() +
                    "   " + remainT.ToString("h':'mm") + " left");
            }
            else
            {
                sbProgramDescription.Append("Start: " + startTime.ToShortTimeString() + "  Stop: " + stopTime.ToShortTimeString());
            }
            sbProgramDescription.Append(Environment.NewLine + prog.Synopsis);
            // Removing a space after each line break and trimming tidies the synopsis; the caller
            // has already cleared the box, so += starts from empty.
            this.rtxtDescription.Text += sbProgramDescription.ToString().Replace("\n ", "\n").Trim();

            if (prog.ImageURL != null && prog.ImageURL.Length > 0)
            {
                // LoadAsync fetches the image in the background, and only a URL different from the
                // current one is requested.
                if (currentLogo != prog.ImageURL)
                {
                    picLogo.LoadAsync(prog.ImageURL);
                    currentLogo = prog.ImageURL;
                }
            }
            else
            {
                // With no image URL the picture and the cached URL are cleared.
                picLogo.Image = null;
                currentLogo = string.Empty;
                picLogo.Invalidate();
            }
        }
    }
}
