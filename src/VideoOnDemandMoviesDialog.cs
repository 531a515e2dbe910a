/*
 * Browses movie catalogs from up to five configured providers through their player_api.php
 * endpoint, then shows, plays or downloads a chosen movie. On load, provider nodes are added to
 * the tree, each with its categories as children. Selecting a category finds the provider's
 * settings slot from the parent node's text and fetches that category's movies into the list.
 * Selecting a row fetches its detail into the title, description and picture. A double-click hands
 * a stream URI to the main form, and the right-click menu downloads the file. The provider name
 * kept in lvVodData.Tag ties list rows back to credentials.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace wInPTV
{
    public partial class VideoOnDemandMoviesDialog : Form
    {
        /// <summary>
        /// Downloads are written under this folder in local application data, named by
        /// downloadToolStripMenuItem_Click.
        /// </summary>
        private static string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wInPTV");

        /// <summary>
        /// Cast constant passed as the options argument to every MessageBoxEx call in this dialog.
        /// </summary>
        private const MessageBoxOptions MessageBoxTopMost = (MessageBoxOptions)0x40000;

        IContainer components;

        /// <summary>
        /// Set by an `as` cast in the constructor, so it is null when the calling form is not a
        /// wInPTV; PlayMovie calls through it.
        /// </summary>
        private wInPTV mainForm = null;
        /// <summary>
        /// Read once at construction; its numbered fields (vodN, vodUrlN, userN, passN, nameN)
        /// describe provider slots 1 to 5.
        /// </summary>
        private Settings settings;

        /// <summary>
        /// Filled by reference in GetVodMovieCategories; stays null, or keeps its earlier array,
        /// when that request fails. Fields 28 to 31 do the same for slots 2 to 5.
        /// </summary>
        private Vod_Category[] vodMovieCategories1;
        private Vod_Category[] vodMovieCategories2;
        private Vod_Category[] vodMovieCategories3;
        private Vod_Category[] vodMovieCategories4;
        private Vod_Category[] vodMovieCategories5;

        private TreeView vodStreams;
        private Button btnClose;
        private ListView lvVodData;
        private ColumnHeader colName;
        private ColumnHeader colType;
        private ColumnHeader colRating10;
        private ColumnHeader colRating5;
        private PictureBox picLogo;
        private RichTextBox rtxTitle;
        private RichTextBox rtxtDescription;
        private ContextMenuStrip ctxGuide;
        private ToolStripMenuItem downloadToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;

        public VideoOnDemandMoviesDialog(Form callingForm)
        {
            InitializeComponent();
            // Callers that are not wInPTV still get a working dialog for browsing, but playback
            // has no target.
            mainForm = callingForm as wInPTV;
            settings = new Settings();
            CenterToParent();
        }

        /// <summary>
        /// Rebuilds the tree from scratch, one top node per provider slot, in slot order 1 to 5. A
        /// slot is loaded only when its vod flag is set and its channel list has a first entry with
        /// a non-empty link. BeginUpdate and EndUpdate keep the tree from redrawing while nodes
        /// arrive.
        /// </summary>
        private void LoadVod()
        {
            vodStreams.Nodes.Clear();
            vodStreams.BeginUpdate();

            if (settings.vod1 && ChannelList.channelList1.Count > 0 && !(String.IsNullOrEmpty(ChannelList.channelList1[0].link)))
            {
                LoadProvider1();
            }
            if (settings.vod2 && ChannelList.channelList2.Count > 0 && !(String.IsNullOrEmpty(ChannelList.channelList2[0].link)))
            {
                LoadProvider2();
            }
            if (settings.vod3 && ChannelList.channelList3.Count > 0 && !(String.IsNullOrEmpty(ChannelList.channelList3[0].link)))
            {
                LoadProvider3();
            }
            if (settings.vod4 && ChannelList.channelList4.Count > 0 && !(String.IsNullOrEmpty(ChannelList.channelList4[0].link)))
            {
                LoadProvider4();
            }
            if (settings.vod5 && ChannelList.channelList5.Count > 0 && !(String.IsNullOrEmpty(ChannelList.channelList5[0].link)))
            {
                LoadProvider5();
            }

            vodStreams.EndUpdate();
        }

        /// <summary>
        /// Fetches the provider's movie categories and stores them in vodCategories. With url "X",
        /// user "u" and password "p", the request is
        /// "X/player_api.php?username=u&amp;password=p&amp;action=get_vod_categories", and the
        /// values go in unescaped. On any exception a message box names the provider, and
        /// vodCategories is left as it was.
        /// </summary>
        private void GetVodMovieCategories(string url, string userName, string password, string providerName, ref Vod_Category[] vodCategories)
        {
            string videoOnDemandChannelsUrl = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_vod_categories";

            try
            {
                var webResult = WebRequest.Create(videoOnDemandChannelsUrl).GetResponse().GetResponseStream();
                using (var sr = new StreamReader(webResult))
                {
                    var vodEntriesJson = sr.ReadToEnd();
                    // Expects a JSON array at the top level; a JSON null body gives a null array,
                    // which LoadProviderN treats as empty.
                    vodCategories = JsonConvert.DeserializeObject<Vod_Category[]>(vodEntriesJson);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to get the VOD categories for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 3000);
            }
        }

        /// <summary>
        /// Builds the stream path as url/movie/user/password/id.extension; StreamID 42 with
        /// extension "mkv" ends in "/movie/u/p/42.mkv". This is the same form the download handler
        /// builds.
        /// </summary>
        private void PlayMovie(string url, String userName, String password, Vod_Movie_Entry vme)
        {
            string uri = url + "/movie/" + userName + "/" + password + "/" + vme.StreamID.ToString() + "." + vme.ContainerExtension;
            mainForm.PlayUri(uri);
        }

        /// <summary>
        /// Fetches the movies in one category using get_vod_streams with the category's Id. Returns
        /// null after showing a message box on any failure, so callers must check before use.
        /// </summary>
        private Vod_Movie_Entry[] GetVodMovieEntries(string url, string userName, string password, string providerName, Vod_Category vodCategory)
        {
            Vod_Movie_Entry[] vmEntries = null;

            // This local named settings hides the Settings field inside this method; nulls are
            // skipped and unknown JSON keys are ignored.
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            string TVChannelsUrl = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_vod_streams&category_id=" + vodCategory.Id;

            try
            {
                var webResult = WebRequest.Create(TVChannelsUrl).GetResponse().GetResponseStream();
                using (var sr = new System.IO.StreamReader(webResult))
                {
                    var vodEntriesJson = sr.ReadToEnd();
                    vmEntries = JsonConvert.DeserializeObject<Vod_Movie_Entry[]>(vodEntriesJson, settings);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to get the VOD Movie Entries for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 3000);
                return null;
            }

            return vmEntries;
        }

        /// <summary>
        /// Fetches one movie's detail with get_vod_info for its StreamID. The JSON is read into the
        /// VodMovieDetail wrapper, whose "info" object is returned. Returns null after a message
        /// box on failure.
        /// </summary>
        private Vod_Detail_Entry GetVodMovieDetail(string url, string userName, string password, string providerName, Vod_Movie_Entry vme)
        {
            VodMovieDetail vmDetail = null;

            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            string videoOnDemandMovieDetailUrl = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_vod_info&vod_id=" + vme.StreamID.ToString();

            try
            {
                var webResult = WebRequest.Create(videoOnDemandMovieDetailUrl).GetResponse().GetResponseStream();
                using (var sr = new StreamReader(webResult))
                {
                    var vodDetailJson = sr.ReadToEnd();
                    vmDetail = JsonConvert.DeserializeObject<VodMovieDetail>(vodDetailJson, settings);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to get the VOD movie detail for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 3000);
                return null;
            }

            // An empty body deserializes to null, which gives no detail.
            return vmDetail?.Vde;
        }

        /// <summary>
        /// Refills the list with one row per entry, and vmentries must not be null. Subitems go in
        /// the column order set by VodDataInitialize: name, title-cased type, 10-point rating,
        /// 5-point rating. Each row's Tag keeps its entry for the selection, double-click and
        /// download handlers.
        /// </summary>
        private void PopulateVodMovieData(Vod_Movie_Entry[] vmentries)
        {
            lvVodData.BeginUpdate();
            VodDataInitialize();

            foreach (Vod_Movie_Entry vod in vmentries)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = vod.Name;
                // ToTitleCase uses the current culture; "movie" becomes "Movie".
                lvi.SubItems.Add(CultureInfo.CurrentCulture.TextInfo.ToTitleCase(vod.StreamType));
                lvi.SubItems.Add(vod.Rating.ToString());
                lvi.SubItems.Add(vod.Rating5Based.ToString());
                lvi.Tag = vod;
                lvVodData.Items.AddRange(new[] { lvi });
            }

            lvVodData.EndUpdate();

            if (lvVodData.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which makes a detail
                // request straight away, so lvVodData.Tag must already name the provider.
                lvVodData.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Loads slot 1 only when its URL, user and password are all non-empty. The categories are
        /// fetched synchronously, then a top node is added with the provider name. That node has no
        /// Tag, so AfterSelect ignores it, and its text is later matched by findProviderNumber.
        /// </summary>
        private void LoadProvider1()
        {
            if (!String.IsNullOrEmpty(settings.vodUrl1) && !String.IsNullOrEmpty(settings.user1) && !String.IsNullOrEmpty(settings.pass1))
            {
                GetVodMovieCategories(settings.vodUrl1, settings.user1, settings.pass1, settings.name1, ref vodMovieCategories1);

                TreeNode tn = new TreeNode(settings.name1);
                vodStreams.Nodes.Add(tn);

                // A failed fetch still leaves the provider node in the tree, just with no
                // children.
                foreach (var vmc in vodMovieCategories1 ?? new Vod_Category[0])
                {
                    TreeNode child = new TreeNode(vmc.Name);
                    child.Tag = vmc;
                    tn.Nodes.Add(child);
                }
            }
        }

        /// <summary>
        /// Same as LoadProvider1, for slot 2 and its fields.
        /// </summary>
        private void LoadProvider2()
        {
            if (!String.IsNullOrEmpty(settings.vodUrl2) && !String.IsNullOrEmpty(settings.user2) && !String.IsNullOrEmpty(settings.pass2))
            {
                GetVodMovieCategories(settings.vodUrl2, settings.user2, settings.pass2, settings.name2, ref vodMovieCategories2);

                TreeNode tn = new TreeNode(settings.name2);
                vodStreams.Nodes.Add(tn);

                foreach (var vmc in vodMovieCategories2 ?? new Vod_Category[0])
                {
                    TreeNode child = new TreeNode(vmc.Name);
                    child.Tag = vmc;
                    tn.Nodes.Add(child);
                }
            }
        }

        /// <summary>
        /// Same as LoadProvider1, for slot 3 and its fields.
        /// </summary>
        private void LoadProvider3()
        {
            if (!String.IsNullOrEmpty(settings.vodUrl3) && !String.IsNullOrEmpty(settings.user3) && !String.IsNullOrEmpty(settings.pass3))
            {
                GetVodMovieCategories(settings.vodUrl3, settings.user3, settings.pass3, settings.name3, ref vodMovieCategories3);

                TreeNode tn = new TreeNode(settings.name3);
                vodStreams.Nodes.Add(tn);

                foreach (var vmc in vodMovieCategories3 ?? new Vod_Category[0])
                {
                    TreeNode child = new TreeNode(vmc.Name);
                    child.Tag = vmc;
                    tn.Nodes.Add(child);
                }
            }
        }

        /// <summary>
        /// Same as LoadProvider1, for slot 4 and its fields.
        /// </summary>
        private void LoadProvider4()
        {
            if (!String.IsNullOrEmpty(settings.vodUrl4) && !String.IsNullOrEmpty(settings.user4) && !String.IsNullOrEmpty(settings.pass4))
            {
                GetVodMovieCategories(settings.vodUrl4, settings.user4, settings.pass4, settings.name4, ref vodMovieCategories4);

                TreeNode tn = new TreeNode(settings.name4);
                vodStreams.Nodes.Add(tn);

                foreach (var vmc in vodMovieCategories4 ?? new Vod_Category[0])
                {
                    TreeNode child = new TreeNode(vmc.Name);
                    child.Tag = vmc;
                    tn.Nodes.Add(child);
                }
            }
        }

        /// <summary>
        /// Same as LoadProvider1, for slot 5 and its fields.
        /// </summary>
        private void LoadProvider5()
        {
            if (!String.IsNullOrEmpty(settings.vodUrl5) && !String.IsNullOrEmpty(settings.user5) && !String.IsNullOrEmpty(settings.pass5))
            {
                GetVodMovieCategories(settings.vodUrl5, settings.user5, settings.pass5, settings.name5, ref vodMovieCategories5);

                TreeNode tn = new TreeNode(settings.name5);
                vodStreams.Nodes.Add(tn);

                foreach (var vmc in vodMovieCategories5 ?? new Vod_Category[0])
                {
                    TreeNode child = new TreeNode(vmc.Name);
                    child.Tag = vmc;
                    tn.Nodes.Add(child);
                }
            }
        }

        /// <summary>
        /// ListView.Clear removes columns as well as items, so the four headers are added back
        /// here. Their order must match the subitem order in PopulateVodMovieData.
        /// </summary>
        private void VodDataInitialize()
        {
            lvVodData.Clear();
            lvVodData.Columns.AddRange(new[] { this.colName, this.colType, this.colRating10, this.colRating5 });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before disposing lets a ShowDialog caller see OK.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// The tree loads during Load, so every enabled provider's category request runs on the UI
        /// thread before the dialog is shown.
        /// </summary>
        private void VideoOnDemandDialog_Load(object sender, EventArgs e)
        {
            VodDataInitialize();
            LoadVod();
        }

        /// <summary>
        /// Plays the double-clicked movie. The provider comes from the list Tag, then the matching
        /// slot supplies URL and credentials.
        /// </summary>
        private void lvVodData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Vod_Movie_Entry vme = lvVodData.SelectedItems[0].Tag as Vod_Movie_Entry;
            if (vme == null)
            {
                return;
            }

            // The provider is the one whose category filled the list, kept in the list's Tag.
            string providerName = (string)lvVodData.Tag;
            // These stay empty when findProviderNumber returns -1, because no case matches; the
            // emptiness check below then skips playback.
            string url = String.Empty, userName = String.Empty, password = String.Empty;

            switch (findProviderNumber(providerName))
            {
                case 1:
                    url = settings.vodUrl1;
                    userName = settings.user1;
                    password = settings.pass1;
                    break;

                case 2:
                    url = settings.vodUrl2;
                    userName = settings.user2;
                    password = settings.pass2;
                    break;

                case 3:
                    url = settings.vodUrl3;
                    userName = settings.user3;
                    password = settings.pass3;
                    break;

                case 4:
                    url = settings.vodUrl4;
                    userName = settings.user4;
                    password = settings.pass4;
                    break;

                case 5:
                    url = settings.vodUrl5;
                    userName = settings.user5;
                    password = settings.pass5;
                    break;
            }

            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
            {
                PlayMovie(url, userName, password, vme);
            }
        }

        /// <summary>
        /// Runs on every selection change, including deselection, so the title, description and
        /// picture are cleared first. Otherwise a previous movie's details would stay on screen. It
        /// then resolves the provider slot like the other handlers and fetches detail
        /// synchronously.
        /// </summary>
        private void lvVodData_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxTitle.Text = String.Empty;
            rtxtDescription.Text = String.Empty;
            picLogo.Image = null;
            picLogo.Invalidate();

            if (lvVodData.SelectedItems.Count > 0)
            {
                Vod_Movie_Entry vme = lvVodData.SelectedItems[0].Tag as Vod_Movie_Entry;
                if (vme == null)
                {
                    return;
                }

                string providerName = (string)lvVodData.Tag;
                string url = String.Empty, userName = String.Empty, password = String.Empty;

                switch (findProviderNumber(providerName))
                {
                    case 1:
                        url = settings.vodUrl1;
                        userName = settings.user1;
                        password = settings.pass1;
                        break;

                    case 2:
                        url = settings.vodUrl2;
                        userName = settings.user2;
                        password = settings.pass2;
                        break;

                    case 3:
                        url = settings.vodUrl3;
                        userName = settings.user3;
                        password = settings.pass3;
                        break;

                    case 4:
                        url = settings.vodUrl4;
                        userName = settings.user4;
                        password = settings.pass4;
                        break;

                    case 5:
                        url = settings.vodUrl5;
                        userName = settings.user5;
                        password = settings.pass5;
                        break;
                }

                if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
                {
                    Vod_Detail_Entry vd = GetVodMovieDetail(url, userName, password, providerName, vme);
                    if (vd == null)
                    {
                        return;
                    }
                    
                    StringBuilder sbTitle = new StringBuilder();
                    // Name and genre are separated by two spaces; MPAA and rating are appended
                    // only when present. A rating of 7.5 adds "  Rating: 7.5", while 0 adds
                    // nothing.
                    sbTitle.Append(vd.Name + "  " + vd.Genre );
                    if (!String.IsNullOrEmpty(vd.MpaaRating))
                    {
                        sbTitle.Append("  MPAA: " + vd.MpaaRating);
                    }
                    if (vd.Rating > 0)
                    {
                        sbTitle.Append("  Rating: " + vd.Rating.ToString());
                    }
                    rtxTitle.Text = sbTitle.ToString();

                    StringBuilder sbDescription = new StringBuilder();
                    sbDescription.Append(vd.Description + Environment.NewLine);

                    // The plot is added only when it differs from the description, using an
                    // ordinal, case-sensitive comparison, so an identical text is not shown twice.
                    if (vd.Plot != null && !vd.Plot.Equals(vd.Description))
                    {
                        sbDescription.Append(vd.Plot + Environment.NewLine);
                    }

                    if (!String.IsNullOrEmpty(vd.ReleaseDate))
                    {
                        // Parsed with the current culture and shown as a short date; text that
                        // does not parse is shown as given.
                        DateTime dt;
                        sbDescription.Append("Release Date: " + (DateTime.TryParse(vd.ReleaseDate, out dt) ? dt.ToShortDateString() : vd.ReleaseDate) + Environment.NewLine);
                    }

                    if (!String.IsNullOrEmpty(vd.Duration))
                    {
                        sbDescription.Append("Running Time: " + vd.Duration + Environment.NewLine);
                    }

                    if (!String.IsNullOrEmpty(vd.Director))
                    {
                        sbDescription.Append("Director: " + vd.Director + Environment.NewLine);
                    }

                    if (!String.IsNullOrEmpty(vd.Actors))
                    {
                        sbDescription.Append("Actors: " + vd.Actors + Environment.NewLine);
                    }

                    rtxtDescription.Text = sbDescription.ToString();

                    // LoadAsync fetches the image without blocking the UI; a later selection
                    // clears picLogo.Image first.
                    if (vd.MovieImage != null && !String.IsNullOrEmpty(vd.MovieImage))
                    {
                        picLogo.LoadAsync(vd.MovieImage);
                    }
                }
            }
        }

        /// <summary>
        /// Provider nodes carry no Vod_Category tag and return early, so only category nodes
        /// trigger a fetch. A category's parent node text is the provider name that picks the
        /// settings slot.
        /// </summary>
        private void vodStreams_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Vod_Category vc = vodStreams.SelectedNode.Tag as Vod_Category;
            if (vc == null)
            {
                return;
            }

            string providerName = vodStreams.SelectedNode.Parent.Text;
            string url = String.Empty, userName = String.Empty, password = String.Empty;

            switch (findProviderNumber(providerName))
            {
                case 1:
                    url = settings.vodUrl1;
                    userName = settings.user1;
                    password = settings.pass1;
                    break;

                case 2:
                    url = settings.vodUrl2;
                    userName = settings.user2;
                    password = settings.pass2;
                    break;

                case 3:
                    url = settings.vodUrl3;
                    userName = settings.user3;
                    password = settings.pass3;
                    break;

                case 4:
                    url = settings.vodUrl4;
                    userName = settings.user4;
                    password = settings.pass4;
                    break;

                case 5:
                    url = settings.vodUrl5;
                    userName = settings.user5;
                    password = settings.pass5;
                    break;
            }

            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
            {
                Vod_Movie_Entry[] vme = GetVodMovieEntries(url, userName, password, providerName, vc);
                if (vme != null)
                {
                    // Set before PopulateVodMovieData, because that method selects the first row
                    // and the selection handler reads this Tag. Set later, the first detail
                    // request would use the previous provider. It changes only when new entries
                    // arrive, so it matches what the list shows.
                    lvVodData.Tag = providerName;
                    PopulateVodMovieData(vme);
                }
            }
        }

        /// <summary>
        /// Matches a provider name against slot names 1 to 5 in order, and the first match wins.
        /// Duplicate names therefore resolve to the lowest slot. The comparison is ordinal and
        /// case-sensitive, and no match gives -1.
        /// </summary>
        private int findProviderNumber(String pName)
        {
            if (pName.Equals(settings.name1)) { return 1; }
            if (pName.Equals(settings.name2)) { return 2; }
            if (pName.Equals(settings.name3)) { return 3; }
            if (pName.Equals(settings.name4)) { return 4; }
            if (pName.Equals(settings.name5)) { return 5; }
            return -1;
        }

        /// <summary>
        /// Only a right click on a row does anything. It selects that row so the download handler's
        /// SelectedItems[0] is the clicked movie, and it opens the menu only for movie rows.
        /// </summary>
        private void lvVodData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) { return; }

            var item = lvVodData.GetItemAt(e.X, e.Y);

            if (item == null) { return; }

            item.Selected = true;

            if (item.Tag is Vod_Movie_Entry)
            {
                ctxGuide.Show(lvVodData, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Downloads the selected movie using the same URI form as PlayMovie. The file name is the
        /// cleaned movie name, "_", a timestamp, ".", and the cleaned extension. On Windows, "Up:
        /// Part 2" with "mp4" becomes "Up Part 2_" plus 14 digits plus ".mp4", placed in
        /// appDataDir.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Vod_Movie_Entry vme = lvVodData.SelectedItems[0].Tag as Vod_Movie_Entry;
            if (vme == null)
            {
                return;
            }

            string providerName = (string)lvVodData.Tag;
            string url = String.Empty, userName = String.Empty, password = String.Empty;
            int providerNum = findProviderNumber(providerName);

            switch (providerNum)
            {
                case 1:
                    url = settings.vodUrl1;
                    userName = settings.user1;
                    password = settings.pass1;
                    break;

                case 2:
                    url = settings.vodUrl2;
                    userName = settings.user2;
                    password = settings.pass2;
                    break;

                case 3:
                    url = settings.vodUrl3;
                    userName = settings.user3;
                    password = settings.pass3;
                    break;

                case 4:
                    url = settings.vodUrl4;
                    userName = settings.user4;
                    password = settings.pass4;
                    break;

                case 5:
                    url = settings.vodUrl5;
                    userName = settings.user5;
                    password = settings.pass5;
                    break;
            }

            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(password))
            {
                string uri = url + "/movie/" + userName + "/" + password + "/" + vme.StreamID.ToString() + "." + vme.ContainerExtension;
                string fileName = Path.Combine(appDataDir, CleanFileName(vme.Name) + "_" + GetTimestamp(DateTime.Now) + "." + CleanFileName(vme.ContainerExtension));

                downloadFile(uri, fileName);
            }
        }

        /// <summary>
        /// Downloads the requested resource asynchronously into the given file.
        /// </summary>
        /// <param name="url">A url to the required resource.</param>
        /// <param name="downloadedFile">The filename to save the downloaded file as.</param>
        private void downloadFile(string url, string downloadedFile)
        {
            // A new WebClient per download, with a fixed User-Agent header set before the request
            // starts.
            var webClient = new WebClient
            {
                Headers =
                {
                    [HttpRequestHeader.UserAgent] = "Mozilla/5.0 (compatible; Googlebot/2.1; +http://www.google.com/bot.html)"
                }
            };
            webClient.DownloadFileCompleted += Completed;

            // DownloadFileAsync returns at once, so the "started" box appears while the transfer
            // runs and Completed reports the result later.
            webClient.DownloadFileAsync(new Uri(url), downloadedFile);
            MessageBoxEx.Show("On-Demand file download started!", "wInPTV On-Demand Download", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 5000);
        }

        /// <summary>
        /// Reports how an asynchronous download ended: a null error, or one with an empty message,
        /// counts as success. Otherwise the error's message is shown.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null || String.IsNullOrEmpty(e.Error.Message))
            {
                MessageBoxEx.Show("On-Demand file download complete!", "wInPTV On-Demand Download", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 5000);
            }
            else
            {
                MessageBoxEx.Show(e.Error.Message, "wInPTV On-Demand Download Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxTopMost, 5000);
            }
        }

        /// <summary>
        /// Removes every character that Path.GetInvalidFileNameChars lists, one character at a
        /// time; "a?b" becomes "ab". A name made only of invalid characters becomes empty.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        /// <summary>
        /// Four-digit year, then two digits each for month, day, 24-hour hour, minute and second.
        /// The 14 digits have no separators, so names sort by time.
        /// </summary>
        private static string GetTimestamp(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// The components container owns ctxGuide, which was created with it, so disposing it
        /// releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires handlers: tree AfterSelect, list SelectedIndexChanged,
        /// MouseDoubleClick and MouseDown, Close and Download clicks, and form Load. ctxGuide is
        /// not assigned as the list's ContextMenuStrip; lvVodData_MouseDown shows it by hand.
        /// </summary>
        private void InitializeComponent()
        {
                this.components = new Container();
                ComponentResourceManager resources = new ComponentResourceManager(typeof(VideoOnDemandMoviesDialog));
                this.vodStreams = new TreeView();
                this.btnClose = new Button();
                this.lvVodData = new ListView();
                this.colName = new ColumnHeader();
                this.colType = new ColumnHeader();
                this.colRating10 = new ColumnHeader();
                this.colRating5 = new ColumnHeader();
                this.picLogo = new PictureBox();
                this.rtxTitle = new RichTextBox();
                this.rtxtDescription = new RichTextBox();
                this.ctxGuide = new ContextMenuStrip(this.components);
                this.downloadToolStripMenuItem = new ToolStripMenuItem();
                this.toolStripMenuItem2 = new ToolStripSeparator();
                ((ISupportInitialize)(this.picLogo)).BeginInit();
                this.ctxGuide.SuspendLayout();
                this.SuspendLayout();
                // 
                // vodStreams
                // 
                this.vodStreams.Location = new Point(11, 14);
                this.vodStreams.Margin = new Padding(4);
                this.vodStreams.Name = "vodStreams";
                this.vodStreams.Size = new Size(417, 366);
                this.vodStreams.TabIndex = 2;
                this.vodStreams.AfterSelect += new TreeViewEventHandler(this.vodStreams_AfterSelect);
                // 
                // btnClose
                // 
                this.btnClose.Location = new Point(570, 641);
                this.btnClose.Margin = new Padding(3, 2, 3, 2);
                this.btnClose.Name = "btnClose";
                this.btnClose.Size = new Size(133, 46);
                this.btnClose.TabIndex = 3;
                this.btnClose.Text = "Close";
                this.btnClose.UseVisualStyleBackColor = true;
                this.btnClose.Click += new EventHandler(this.btnClose_Click);
                // 
                // lvVodData
                // 
                this.lvVodData.Columns.AddRange(new ColumnHeader[] {
                this.colName,
                this.colType,
                this.colRating10,
                this.colRating5});
                this.lvVodData.FullRowSelect = true;
                this.lvVodData.GridLines = true;
                this.lvVodData.HideSelection = false;
                this.lvVodData.Location = new Point(448, 14);
                this.lvVodData.Margin = new Padding(4);
                this.lvVodData.MultiSelect = false;
                this.lvVodData.Name = "lvVodData";
                this.lvVodData.Size = new Size(817, 366);
                this.lvVodData.TabIndex = 6;
                this.lvVodData.UseCompatibleStateImageBehavior = false;
                this.lvVodData.View = View.Details;
                this.lvVodData.SelectedIndexChanged += new EventHandler(this.lvVodData_SelectedIndexChanged);
                this.lvVodData.MouseDoubleClick += new MouseEventHandler(this.lvVodData_MouseDoubleClick);
                this.lvVodData.MouseDown += new MouseEventHandler(this.lvVodData_MouseDown);
                // 
                // colName
                // 
                this.colName.Text = "Name";
                this.colName.Width = 370;
                // 
                // colType
                // 
                this.colType.Text = "Type";
                this.colType.Width = 84;
                // 
                // colRating10
                // 
                this.colRating10.Text = "Rating (10)";
                this.colRating10.Width = 77;
                // 
                // colRating5
                // 
                this.colRating5.Text = "Rating (5)";
                this.colRating5.Width = 77;
                // 
                // picLogo
                // 
                this.picLogo.Location = new Point(1029, 433);
                this.picLogo.Margin = new Padding(3, 2, 3, 2);
                this.picLogo.Name = "picLogo";
                this.picLogo.Size = new Size(237, 197);
                this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
                this.picLogo.TabIndex = 11;
                this.picLogo.TabStop = false;
                // 
                // rtxTitle
                // 
                this.rtxTitle.Font = new Font("Microsoft Sans Serif", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                this.rtxTitle.Location = new Point(11, 384);
                this.rtxTitle.Margin = new Padding(3, 2, 3, 2);
                this.rtxTitle.Multiline = false;
                this.rtxTitle.Name = "rtxTitle";
                this.rtxTitle.ReadOnly = true;
                this.rtxTitle.Size = new Size(1255, 43);
                this.rtxTitle.TabIndex = 10;
                this.rtxTitle.Text = "";
                // 
                // rtxtDescription
                // 
                this.rtxtDescription.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.rtxtDescription.Location = new Point(11, 433);
                this.rtxtDescription.Margin = new Padding(3, 2, 3, 2);
                this.rtxtDescription.Name = "rtxtDescription";
                this.rtxtDescription.ReadOnly = true;
                this.rtxtDescription.Size = new Size(1012, 198);
                this.rtxtDescription.TabIndex = 9;
                this.rtxtDescription.Text = "";
                // 
                // ctxGuide
                // 
                this.ctxGuide.ImageScalingSize = new Size(20, 20);
                this.ctxGuide.Items.AddRange(new ToolStripItem[] {
                this.downloadToolStripMenuItem,
                this.toolStripMenuItem2});
                this.ctxGuide.Name = "ctxGuide";
                this.ctxGuide.Size = new Size(211, 62);
                // 
                // downloadToolStripMenuItem
                // 
                this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
                this.downloadToolStripMenuItem.Size = new Size(210, 24);
                this.downloadToolStripMenuItem.Text = "Download";
                this.downloadToolStripMenuItem.Click += new EventHandler(this.downloadToolStripMenuItem_Click);
                // 
                // toolStripMenuItem2
                // 
                this.toolStripMenuItem2.Name = "toolStripMenuItem2";
                this.toolStripMenuItem2.Size = new Size(207, 6);
                // 
                // VideoOnDemandMoviesDialog
                // 
                this.AutoScaleDimensions = new SizeF(8F, 16F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new Size(1273, 698);
                this.Controls.Add(this.picLogo);
                this.Controls.Add(this.rtxTitle);
                this.Controls.Add(this.rtxtDescription);
                this.Controls.Add(this.lvVodData);
                this.Controls.Add(this.btnClose);
                this.Controls.Add(this.vodStreams);
                this.FormBorderStyle = FormBorderStyle.Fixed3D;
                this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
                this.Margin = new Padding(3, 2, 3, 2);
                this.MaximizeBox = false;
                this.Name = "VideoOnDemandMoviesDialog";
                this.SizeGripStyle = SizeGripStyle.Hide;
                this.Text = "wInPTV Video On Demand Movies";
                this.Load += new EventHandler(this.VideoOnDemandDialog_Load);
                ((ISupportInitialize)(this.picLogo)).EndInit();
                this.ctxGuide.ResumeLayout(false);
                this.ResumeLayout(false);

            }
    }
}
