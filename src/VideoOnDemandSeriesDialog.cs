/*
 * A dialog that lists TV series categories from up to five configured providers and shows the
 * series in a chosen category with their episodes. Construction calls LoadVod, which calls one
 * LoadProvider method per enabled slot; each fetches that provider's categories over HTTP and adds
 * a provider node with category children to the tree. Selecting a category node maps its parent's
 * text back to a provider slot, fetches that category's series, then requests episode details for
 * each series one by one and fills the grouped list. The settings object and the five category
 * arrays are shared across these calls. Every request failure shows a message box and leaves the
 * result null.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace wInPTV
{
    public class VideoOnDemandSeriesDialog : Form
    {
        /// <summary>
        /// Set with an 'as' cast, so it is null when the calling form is not a wInPTV.
        /// </summary>
        wInPTV mainForm;
        /// <summary>
        /// Provides the per-slot enable flags, base URLs, user names, passwords and display names
        /// that every request below reads.
        /// </summary>
        Settings settings;

        /// <summary>
        /// Category results, one array per provider slot. Each stays null until its provider loads
        /// successfully.
        /// </summary>
        Vod_Category[] vodSeriesCategories1;
        Vod_Category[] vodSeriesCategories2;
        Vod_Category[] vodSeriesCategories3;
        Vod_Category[] vodSeriesCategories4;
        Vod_Category[] vodSeriesCategories5;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.RichTextBox rtxTitle;
        private System.Windows.Forms.RichTextBox rtxtDescription;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TreeView seriesCategories;
        private GroupedListControl.GroupListControl glvSeriesData;

        public VideoOnDemandSeriesDialog(Form callingForm)
        {
            InitializeComponent();
            // The controls must exist before LoadVod fills the tree.
            mainForm = callingForm as wInPTV;
            settings = new Settings();

            // Loading runs synchronously inside the constructor, so every category request
            // finishes before the dialog is shown.
            LoadVod();

            this.CenterToParent();
        }

        private void VideoOnDemandSeriesDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the tree from scratch. The provider nodes appear in slot order 1 to 5, and
        /// disabled slots are skipped.
        /// </summary>
        private void LoadVod()
        {
            seriesCategories.Nodes.Clear();
            // BeginUpdate and EndUpdate hold back redrawing while the nodes are added in bulk.
            seriesCategories.BeginUpdate();

            if (settings.vod1)
                LoadProvider1();
            if (settings.vod2)
                LoadProvider2();
            if (settings.vod3)
                LoadProvider3();
            if (settings.vod4)
                LoadProvider4();
            if (settings.vod5)
                LoadProvider5();

            seriesCategories.EndUpdate();
        }

        /// <summary>
        /// A provider is loaded only when its URL, user and password are all non-empty.
        /// LoadProvider2 to LoadProvider5 follow the same steps with their own slot's settings and
        /// array.
        /// </summary>
        private void LoadProvider1()
        {
            if (!string.IsNullOrEmpty(settings.vodUrl1) && !string.IsNullOrEmpty(settings.user1) && !string.IsNullOrEmpty(settings.pass1))
            {
                GetVodSeriesCategories(settings.vodUrl1, settings.user1, settings.pass1, settings.name1, ref vodSeriesCategories1);

                // The provider node is added before the null check, so a failed request still
                // shows the provider, just with no categories under it.
                TreeNode providerNode = new TreeNode(settings.name1);
                seriesCategories.Nodes.Add(providerNode);

                if (vodSeriesCategories1 == null)
                    return;

                foreach (Vod_Category vc in vodSeriesCategories1)
                {
                    TreeNode categoryNode = new TreeNode(vc.Name);
                    // The Tag holds the category object itself. seriesCategories_AfterSelect uses
                    // a non-null Tag to tell category nodes from provider nodes.
                    categoryNode.Tag = vc;
                    providerNode.Nodes.Add(categoryNode);
                }
            }
        }

        private void LoadProvider2()
        {
            if (!string.IsNullOrEmpty(settings.vodUrl2) && !string.IsNullOrEmpty(settings.user2) && !string.IsNullOrEmpty(settings.pass2))
            {
                GetVodSeriesCategories(settings.vodUrl2, settings.user2, settings.pass2, settings.name2, ref vodSeriesCategories2);

                TreeNode providerNode = new TreeNode(settings.name2);
                seriesCategories.Nodes.Add(providerNode);

                if (vodSeriesCategories2 == null)
                    return;

                foreach (Vod_Category vc in vodSeriesCategories2)
                {
                    TreeNode categoryNode = new TreeNode(vc.Name);
                    categoryNode.Tag = vc;
                    providerNode.Nodes.Add(categoryNode);
                }
            }
        }

        private void LoadProvider3()
        {
            if (!string.IsNullOrEmpty(settings.vodUrl3) && !string.IsNullOrEmpty(settings.user3) && !string.IsNullOrEmpty(settings.pass3))
            {
                GetVodSeriesCategories(settings.vodUrl3, settings.user3, settings.pass3, settings.name3, ref vodSeriesCategories3);

                TreeNode providerNode = new TreeNode(settings.name3);
                seriesCategories.Nodes.Add(providerNode);

                if (vodSeriesCategories3 == null)
                    return;

                foreach (Vod_Category vc in vodSeriesCategories3)
                {
                    TreeNode categoryNode = new TreeNode(vc.Name);
                    categoryNode.Tag = vc;
                    providerNode.Nodes.Add(categoryNode);
                }
            }
        }

        private void LoadProvider4()
        {
            if (!string.IsNullOrEmpty(settings.vodUrl4) && !string.IsNullOrEmpty(settings.user4) && !string.IsNullOrEmpty(settings.pass4))
            {
                GetVodSeriesCategories(settings.vodUrl4, settings.user4, settings.pass4, settings.name4, ref vodSeriesCategories4);

                TreeNode providerNode = new TreeNode(settings.name4);
                seriesCategories.Nodes.Add(providerNode);

                if (vodSeriesCategories4 == null)
                    return;

                foreach (Vod_Category vc in vodSeriesCategories4)
                {
                    TreeNode categoryNode = new TreeNode(vc.Name);
                    categoryNode.Tag = vc;
                    providerNode.Nodes.Add(categoryNode);
                }
            }
        }

        private void LoadProvider5()
        {
            if (!string.IsNullOrEmpty(settings.vodUrl5) && !string.IsNullOrEmpty(settings.user5) && !string.IsNullOrEmpty(settings.pass5))
            {
                GetVodSeriesCategories(settings.vodUrl5, settings.user5, settings.pass5, settings.name5, ref vodSeriesCategories5);

                TreeNode providerNode = new TreeNode(settings.name5);
                seriesCategories.Nodes.Add(providerNode);

                if (vodSeriesCategories5 == null)
                    return;

                foreach (Vod_Category vc in vodSeriesCategories5)
                {
                    TreeNode categoryNode = new TreeNode(vc.Name);
                    categoryNode.Tag = vc;
                    providerNode.Nodes.Add(categoryNode);
                }
            }
        }

        /// <summary>
        /// Writes the result through ref, so on failure the caller's array keeps whatever it held
        /// before, which is null on the first load.
        /// </summary>
        private void GetVodSeriesCategories(string url, string userName, string password, string providerName, ref Vod_Category[] vodCategories)
        {
            // The request is the base URL followed by /player_api.php with username, password and
            // action=get_series_categories as query values, and the response is expected to be a
            // JSON array of categories.
            string reqString = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_series_categories";
            try
            {
                using (Stream stream = WebRequest.Create(reqString).GetResponse().GetResponseStream())
                using (StreamReader streamReader = new StreamReader(stream))
                {
                    string jsonResult = streamReader.ReadToEnd();
                    vodCategories = JsonConvert.DeserializeObject<Vod_Category[]>(jsonResult);
                }
            }
            catch(Exception ex)
            {
                MessageBoxEx.Show("Problem trying to get the VOD series categories for " + providerName + System.Environment.NewLine + "Exception: " + ex.Message, "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
            }
        }

        /// <summary>
        /// Same pattern as GetVodSeriesCategories but with action=get_series_info and the entry's
        /// series id. The ref result stays unchanged when the request or parsing fails.
        /// </summary>
        private void GetVodSeriesEpisodes(string url, string userName, string password, string providerName, Vod_Series_Entry vse, ref Vod_Series_Detail_Entry seriesDetail)
        {
            string reqString = url +"/player_api.php?username=" + userName + "&password=" + password + "&action=get_series_info&series_id=" + vse.SeriesID.ToString();
            try
            {
                using (Stream stream = WebRequest.Create(reqString).GetResponse().GetResponseStream())
                using (StreamReader streamReader = new StreamReader(stream))
                {
                    string jsonResult = streamReader.ReadToEnd();
                    seriesDetail = JsonConvert.DeserializeObject<Vod_Series_Detail_Entry>(jsonResult);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Problem trying to get the VOD series episode info for series " + vse.Name + ", provider " + providerName + System.Environment.NewLine + "Exception: " + ex.Message, "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets the result to OK and then disposes the form, so a caller using ShowDialog sees
            // OK.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void seriesCategories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Provider nodes have no Tag, so selecting one does nothing.
            Vod_Category vCategory = seriesCategories.SelectedNode.Tag as Vod_Category;
            if (vCategory != null)
            {
                // A category node's parent is always its provider node, whose text is the
                // configured provider name.
                string providerName = seriesCategories.SelectedNode.Parent.Text;
                string url = string.Empty;
                string user = string.Empty;
                string pass = string.Empty;

                // An unknown name gives -1, which matches no case. The url then stays empty, and
                // no request is made.
                switch (findProviderNumber(providerName))
                {
                    case 1:
                        url = settings.vodUrl1;
                        user = settings.user1;
                        pass = settings.pass1;
                        break;
                    case 2:
                        url = settings.vodUrl2;
                        user = settings.user2;
                        pass = settings.pass2;
                        break;
                    case 3:
                        url = settings.vodUrl3;
                        user = settings.user3;
                        pass = settings.pass3;
                        break;
                    case 4:
                        url = settings.vodUrl4;
                        user = settings.user4;
                        pass = settings.pass4;
                        break;
                    case 5:
                        url = settings.vodUrl5;
                        user = settings.user5;
                        pass = settings.pass5;
                        break;
                }

                if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(pass))
                {
                    Vod_Series_Entry[] vmentries = GetVodSeriesEntries(url, user, pass, providerName, vCategory);
                    // A failed or empty result returns here without touching the list, so the
                    // previous category's episodes stay on screen.
                    if (vmentries != null && vmentries.Length > 0)
                        PopulateVodSeriesData(vmentries, url, user, pass, providerName);
                }
            }
        }

        /// <summary>
        /// Makes one episode request per series, on the UI thread. A category with N series
        /// therefore costs N sequential HTTP calls before the list appears.
        /// </summary>
        private void PopulateVodSeriesData(Vod_Series_Entry[] vmentries, string url, string user, string pass, string providerName)
        {
            // Only one group is shown at a time; the previous selection's group is removed and
            // disposed.
            for (int i = glvSeriesData.Controls.Count - 1; i >= 0; i--)
                glvSeriesData.Controls[i].Dispose();
            glvSeriesData.Controls.Clear();
            GroupedListControl.ListGroup lg = new GroupedListControl.ListGroup();
            lg.Columns.Add("Show", 150);
            lg.Columns.Add("Season", 50);
            lg.Columns.Add("Description", 150);
            lg.Columns.Add("Rating", 50);

            // The group is named after the first series in the array, not after the category.
            lg.Name = "VOD Series " + vmentries[0].Name;
            foreach (Vod_Series_Entry vse in vmentries)
            {
                // The series row carries only its name. Its other three columns stay blank.
                ListViewItem item = lg.Items.Add(vse.Name);
                Vod_Series_Detail_Entry seriesDetail = null;
                // A failed request leaves seriesDetail null, so that series keeps its name row and
                // gets no episode rows.
                GetVodSeriesEpisodes(url, user, pass, providerName, vse, ref seriesDetail);

                if (seriesDetail != null)
                {
                    foreach (Vod_Series_Season_Entry seasonE in seriesDetail.Seasons)
                    {
                        Vod_Series_Season_Episodes_Entry[] episodes = null;
                        int season = seasonE.SeasonNumber;
                        // SeasonNumber 1 reads Season1, the episodes listed under "1", and so
                        // on. Numbers outside 1 to 5 leave episodes null and that season is
                        // skipped.
                        switch (season)
                        {
                            case 1:
                                episodes = seriesDetail.Episodes.Season1;
                                break;
                            case 2:
                                episodes = seriesDetail.Episodes.Season2;
                                break;
                            case 3:
                                episodes = seriesDetail.Episodes.Season3;
                                break;
                            case 4:
                                episodes = seriesDetail.Episodes.Season4;
                                break;
                            case 5:
                                episodes = seriesDetail.Episodes.Season5;
                                break;
                        }
                        if (episodes != null)
                        {
                            foreach (Vod_Series_Season_Episodes_Entry vsse in episodes)
                            {
                                // Every episode gets its own row below the series' row, with its
                                // title, season, plot and rating under the four columns.
                                item = lg.Items.Add(vsse.Title);
                                item.SubItems.Add(vsse.Season.ToString());
                                item.SubItems.Add(vsse.Info.Plot);
                                item.SubItems.Add(vsse.Info.Rating.ToString());
                            }
                        }
                    }
                }
            }

            glvSeriesData.Controls.Add(lg);
        }

        /// <summary>
        /// Unlike the category and episode fetches, this returns its result and gives null on any
        /// failure. The serializer settings skip null JSON values and JSON fields with no matching
        /// member instead of failing.
        /// </summary>
        private Vod_Series_Entry[] GetVodSeriesEntries(string url, string userName, string password, string providerName, Vod_Category vodCategory)
        {
            Vod_Series_Entry[] vodSeriesEntries = null;
            JsonSerializerSettings jSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
            // The category id picks which series the provider returns.
            string reqString = url + "/player_api.php?username=" + userName + "&password=" + password + "&action=get_series&category_id=" + vodCategory.Id;
            try
            {
                using (Stream stream = WebRequest.Create(reqString).GetResponse().GetResponseStream())
                using (StreamReader streamReader = new StreamReader(stream))
                {
                    string jsonResult = streamReader.ReadToEnd();
                    vodSeriesEntries = JsonConvert.DeserializeObject<Vod_Series_Entry[]>(jsonResult, jSettings);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Problem trying to get the VOD Series Entries for " + providerName + System.Environment.NewLine + "Exception: " + ex.Message, "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
                return null;
            }

            return vodSeriesEntries;
        }

        /// <summary>
        /// Compares names in slot order with an exact, case-sensitive match. If two slots share a
        /// name, the lower slot number wins, so selections under the later one use the earlier
        /// slot's credentials.
        /// </summary>
        private int findProviderNumber(string pName)
        {
            if (pName.Equals(settings.name1))
                return 1;

            if (pName.Equals(settings.name2))
                return 2;

            if (pName.Equals(settings.name3))
                return 3;

            if (pName.Equals(settings.name4))
                return 4;

            if (pName.Equals(settings.name5))
                return 5;

            return -1;
        }

        /// <summary>
        /// Frees the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the category tree at top left, the grouped series list to its right,
        /// a title box, a description box and a logo below them, and the Close button at the
        /// bottom. It also wires the Close click, tree selection and form load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoOnDemandSeriesDialog));
            picLogo = new System.Windows.Forms.PictureBox();
            rtxTitle = new System.Windows.Forms.RichTextBox();
            rtxtDescription = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            seriesCategories = new System.Windows.Forms.TreeView();
            glvSeriesData = new GroupedListControl.GroupListControl();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(1028, 434);
            this.picLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(237, 197);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 16;
            this.picLogo.TabStop = false;
            // 
            // rtxTitle
            // 
            this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxTitle.Location = new System.Drawing.Point(9, 385);
            this.rtxTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxTitle.Multiline = false;
            this.rtxTitle.Name = "rtxTitle";
            this.rtxTitle.ReadOnly = true;
            this.rtxTitle.Size = new System.Drawing.Size(1255, 43);
            this.rtxTitle.TabIndex = 15;
            this.rtxTitle.Text = "";
            // 
            // rtxtDescription
            // 
            this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtDescription.Location = new System.Drawing.Point(9, 434);
            this.rtxtDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxtDescription.Name = "rtxtDescription";
            this.rtxtDescription.ReadOnly = true;
            this.rtxtDescription.Size = new System.Drawing.Size(1012, 198);
            this.rtxtDescription.TabIndex = 14;
            this.rtxtDescription.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(570, 636);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 46);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // seriesCategories
            // 
            this.seriesCategories.Location = new System.Drawing.Point(9, 15);
            this.seriesCategories.Margin = new System.Windows.Forms.Padding(4);
            this.seriesCategories.Name = "seriesCategories";
            this.seriesCategories.Size = new System.Drawing.Size(417, 366);
            this.seriesCategories.TabIndex = 12;
            this.seriesCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.seriesCategories_AfterSelect);
            // 
            // glvSeriesData
            // 
            this.glvSeriesData.AutoScroll = true;
            this.glvSeriesData.BackColor = System.Drawing.SystemColors.Control;
            this.glvSeriesData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.glvSeriesData.Location = new System.Drawing.Point(447, 15);
            this.glvSeriesData.Margin = new System.Windows.Forms.Padding(4);
            this.glvSeriesData.Name = "glvSeriesData";
            this.glvSeriesData.SingleItemOnlyExpansion = false;
            this.glvSeriesData.Size = new System.Drawing.Size(819, 364);
            this.glvSeriesData.TabIndex = 17;
            this.glvSeriesData.WrapContents = false;
            // 
            // VideoOnDemandSeriesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 697);
            this.Controls.Add(this.glvSeriesData);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.rtxTitle);
            this.Controls.Add(this.rtxtDescription);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.seriesCategories);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "VideoOnDemandSeriesDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "wInPTV Video On Demand Series";
            this.Load += new System.EventHandler(this.VideoOnDemandSeriesDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
