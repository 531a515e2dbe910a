namespace wInPTV
{
    public partial class SettingsDialogTabbed
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabProvider1 = new System.Windows.Forms.TabPage();
            this.tabProvider2 = new System.Windows.Forms.TabPage();
            this.tabProvider3 = new System.Windows.Forms.TabPage();
            this.tabProvider4 = new System.Windows.Forms.TabPage();
            this.tabProvider5 = new System.Windows.Forms.TabPage();
            this.tabColors = new System.Windows.Forms.TabPage();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabSearchFavorites = new System.Windows.Forms.TabPage();
            this.tabLocalBtvHdhr = new System.Windows.Forms.TabPage();
            this.lblName1 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lblConnection1 = new System.Windows.Forms.Label();
            this.txtConnection1 = new System.Windows.Forms.TextBox();
            this.btnBrowseConnection1 = new System.Windows.Forms.Button();
            this.lblEpg1 = new System.Windows.Forms.Label();
            this.txtEpg1 = new System.Windows.Forms.TextBox();
            this.btnBrowseEpg1 = new System.Windows.Forms.Button();
            this.chkActive1 = new System.Windows.Forms.CheckBox();
            this.chkXcm3u1 = new System.Windows.Forms.CheckBox();
            this.chkXcepg1 = new System.Windows.Forms.CheckBox();
            this.chkCatchUp1 = new System.Windows.Forms.CheckBox();
            this.chkVod1 = new System.Windows.Forms.CheckBox();
            this.lblVodUrl1 = new System.Windows.Forms.Label();
            this.txtVodUrl1 = new System.Windows.Forms.TextBox();
            this.lblStreamUrl1 = new System.Windows.Forms.Label();
            this.txtStreamUrl1 = new System.Windows.Forms.TextBox();
            this.lblUser1 = new System.Windows.Forms.Label();
            this.txtUser1 = new System.Windows.Forms.TextBox();
            this.lblPass1 = new System.Windows.Forms.Label();
            this.txtPass1 = new System.Windows.Forms.TextBox();
            this.lblName2 = new System.Windows.Forms.Label();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.lblConnection2 = new System.Windows.Forms.Label();
            this.txtConnection2 = new System.Windows.Forms.TextBox();
            this.btnBrowseConnection2 = new System.Windows.Forms.Button();
            this.lblEpg2 = new System.Windows.Forms.Label();
            this.txtEpg2 = new System.Windows.Forms.TextBox();
            this.btnBrowseEpg2 = new System.Windows.Forms.Button();
            this.chkActive2 = new System.Windows.Forms.CheckBox();
            this.chkXcm3u2 = new System.Windows.Forms.CheckBox();
            this.chkXcepg2 = new System.Windows.Forms.CheckBox();
            this.chkCatchUp2 = new System.Windows.Forms.CheckBox();
            this.chkVod2 = new System.Windows.Forms.CheckBox();
            this.lblVodUrl2 = new System.Windows.Forms.Label();
            this.txtVodUrl2 = new System.Windows.Forms.TextBox();
            this.lblStreamUrl2 = new System.Windows.Forms.Label();
            this.txtStreamUrl2 = new System.Windows.Forms.TextBox();
            this.lblUser2 = new System.Windows.Forms.Label();
            this.txtUser2 = new System.Windows.Forms.TextBox();
            this.lblPass2 = new System.Windows.Forms.Label();
            this.txtPass2 = new System.Windows.Forms.TextBox();
            this.lblName3 = new System.Windows.Forms.Label();
            this.txtName3 = new System.Windows.Forms.TextBox();
            this.lblConnection3 = new System.Windows.Forms.Label();
            this.txtConnection3 = new System.Windows.Forms.TextBox();
            this.btnBrowseConnection3 = new System.Windows.Forms.Button();
            this.lblEpg3 = new System.Windows.Forms.Label();
            this.txtEpg3 = new System.Windows.Forms.TextBox();
            this.btnBrowseEpg3 = new System.Windows.Forms.Button();
            this.chkActive3 = new System.Windows.Forms.CheckBox();
            this.chkXcm3u3 = new System.Windows.Forms.CheckBox();
            this.chkXcepg3 = new System.Windows.Forms.CheckBox();
            this.chkCatchUp3 = new System.Windows.Forms.CheckBox();
            this.chkVod3 = new System.Windows.Forms.CheckBox();
            this.lblVodUrl3 = new System.Windows.Forms.Label();
            this.txtVodUrl3 = new System.Windows.Forms.TextBox();
            this.lblStreamUrl3 = new System.Windows.Forms.Label();
            this.txtStreamUrl3 = new System.Windows.Forms.TextBox();
            this.lblUser3 = new System.Windows.Forms.Label();
            this.txtUser3 = new System.Windows.Forms.TextBox();
            this.lblPass3 = new System.Windows.Forms.Label();
            this.txtPass3 = new System.Windows.Forms.TextBox();
            this.lblName4 = new System.Windows.Forms.Label();
            this.txtName4 = new System.Windows.Forms.TextBox();
            this.lblConnection4 = new System.Windows.Forms.Label();
            this.txtConnection4 = new System.Windows.Forms.TextBox();
            this.btnBrowseConnection4 = new System.Windows.Forms.Button();
            this.lblEpg4 = new System.Windows.Forms.Label();
            this.txtEpg4 = new System.Windows.Forms.TextBox();
            this.btnBrowseEpg4 = new System.Windows.Forms.Button();
            this.chkActive4 = new System.Windows.Forms.CheckBox();
            this.chkXcm3u4 = new System.Windows.Forms.CheckBox();
            this.chkXcepg4 = new System.Windows.Forms.CheckBox();
            this.chkCatchUp4 = new System.Windows.Forms.CheckBox();
            this.chkVod4 = new System.Windows.Forms.CheckBox();
            this.lblVodUrl4 = new System.Windows.Forms.Label();
            this.txtVodUrl4 = new System.Windows.Forms.TextBox();
            this.lblStreamUrl4 = new System.Windows.Forms.Label();
            this.txtStreamUrl4 = new System.Windows.Forms.TextBox();
            this.lblUser4 = new System.Windows.Forms.Label();
            this.txtUser4 = new System.Windows.Forms.TextBox();
            this.lblPass4 = new System.Windows.Forms.Label();
            this.txtPass4 = new System.Windows.Forms.TextBox();
            this.lblName5 = new System.Windows.Forms.Label();
            this.txtName5 = new System.Windows.Forms.TextBox();
            this.lblConnection5 = new System.Windows.Forms.Label();
            this.txtConnection5 = new System.Windows.Forms.TextBox();
            this.btnBrowseConnection5 = new System.Windows.Forms.Button();
            this.lblEpg5 = new System.Windows.Forms.Label();
            this.txtEpg5 = new System.Windows.Forms.TextBox();
            this.btnBrowseEpg5 = new System.Windows.Forms.Button();
            this.chkActive5 = new System.Windows.Forms.CheckBox();
            this.chkXcm3u5 = new System.Windows.Forms.CheckBox();
            this.chkXcepg5 = new System.Windows.Forms.CheckBox();
            this.chkCatchUp5 = new System.Windows.Forms.CheckBox();
            this.chkVod5 = new System.Windows.Forms.CheckBox();
            this.lblVodUrl5 = new System.Windows.Forms.Label();
            this.txtVodUrl5 = new System.Windows.Forms.TextBox();
            this.lblStreamUrl5 = new System.Windows.Forms.Label();
            this.txtStreamUrl5 = new System.Windows.Forms.TextBox();
            this.lblUser5 = new System.Windows.Forms.Label();
            this.txtUser5 = new System.Windows.Forms.TextBox();
            this.lblPass5 = new System.Windows.Forms.Label();
            this.txtPass5 = new System.Windows.Forms.TextBox();
            this.lblSportsColor = new System.Windows.Forms.Label();
            this.cboSportsColor = new System.Windows.Forms.ComboBox();
            this.lblSeriesColor = new System.Windows.Forms.Label();
            this.cboSeriesColor = new System.Windows.Forms.ComboBox();
            this.lblMoviesColor = new System.Windows.Forms.Label();
            this.cboMoviesColor = new System.Windows.Forms.ComboBox();
            this.lblNewsColor = new System.Windows.Forms.Label();
            this.cboNewsColor = new System.Windows.Forms.ComboBox();
            this.lblTalkColor = new System.Windows.Forms.Label();
            this.cboTalkColor = new System.Windows.Forms.ComboBox();
            this.lblSoapColor = new System.Windows.Forms.Label();
            this.cboSoapColor = new System.Windows.Forms.ComboBox();
            this.lblScienceColor = new System.Windows.Forms.Label();
            this.cboScienceColor = new System.Windows.Forms.ComboBox();
            this.lblDocumentaryColor = new System.Windows.Forms.Label();
            this.cboDocumentaryColor = new System.Windows.Forms.ComboBox();
            this.lblReminderTime = new System.Windows.Forms.Label();
            this.numReminderTime = new System.Windows.Forms.NumericUpDown();
            this.lblStartOffset = new System.Windows.Forms.Label();
            this.numStartOffset = new System.Windows.Forms.NumericUpDown();
            this.lblStopOffset = new System.Windows.Forms.Label();
            this.numStopOffset = new System.Windows.Forms.NumericUpDown();
            this.lblSkipOffset = new System.Windows.Forms.Label();
            this.numSkipOffset = new System.Windows.Forms.NumericUpDown();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.chkCheckSubs = new System.Windows.Forms.CheckBox();
            this.chkEnableHardwareDecoding = new System.Windows.Forms.CheckBox();
            this.chkShutdownChromecastToggle = new System.Windows.Forms.CheckBox();
            this.chkSort = new System.Windows.Forms.CheckBox();
            this.chkShowNewLive = new System.Windows.Forms.CheckBox();
            this.chkUseM3uLogos = new System.Windows.Forms.CheckBox();
            this.chkPdfTodayOnly = new System.Windows.Forms.CheckBox();
            this.chkUseRatingsFilters = new System.Windows.Forms.CheckBox();
            this.lblRatingsFilters = new System.Windows.Forms.Label();
            this.txtRatingsFilter1 = new System.Windows.Forms.TextBox();
            this.txtRatingsFilter2 = new System.Windows.Forms.TextBox();
            this.txtRatingsFilter3 = new System.Windows.Forms.TextBox();
            this.lblUserAgent = new System.Windows.Forms.Label();
            this.txtUserAgent = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite1 = new System.Windows.Forms.Label();
            this.txtSearchFavorite1 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite2 = new System.Windows.Forms.Label();
            this.txtSearchFavorite2 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite3 = new System.Windows.Forms.Label();
            this.txtSearchFavorite3 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite4 = new System.Windows.Forms.Label();
            this.txtSearchFavorite4 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite5 = new System.Windows.Forms.Label();
            this.txtSearchFavorite5 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite6 = new System.Windows.Forms.Label();
            this.txtSearchFavorite6 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite7 = new System.Windows.Forms.Label();
            this.txtSearchFavorite7 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite8 = new System.Windows.Forms.Label();
            this.txtSearchFavorite8 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite9 = new System.Windows.Forms.Label();
            this.txtSearchFavorite9 = new System.Windows.Forms.TextBox();
            this.lblSearchFavorite10 = new System.Windows.Forms.Label();
            this.txtSearchFavorite10 = new System.Windows.Forms.TextBox();
            this.lblLocalBtvUrl = new System.Windows.Forms.Label();
            this.txtLocalBtvUrl = new System.Windows.Forms.TextBox();
            this.btnGetActivationCode = new System.Windows.Forms.Button();
            this.lblActivationCode = new System.Windows.Forms.Label();
            this.txtActivationCode = new System.Windows.Forms.TextBox();
            this.lblActivationHelp = new System.Windows.Forms.Label();
            this.lblHdhrUrl = new System.Windows.Forms.Label();
            this.txtHdhrUrl = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabSettings.SuspendLayout();
            this.tabProvider1.SuspendLayout();
            this.tabProvider2.SuspendLayout();
            this.tabProvider3.SuspendLayout();
            this.tabProvider4.SuspendLayout();
            this.tabProvider5.SuspendLayout();
            this.tabColors.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabSearchFavorites.SuspendLayout();
            this.tabLocalBtvHdhr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReminderTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkipOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabProvider1);
            this.tabSettings.Controls.Add(this.tabProvider2);
            this.tabSettings.Controls.Add(this.tabProvider3);
            this.tabSettings.Controls.Add(this.tabProvider4);
            this.tabSettings.Controls.Add(this.tabProvider5);
            this.tabSettings.Controls.Add(this.tabColors);
            this.tabSettings.Controls.Add(this.tabGeneral);
            this.tabSettings.Controls.Add(this.tabSearchFavorites);
            this.tabSettings.Controls.Add(this.tabLocalBtvHdhr);
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(636, 430);
            this.tabSettings.TabIndex = 0;
            // 
            // tabProvider1
            // 
            this.tabProvider1.Controls.Add(this.txtPass1);
            this.tabProvider1.Controls.Add(this.lblPass1);
            this.tabProvider1.Controls.Add(this.txtUser1);
            this.tabProvider1.Controls.Add(this.lblUser1);
            this.tabProvider1.Controls.Add(this.txtStreamUrl1);
            this.tabProvider1.Controls.Add(this.lblStreamUrl1);
            this.tabProvider1.Controls.Add(this.txtVodUrl1);
            this.tabProvider1.Controls.Add(this.lblVodUrl1);
            this.tabProvider1.Controls.Add(this.chkVod1);
            this.tabProvider1.Controls.Add(this.chkCatchUp1);
            this.tabProvider1.Controls.Add(this.chkXcepg1);
            this.tabProvider1.Controls.Add(this.chkXcm3u1);
            this.tabProvider1.Controls.Add(this.chkActive1);
            this.tabProvider1.Controls.Add(this.btnBrowseEpg1);
            this.tabProvider1.Controls.Add(this.txtEpg1);
            this.tabProvider1.Controls.Add(this.lblEpg1);
            this.tabProvider1.Controls.Add(this.btnBrowseConnection1);
            this.tabProvider1.Controls.Add(this.txtConnection1);
            this.tabProvider1.Controls.Add(this.lblConnection1);
            this.tabProvider1.Controls.Add(this.txtName1);
            this.tabProvider1.Controls.Add(this.lblName1);
            this.tabProvider1.Location = new System.Drawing.Point(4, 22);
            this.tabProvider1.Name = "tabProvider1";
            this.tabProvider1.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvider1.Size = new System.Drawing.Size(628, 404);
            this.tabProvider1.TabIndex = 0;
            this.tabProvider1.Text = "Provider 1";
            this.tabProvider1.UseVisualStyleBackColor = true;
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new System.Drawing.Point(15, 18);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(98, 13);
            this.lblName1.TabIndex = 0;
            this.lblName1.Text = "Provider Name:";
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(170, 15);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(300, 20);
            this.txtName1.TabIndex = 1;
            // 
            // lblConnection1
            // 
            this.lblConnection1.AutoSize = true;
            this.lblConnection1.Location = new System.Drawing.Point(15, 51);
            this.lblConnection1.Name = "lblConnection1";
            this.lblConnection1.Size = new System.Drawing.Size(112, 13);
            this.lblConnection1.TabIndex = 2;
            this.lblConnection1.Text = "M3U URL or File:";
            // 
            // txtConnection1
            // 
            this.txtConnection1.Location = new System.Drawing.Point(170, 48);
            this.txtConnection1.Name = "txtConnection1";
            this.txtConnection1.Size = new System.Drawing.Size(340, 20);
            this.txtConnection1.TabIndex = 3;
            // 
            // btnBrowseConnection1
            // 
            this.btnBrowseConnection1.Location = new System.Drawing.Point(520, 46);
            this.btnBrowseConnection1.Name = "btnBrowseConnection1";
            this.btnBrowseConnection1.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseConnection1.TabIndex = 4;
            this.btnBrowseConnection1.Tag = "txtConnection1";
            this.btnBrowseConnection1.Text = "Browse...";
            this.btnBrowseConnection1.UseVisualStyleBackColor = true;
            this.btnBrowseConnection1.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblEpg1
            // 
            this.lblEpg1.AutoSize = true;
            this.lblEpg1.Location = new System.Drawing.Point(15, 84);
            this.lblEpg1.Name = "lblEpg1";
            this.lblEpg1.Size = new System.Drawing.Size(126, 13);
            this.lblEpg1.TabIndex = 5;
            this.lblEpg1.Text = "XMLTV URL or File:";
            // 
            // txtEpg1
            // 
            this.txtEpg1.Location = new System.Drawing.Point(170, 81);
            this.txtEpg1.Name = "txtEpg1";
            this.txtEpg1.Size = new System.Drawing.Size(340, 20);
            this.txtEpg1.TabIndex = 6;
            // 
            // btnBrowseEpg1
            // 
            this.btnBrowseEpg1.Location = new System.Drawing.Point(520, 79);
            this.btnBrowseEpg1.Name = "btnBrowseEpg1";
            this.btnBrowseEpg1.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseEpg1.TabIndex = 7;
            this.btnBrowseEpg1.Tag = "txtEpg1";
            this.btnBrowseEpg1.Text = "Browse...";
            this.btnBrowseEpg1.UseVisualStyleBackColor = true;
            this.btnBrowseEpg1.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkActive1
            // 
            this.chkActive1.AutoSize = true;
            this.chkActive1.Location = new System.Drawing.Point(170, 114);
            this.chkActive1.Name = "chkActive1";
            this.chkActive1.Size = new System.Drawing.Size(300, 17);
            this.chkActive1.TabIndex = 8;
            this.chkActive1.Text = "Active";
            this.chkActive1.UseVisualStyleBackColor = true;
            // 
            // chkXcm3u1
            // 
            this.chkXcm3u1.AutoSize = true;
            this.chkXcm3u1.Location = new System.Drawing.Point(170, 140);
            this.chkXcm3u1.Name = "chkXcm3u1";
            this.chkXcm3u1.Size = new System.Drawing.Size(300, 17);
            this.chkXcm3u1.TabIndex = 9;
            this.chkXcm3u1.Text = "Channel list from the Xtream Codes API";
            this.chkXcm3u1.UseVisualStyleBackColor = true;
            // 
            // chkXcepg1
            // 
            this.chkXcepg1.AutoSize = true;
            this.chkXcepg1.Location = new System.Drawing.Point(170, 166);
            this.chkXcepg1.Name = "chkXcepg1";
            this.chkXcepg1.Size = new System.Drawing.Size(300, 17);
            this.chkXcepg1.TabIndex = 10;
            this.chkXcepg1.Text = "Guide from the Xtream Codes API";
            this.chkXcepg1.UseVisualStyleBackColor = true;
            // 
            // chkCatchUp1
            // 
            this.chkCatchUp1.AutoSize = true;
            this.chkCatchUp1.Location = new System.Drawing.Point(170, 192);
            this.chkCatchUp1.Name = "chkCatchUp1";
            this.chkCatchUp1.Size = new System.Drawing.Size(300, 17);
            this.chkCatchUp1.TabIndex = 11;
            this.chkCatchUp1.Text = "Catch Up";
            this.chkCatchUp1.UseVisualStyleBackColor = true;
            // 
            // chkVod1
            // 
            this.chkVod1.AutoSize = true;
            this.chkVod1.Location = new System.Drawing.Point(170, 218);
            this.chkVod1.Name = "chkVod1";
            this.chkVod1.Size = new System.Drawing.Size(300, 17);
            this.chkVod1.TabIndex = 12;
            this.chkVod1.Text = "Video On Demand";
            this.chkVod1.UseVisualStyleBackColor = true;
            // 
            // lblVodUrl1
            // 
            this.lblVodUrl1.AutoSize = true;
            this.lblVodUrl1.Location = new System.Drawing.Point(15, 253);
            this.lblVodUrl1.Name = "lblVodUrl1";
            this.lblVodUrl1.Size = new System.Drawing.Size(77, 13);
            this.lblVodUrl1.TabIndex = 13;
            this.lblVodUrl1.Text = "Server URL:";
            // 
            // txtVodUrl1
            // 
            this.txtVodUrl1.Location = new System.Drawing.Point(170, 250);
            this.txtVodUrl1.Name = "txtVodUrl1";
            this.txtVodUrl1.Size = new System.Drawing.Size(340, 20);
            this.txtVodUrl1.TabIndex = 14;
            // 
            // lblStreamUrl1
            // 
            this.lblStreamUrl1.AutoSize = true;
            this.lblStreamUrl1.Location = new System.Drawing.Point(15, 286);
            this.lblStreamUrl1.Name = "lblStreamUrl1";
            this.lblStreamUrl1.Size = new System.Drawing.Size(112, 13);
            this.lblStreamUrl1.TabIndex = 15;
            this.lblStreamUrl1.Text = "Live Stream URL:";
            // 
            // txtStreamUrl1
            // 
            this.txtStreamUrl1.Location = new System.Drawing.Point(170, 283);
            this.txtStreamUrl1.Name = "txtStreamUrl1";
            this.txtStreamUrl1.Size = new System.Drawing.Size(340, 20);
            this.txtStreamUrl1.TabIndex = 16;
            // 
            // lblUser1
            // 
            this.lblUser1.AutoSize = true;
            this.lblUser1.Location = new System.Drawing.Point(15, 319);
            this.lblUser1.Name = "lblUser1";
            this.lblUser1.Size = new System.Drawing.Size(70, 13);
            this.lblUser1.TabIndex = 17;
            this.lblUser1.Text = "User Name:";
            // 
            // txtUser1
            // 
            this.txtUser1.Location = new System.Drawing.Point(170, 316);
            this.txtUser1.Name = "txtUser1";
            this.txtUser1.Size = new System.Drawing.Size(200, 20);
            this.txtUser1.TabIndex = 18;
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.Location = new System.Drawing.Point(15, 352);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Size = new System.Drawing.Size(63, 13);
            this.lblPass1.TabIndex = 19;
            this.lblPass1.Text = "Password:";
            // 
            // txtPass1
            // 
            this.txtPass1.Location = new System.Drawing.Point(170, 349);
            this.txtPass1.Name = "txtPass1";
            this.txtPass1.PasswordChar = '*';
            this.txtPass1.Size = new System.Drawing.Size(200, 20);
            this.txtPass1.TabIndex = 20;
            // 
            // tabProvider2
            // 
            this.tabProvider2.Controls.Add(this.txtPass2);
            this.tabProvider2.Controls.Add(this.lblPass2);
            this.tabProvider2.Controls.Add(this.txtUser2);
            this.tabProvider2.Controls.Add(this.lblUser2);
            this.tabProvider2.Controls.Add(this.txtStreamUrl2);
            this.tabProvider2.Controls.Add(this.lblStreamUrl2);
            this.tabProvider2.Controls.Add(this.txtVodUrl2);
            this.tabProvider2.Controls.Add(this.lblVodUrl2);
            this.tabProvider2.Controls.Add(this.chkVod2);
            this.tabProvider2.Controls.Add(this.chkCatchUp2);
            this.tabProvider2.Controls.Add(this.chkXcepg2);
            this.tabProvider2.Controls.Add(this.chkXcm3u2);
            this.tabProvider2.Controls.Add(this.chkActive2);
            this.tabProvider2.Controls.Add(this.btnBrowseEpg2);
            this.tabProvider2.Controls.Add(this.txtEpg2);
            this.tabProvider2.Controls.Add(this.lblEpg2);
            this.tabProvider2.Controls.Add(this.btnBrowseConnection2);
            this.tabProvider2.Controls.Add(this.txtConnection2);
            this.tabProvider2.Controls.Add(this.lblConnection2);
            this.tabProvider2.Controls.Add(this.txtName2);
            this.tabProvider2.Controls.Add(this.lblName2);
            this.tabProvider2.Location = new System.Drawing.Point(4, 22);
            this.tabProvider2.Name = "tabProvider2";
            this.tabProvider2.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvider2.Size = new System.Drawing.Size(628, 404);
            this.tabProvider2.TabIndex = 1;
            this.tabProvider2.Text = "Provider 2";
            this.tabProvider2.UseVisualStyleBackColor = true;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new System.Drawing.Point(15, 18);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(98, 13);
            this.lblName2.TabIndex = 0;
            this.lblName2.Text = "Provider Name:";
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(170, 15);
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(300, 20);
            this.txtName2.TabIndex = 1;
            // 
            // lblConnection2
            // 
            this.lblConnection2.AutoSize = true;
            this.lblConnection2.Location = new System.Drawing.Point(15, 51);
            this.lblConnection2.Name = "lblConnection2";
            this.lblConnection2.Size = new System.Drawing.Size(112, 13);
            this.lblConnection2.TabIndex = 2;
            this.lblConnection2.Text = "M3U URL or File:";
            // 
            // txtConnection2
            // 
            this.txtConnection2.Location = new System.Drawing.Point(170, 48);
            this.txtConnection2.Name = "txtConnection2";
            this.txtConnection2.Size = new System.Drawing.Size(340, 20);
            this.txtConnection2.TabIndex = 3;
            // 
            // btnBrowseConnection2
            // 
            this.btnBrowseConnection2.Location = new System.Drawing.Point(520, 46);
            this.btnBrowseConnection2.Name = "btnBrowseConnection2";
            this.btnBrowseConnection2.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseConnection2.TabIndex = 4;
            this.btnBrowseConnection2.Tag = "txtConnection2";
            this.btnBrowseConnection2.Text = "Browse...";
            this.btnBrowseConnection2.UseVisualStyleBackColor = true;
            this.btnBrowseConnection2.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblEpg2
            // 
            this.lblEpg2.AutoSize = true;
            this.lblEpg2.Location = new System.Drawing.Point(15, 84);
            this.lblEpg2.Name = "lblEpg2";
            this.lblEpg2.Size = new System.Drawing.Size(126, 13);
            this.lblEpg2.TabIndex = 5;
            this.lblEpg2.Text = "XMLTV URL or File:";
            // 
            // txtEpg2
            // 
            this.txtEpg2.Location = new System.Drawing.Point(170, 81);
            this.txtEpg2.Name = "txtEpg2";
            this.txtEpg2.Size = new System.Drawing.Size(340, 20);
            this.txtEpg2.TabIndex = 6;
            // 
            // btnBrowseEpg2
            // 
            this.btnBrowseEpg2.Location = new System.Drawing.Point(520, 79);
            this.btnBrowseEpg2.Name = "btnBrowseEpg2";
            this.btnBrowseEpg2.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseEpg2.TabIndex = 7;
            this.btnBrowseEpg2.Tag = "txtEpg2";
            this.btnBrowseEpg2.Text = "Browse...";
            this.btnBrowseEpg2.UseVisualStyleBackColor = true;
            this.btnBrowseEpg2.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkActive2
            // 
            this.chkActive2.AutoSize = true;
            this.chkActive2.Location = new System.Drawing.Point(170, 114);
            this.chkActive2.Name = "chkActive2";
            this.chkActive2.Size = new System.Drawing.Size(300, 17);
            this.chkActive2.TabIndex = 8;
            this.chkActive2.Text = "Active";
            this.chkActive2.UseVisualStyleBackColor = true;
            // 
            // chkXcm3u2
            // 
            this.chkXcm3u2.AutoSize = true;
            this.chkXcm3u2.Location = new System.Drawing.Point(170, 140);
            this.chkXcm3u2.Name = "chkXcm3u2";
            this.chkXcm3u2.Size = new System.Drawing.Size(300, 17);
            this.chkXcm3u2.TabIndex = 9;
            this.chkXcm3u2.Text = "Channel list from the Xtream Codes API";
            this.chkXcm3u2.UseVisualStyleBackColor = true;
            // 
            // chkXcepg2
            // 
            this.chkXcepg2.AutoSize = true;
            this.chkXcepg2.Location = new System.Drawing.Point(170, 166);
            this.chkXcepg2.Name = "chkXcepg2";
            this.chkXcepg2.Size = new System.Drawing.Size(300, 17);
            this.chkXcepg2.TabIndex = 10;
            this.chkXcepg2.Text = "Guide from the Xtream Codes API";
            this.chkXcepg2.UseVisualStyleBackColor = true;
            // 
            // chkCatchUp2
            // 
            this.chkCatchUp2.AutoSize = true;
            this.chkCatchUp2.Location = new System.Drawing.Point(170, 192);
            this.chkCatchUp2.Name = "chkCatchUp2";
            this.chkCatchUp2.Size = new System.Drawing.Size(300, 17);
            this.chkCatchUp2.TabIndex = 11;
            this.chkCatchUp2.Text = "Catch Up";
            this.chkCatchUp2.UseVisualStyleBackColor = true;
            // 
            // chkVod2
            // 
            this.chkVod2.AutoSize = true;
            this.chkVod2.Location = new System.Drawing.Point(170, 218);
            this.chkVod2.Name = "chkVod2";
            this.chkVod2.Size = new System.Drawing.Size(300, 17);
            this.chkVod2.TabIndex = 12;
            this.chkVod2.Text = "Video On Demand";
            this.chkVod2.UseVisualStyleBackColor = true;
            // 
            // lblVodUrl2
            // 
            this.lblVodUrl2.AutoSize = true;
            this.lblVodUrl2.Location = new System.Drawing.Point(15, 253);
            this.lblVodUrl2.Name = "lblVodUrl2";
            this.lblVodUrl2.Size = new System.Drawing.Size(77, 13);
            this.lblVodUrl2.TabIndex = 13;
            this.lblVodUrl2.Text = "Server URL:";
            // 
            // txtVodUrl2
            // 
            this.txtVodUrl2.Location = new System.Drawing.Point(170, 250);
            this.txtVodUrl2.Name = "txtVodUrl2";
            this.txtVodUrl2.Size = new System.Drawing.Size(340, 20);
            this.txtVodUrl2.TabIndex = 14;
            // 
            // lblStreamUrl2
            // 
            this.lblStreamUrl2.AutoSize = true;
            this.lblStreamUrl2.Location = new System.Drawing.Point(15, 286);
            this.lblStreamUrl2.Name = "lblStreamUrl2";
            this.lblStreamUrl2.Size = new System.Drawing.Size(112, 13);
            this.lblStreamUrl2.TabIndex = 15;
            this.lblStreamUrl2.Text = "Live Stream URL:";
            // 
            // txtStreamUrl2
            // 
            this.txtStreamUrl2.Location = new System.Drawing.Point(170, 283);
            this.txtStreamUrl2.Name = "txtStreamUrl2";
            this.txtStreamUrl2.Size = new System.Drawing.Size(340, 20);
            this.txtStreamUrl2.TabIndex = 16;
            // 
            // lblUser2
            // 
            this.lblUser2.AutoSize = true;
            this.lblUser2.Location = new System.Drawing.Point(15, 319);
            this.lblUser2.Name = "lblUser2";
            this.lblUser2.Size = new System.Drawing.Size(70, 13);
            this.lblUser2.TabIndex = 17;
            this.lblUser2.Text = "User Name:";
            // 
            // txtUser2
            // 
            this.txtUser2.Location = new System.Drawing.Point(170, 316);
            this.txtUser2.Name = "txtUser2";
            this.txtUser2.Size = new System.Drawing.Size(200, 20);
            this.txtUser2.TabIndex = 18;
            // 
            // lblPass2
            // 
            this.lblPass2.AutoSize = true;
            this.lblPass2.Location = new System.Drawing.Point(15, 352);
            this.lblPass2.Name = "lblPass2";
            this.lblPass2.Size = new System.Drawing.Size(63, 13);
            this.lblPass2.TabIndex = 19;
            this.lblPass2.Text = "Password:";
            // 
            // txtPass2
            // 
            this.txtPass2.Location = new System.Drawing.Point(170, 349);
            this.txtPass2.Name = "txtPass2";
            this.txtPass2.PasswordChar = '*';
            this.txtPass2.Size = new System.Drawing.Size(200, 20);
            this.txtPass2.TabIndex = 20;
            // 
            // tabProvider3
            // 
            this.tabProvider3.Controls.Add(this.txtPass3);
            this.tabProvider3.Controls.Add(this.lblPass3);
            this.tabProvider3.Controls.Add(this.txtUser3);
            this.tabProvider3.Controls.Add(this.lblUser3);
            this.tabProvider3.Controls.Add(this.txtStreamUrl3);
            this.tabProvider3.Controls.Add(this.lblStreamUrl3);
            this.tabProvider3.Controls.Add(this.txtVodUrl3);
            this.tabProvider3.Controls.Add(this.lblVodUrl3);
            this.tabProvider3.Controls.Add(this.chkVod3);
            this.tabProvider3.Controls.Add(this.chkCatchUp3);
            this.tabProvider3.Controls.Add(this.chkXcepg3);
            this.tabProvider3.Controls.Add(this.chkXcm3u3);
            this.tabProvider3.Controls.Add(this.chkActive3);
            this.tabProvider3.Controls.Add(this.btnBrowseEpg3);
            this.tabProvider3.Controls.Add(this.txtEpg3);
            this.tabProvider3.Controls.Add(this.lblEpg3);
            this.tabProvider3.Controls.Add(this.btnBrowseConnection3);
            this.tabProvider3.Controls.Add(this.txtConnection3);
            this.tabProvider3.Controls.Add(this.lblConnection3);
            this.tabProvider3.Controls.Add(this.txtName3);
            this.tabProvider3.Controls.Add(this.lblName3);
            this.tabProvider3.Location = new System.Drawing.Point(4, 22);
            this.tabProvider3.Name = "tabProvider3";
            this.tabProvider3.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvider3.Size = new System.Drawing.Size(628, 404);
            this.tabProvider3.TabIndex = 2;
            this.tabProvider3.Text = "Provider 3";
            this.tabProvider3.UseVisualStyleBackColor = true;
            // 
            // lblName3
            // 
            this.lblName3.AutoSize = true;
            this.lblName3.Location = new System.Drawing.Point(15, 18);
            this.lblName3.Name = "lblName3";
            this.lblName3.Size = new System.Drawing.Size(98, 13);
            this.lblName3.TabIndex = 0;
            this.lblName3.Text = "Provider Name:";
            // 
            // txtName3
            // 
            this.txtName3.Location = new System.Drawing.Point(170, 15);
            this.txtName3.Name = "txtName3";
            this.txtName3.Size = new System.Drawing.Size(300, 20);
            this.txtName3.TabIndex = 1;
            // 
            // lblConnection3
            // 
            this.lblConnection3.AutoSize = true;
            this.lblConnection3.Location = new System.Drawing.Point(15, 51);
            this.lblConnection3.Name = "lblConnection3";
            this.lblConnection3.Size = new System.Drawing.Size(112, 13);
            this.lblConnection3.TabIndex = 2;
            this.lblConnection3.Text = "M3U URL or File:";
            // 
            // txtConnection3
            // 
            this.txtConnection3.Location = new System.Drawing.Point(170, 48);
            this.txtConnection3.Name = "txtConnection3";
            this.txtConnection3.Size = new System.Drawing.Size(340, 20);
            this.txtConnection3.TabIndex = 3;
            // 
            // btnBrowseConnection3
            // 
            this.btnBrowseConnection3.Location = new System.Drawing.Point(520, 46);
            this.btnBrowseConnection3.Name = "btnBrowseConnection3";
            this.btnBrowseConnection3.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseConnection3.TabIndex = 4;
            this.btnBrowseConnection3.Tag = "txtConnection3";
            this.btnBrowseConnection3.Text = "Browse...";
            this.btnBrowseConnection3.UseVisualStyleBackColor = true;
            this.btnBrowseConnection3.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblEpg3
            // 
            this.lblEpg3.AutoSize = true;
            this.lblEpg3.Location = new System.Drawing.Point(15, 84);
            this.lblEpg3.Name = "lblEpg3";
            this.lblEpg3.Size = new System.Drawing.Size(126, 13);
            this.lblEpg3.TabIndex = 5;
            this.lblEpg3.Text = "XMLTV URL or File:";
            // 
            // txtEpg3
            // 
            this.txtEpg3.Location = new System.Drawing.Point(170, 81);
            this.txtEpg3.Name = "txtEpg3";
            this.txtEpg3.Size = new System.Drawing.Size(340, 20);
            this.txtEpg3.TabIndex = 6;
            // 
            // btnBrowseEpg3
            // 
            this.btnBrowseEpg3.Location = new System.Drawing.Point(520, 79);
            this.btnBrowseEpg3.Name = "btnBrowseEpg3";
            this.btnBrowseEpg3.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseEpg3.TabIndex = 7;
            this.btnBrowseEpg3.Tag = "txtEpg3";
            this.btnBrowseEpg3.Text = "Browse...";
            this.btnBrowseEpg3.UseVisualStyleBackColor = true;
            this.btnBrowseEpg3.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkActive3
            // 
            this.chkActive3.AutoSize = true;
            this.chkActive3.Location = new System.Drawing.Point(170, 114);
            this.chkActive3.Name = "chkActive3";
            this.chkActive3.Size = new System.Drawing.Size(300, 17);
            this.chkActive3.TabIndex = 8;
            this.chkActive3.Text = "Active";
            this.chkActive3.UseVisualStyleBackColor = true;
            // 
            // chkXcm3u3
            // 
            this.chkXcm3u3.AutoSize = true;
            this.chkXcm3u3.Location = new System.Drawing.Point(170, 140);
            this.chkXcm3u3.Name = "chkXcm3u3";
            this.chkXcm3u3.Size = new System.Drawing.Size(300, 17);
            this.chkXcm3u3.TabIndex = 9;
            this.chkXcm3u3.Text = "Channel list from the Xtream Codes API";
            this.chkXcm3u3.UseVisualStyleBackColor = true;
            // 
            // chkXcepg3
            // 
            this.chkXcepg3.AutoSize = true;
            this.chkXcepg3.Location = new System.Drawing.Point(170, 166);
            this.chkXcepg3.Name = "chkXcepg3";
            this.chkXcepg3.Size = new System.Drawing.Size(300, 17);
            this.chkXcepg3.TabIndex = 10;
            this.chkXcepg3.Text = "Guide from the Xtream Codes API";
            this.chkXcepg3.UseVisualStyleBackColor = true;
            // 
            // chkCatchUp3
            // 
            this.chkCatchUp3.AutoSize = true;
            this.chkCatchUp3.Location = new System.Drawing.Point(170, 192);
            this.chkCatchUp3.Name = "chkCatchUp3";
            this.chkCatchUp3.Size = new System.Drawing.Size(300, 17);
            this.chkCatchUp3.TabIndex = 11;
            this.chkCatchUp3.Text = "Catch Up";
            this.chkCatchUp3.UseVisualStyleBackColor = true;
            // 
            // chkVod3
            // 
            this.chkVod3.AutoSize = true;
            this.chkVod3.Location = new System.Drawing.Point(170, 218);
            this.chkVod3.Name = "chkVod3";
            this.chkVod3.Size = new System.Drawing.Size(300, 17);
            this.chkVod3.TabIndex = 12;
            this.chkVod3.Text = "Video On Demand";
            this.chkVod3.UseVisualStyleBackColor = true;
            // 
            // lblVodUrl3
            // 
            this.lblVodUrl3.AutoSize = true;
            this.lblVodUrl3.Location = new System.Drawing.Point(15, 253);
            this.lblVodUrl3.Name = "lblVodUrl3";
            this.lblVodUrl3.Size = new System.Drawing.Size(77, 13);
            this.lblVodUrl3.TabIndex = 13;
            this.lblVodUrl3.Text = "Server URL:";
            // 
            // txtVodUrl3
            // 
            this.txtVodUrl3.Location = new System.Drawing.Point(170, 250);
            this.txtVodUrl3.Name = "txtVodUrl3";
            this.txtVodUrl3.Size = new System.Drawing.Size(340, 20);
            this.txtVodUrl3.TabIndex = 14;
            // 
            // lblStreamUrl3
            // 
            this.lblStreamUrl3.AutoSize = true;
            this.lblStreamUrl3.Location = new System.Drawing.Point(15, 286);
            this.lblStreamUrl3.Name = "lblStreamUrl3";
            this.lblStreamUrl3.Size = new System.Drawing.Size(112, 13);
            this.lblStreamUrl3.TabIndex = 15;
            this.lblStreamUrl3.Text = "Live Stream URL:";
            // 
            // txtStreamUrl3
            // 
            this.txtStreamUrl3.Location = new System.Drawing.Point(170, 283);
            this.txtStreamUrl3.Name = "txtStreamUrl3";
            this.txtStreamUrl3.Size = new System.Drawing.Size(340, 20);
            this.txtStreamUrl3.TabIndex = 16;
            // 
            // lblUser3
            // 
            this.lblUser3.AutoSize = true;
            this.lblUser3.Location = new System.Drawing.Point(15, 319);
            this.lblUser3.Name = "lblUser3";
            this.lblUser3.Size = new System.Drawing.Size(70, 13);
            this.lblUser3.TabIndex = 17;
            this.lblUser3.Text = "User Name:";
            // 
            // txtUser3
            // 
            this.txtUser3.Location = new System.Drawing.Point(170, 316);
            this.txtUser3.Name = "txtUser3";
            this.txtUser3.Size = new System.Drawing.Size(200, 20);
            this.txtUser3.TabIndex = 18;
            // 
            // lblPass3
            // 
            this.lblPass3.AutoSize = true;
            this.lblPass3.Location = new System.Drawing.Point(15, 352);
            this.lblPass3.Name = "lblPass3";
            this.lblPass3.Size = new System.Drawing.Size(63, 13);
            this.lblPass3.TabIndex = 19;
            this.lblPass3.Text = "Password:";
            // 
            // txtPass3
            // 
            this.txtPass3.Location = new System.Drawing.Point(170, 349);
            this.txtPass3.Name = "txtPass3";
            this.txtPass3.PasswordChar = '*';
            this.txtPass3.Size = new System.Drawing.Size(200, 20);
            this.txtPass3.TabIndex = 20;
            // 
            // tabProvider4
            // 
            this.tabProvider4.Controls.Add(this.txtPass4);
            this.tabProvider4.Controls.Add(this.lblPass4);
            this.tabProvider4.Controls.Add(this.txtUser4);
            this.tabProvider4.Controls.Add(this.lblUser4);
            this.tabProvider4.Controls.Add(this.txtStreamUrl4);
            this.tabProvider4.Controls.Add(this.lblStreamUrl4);
            this.tabProvider4.Controls.Add(this.txtVodUrl4);
            this.tabProvider4.Controls.Add(this.lblVodUrl4);
            this.tabProvider4.Controls.Add(this.chkVod4);
            this.tabProvider4.Controls.Add(this.chkCatchUp4);
            this.tabProvider4.Controls.Add(this.chkXcepg4);
            this.tabProvider4.Controls.Add(this.chkXcm3u4);
            this.tabProvider4.Controls.Add(this.chkActive4);
            this.tabProvider4.Controls.Add(this.btnBrowseEpg4);
            this.tabProvider4.Controls.Add(this.txtEpg4);
            this.tabProvider4.Controls.Add(this.lblEpg4);
            this.tabProvider4.Controls.Add(this.btnBrowseConnection4);
            this.tabProvider4.Controls.Add(this.txtConnection4);
            this.tabProvider4.Controls.Add(this.lblConnection4);
            this.tabProvider4.Controls.Add(this.txtName4);
            this.tabProvider4.Controls.Add(this.lblName4);
            this.tabProvider4.Location = new System.Drawing.Point(4, 22);
            this.tabProvider4.Name = "tabProvider4";
            this.tabProvider4.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvider4.Size = new System.Drawing.Size(628, 404);
            this.tabProvider4.TabIndex = 3;
            this.tabProvider4.Text = "Provider 4";
            this.tabProvider4.UseVisualStyleBackColor = true;
            // 
            // lblName4
            // 
            this.lblName4.AutoSize = true;
            this.lblName4.Location = new System.Drawing.Point(15, 18);
            this.lblName4.Name = "lblName4";
            this.lblName4.Size = new System.Drawing.Size(98, 13);
            this.lblName4.TabIndex = 0;
            this.lblName4.Text = "Provider Name:";
            // 
            // txtName4
            // 
            this.txtName4.Location = new System.Drawing.Point(170, 15);
            this.txtName4.Name = "txtName4";
            this.txtName4.Size = new System.Drawing.Size(300, 20);
            this.txtName4.TabIndex = 1;
            // 
            // lblConnection4
            // 
            this.lblConnection4.AutoSize = true;
            this.lblConnection4.Location = new System.Drawing.Point(15, 51);
            this.lblConnection4.Name = "lblConnection4";
            this.lblConnection4.Size = new System.Drawing.Size(112, 13);
            this.lblConnection4.TabIndex = 2;
            this.lblConnection4.Text = "M3U URL or File:";
            // 
            // txtConnection4
            // 
            this.txtConnection4.Location = new System.Drawing.Point(170, 48);
            this.txtConnection4.Name = "txtConnection4";
            this.txtConnection4.Size = new System.Drawing.Size(340, 20);
            this.txtConnection4.TabIndex = 3;
            // 
            // btnBrowseConnection4
            // 
            this.btnBrowseConnection4.Location = new System.Drawing.Point(520, 46);
            this.btnBrowseConnection4.Name = "btnBrowseConnection4";
            this.btnBrowseConnection4.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseConnection4.TabIndex = 4;
            this.btnBrowseConnection4.Tag = "txtConnection4";
            this.btnBrowseConnection4.Text = "Browse...";
            this.btnBrowseConnection4.UseVisualStyleBackColor = true;
            this.btnBrowseConnection4.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblEpg4
            // 
            this.lblEpg4.AutoSize = true;
            this.lblEpg4.Location = new System.Drawing.Point(15, 84);
            this.lblEpg4.Name = "lblEpg4";
            this.lblEpg4.Size = new System.Drawing.Size(126, 13);
            this.lblEpg4.TabIndex = 5;
            this.lblEpg4.Text = "XMLTV URL or File:";
            // 
            // txtEpg4
            // 
            this.txtEpg4.Location = new System.Drawing.Point(170, 81);
            this.txtEpg4.Name = "txtEpg4";
            this.txtEpg4.Size = new System.Drawing.Size(340, 20);
            this.txtEpg4.TabIndex = 6;
            // 
            // btnBrowseEpg4
            // 
            this.btnBrowseEpg4.Location = new System.Drawing.Point(520, 79);
            this.btnBrowseEpg4.Name = "btnBrowseEpg4";
            this.btnBrowseEpg4.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseEpg4.TabIndex = 7;
            this.btnBrowseEpg4.Tag = "txtEpg4";
            this.btnBrowseEpg4.Text = "Browse...";
            this.btnBrowseEpg4.UseVisualStyleBackColor = true;
            this.btnBrowseEpg4.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkActive4
            // 
            this.chkActive4.AutoSize = true;
            this.chkActive4.Location = new System.Drawing.Point(170, 114);
            this.chkActive4.Name = "chkActive4";
            this.chkActive4.Size = new System.Drawing.Size(300, 17);
            this.chkActive4.TabIndex = 8;
            this.chkActive4.Text = "Active";
            this.chkActive4.UseVisualStyleBackColor = true;
            // 
            // chkXcm3u4
            // 
            this.chkXcm3u4.AutoSize = true;
            this.chkXcm3u4.Location = new System.Drawing.Point(170, 140);
            this.chkXcm3u4.Name = "chkXcm3u4";
            this.chkXcm3u4.Size = new System.Drawing.Size(300, 17);
            this.chkXcm3u4.TabIndex = 9;
            this.chkXcm3u4.Text = "Channel list from the Xtream Codes API";
            this.chkXcm3u4.UseVisualStyleBackColor = true;
            // 
            // chkXcepg4
            // 
            this.chkXcepg4.AutoSize = true;
            this.chkXcepg4.Location = new System.Drawing.Point(170, 166);
            this.chkXcepg4.Name = "chkXcepg4";
            this.chkXcepg4.Size = new System.Drawing.Size(300, 17);
            this.chkXcepg4.TabIndex = 10;
            this.chkXcepg4.Text = "Guide from the Xtream Codes API";
            this.chkXcepg4.UseVisualStyleBackColor = true;
            // 
            // chkCatchUp4
            // 
            this.chkCatchUp4.AutoSize = true;
            this.chkCatchUp4.Location = new System.Drawing.Point(170, 192);
            this.chkCatchUp4.Name = "chkCatchUp4";
            this.chkCatchUp4.Size = new System.Drawing.Size(300, 17);
            this.chkCatchUp4.TabIndex = 11;
            this.chkCatchUp4.Text = "Catch Up";
            this.chkCatchUp4.UseVisualStyleBackColor = true;
            // 
            // chkVod4
            // 
            this.chkVod4.AutoSize = true;
            this.chkVod4.Location = new System.Drawing.Point(170, 218);
            this.chkVod4.Name = "chkVod4";
            this.chkVod4.Size = new System.Drawing.Size(300, 17);
            this.chkVod4.TabIndex = 12;
            this.chkVod4.Text = "Video On Demand";
            this.chkVod4.UseVisualStyleBackColor = true;
            // 
            // lblVodUrl4
            // 
            this.lblVodUrl4.AutoSize = true;
            this.lblVodUrl4.Location = new System.Drawing.Point(15, 253);
            this.lblVodUrl4.Name = "lblVodUrl4";
            this.lblVodUrl4.Size = new System.Drawing.Size(77, 13);
            this.lblVodUrl4.TabIndex = 13;
            this.lblVodUrl4.Text = "Server URL:";
            // 
            // txtVodUrl4
            // 
            this.txtVodUrl4.Location = new System.Drawing.Point(170, 250);
            this.txtVodUrl4.Name = "txtVodUrl4";
            this.txtVodUrl4.Size = new System.Drawing.Size(340, 20);
            this.txtVodUrl4.TabIndex = 14;
            // 
            // lblStreamUrl4
            // 
            this.lblStreamUrl4.AutoSize = true;
            this.lblStreamUrl4.Location = new System.Drawing.Point(15, 286);
            this.lblStreamUrl4.Name = "lblStreamUrl4";
            this.lblStreamUrl4.Size = new System.Drawing.Size(112, 13);
            this.lblStreamUrl4.TabIndex = 15;
            this.lblStreamUrl4.Text = "Live Stream URL:";
            // 
            // txtStreamUrl4
            // 
            this.txtStreamUrl4.Location = new System.Drawing.Point(170, 283);
            this.txtStreamUrl4.Name = "txtStreamUrl4";
            this.txtStreamUrl4.Size = new System.Drawing.Size(340, 20);
            this.txtStreamUrl4.TabIndex = 16;
            // 
            // lblUser4
            // 
            this.lblUser4.AutoSize = true;
            this.lblUser4.Location = new System.Drawing.Point(15, 319);
            this.lblUser4.Name = "lblUser4";
            this.lblUser4.Size = new System.Drawing.Size(70, 13);
            this.lblUser4.TabIndex = 17;
            this.lblUser4.Text = "User Name:";
            // 
            // txtUser4
            // 
            this.txtUser4.Location = new System.Drawing.Point(170, 316);
            this.txtUser4.Name = "txtUser4";
            this.txtUser4.Size = new System.Drawing.Size(200, 20);
            this.txtUser4.TabIndex = 18;
            // 
            // lblPass4
            // 
            this.lblPass4.AutoSize = true;
            this.lblPass4.Location = new System.Drawing.Point(15, 352);
            this.lblPass4.Name = "lblPass4";
            this.lblPass4.Size = new System.Drawing.Size(63, 13);
            this.lblPass4.TabIndex = 19;
            this.lblPass4.Text = "Password:";
            // 
            // txtPass4
            // 
            this.txtPass4.Location = new System.Drawing.Point(170, 349);
            this.txtPass4.Name = "txtPass4";
            this.txtPass4.PasswordChar = '*';
            this.txtPass4.Size = new System.Drawing.Size(200, 20);
            this.txtPass4.TabIndex = 20;
            // 
            // tabProvider5
            // 
            this.tabProvider5.Controls.Add(this.txtPass5);
            this.tabProvider5.Controls.Add(this.lblPass5);
            this.tabProvider5.Controls.Add(this.txtUser5);
            this.tabProvider5.Controls.Add(this.lblUser5);
            this.tabProvider5.Controls.Add(this.txtStreamUrl5);
            this.tabProvider5.Controls.Add(this.lblStreamUrl5);
            this.tabProvider5.Controls.Add(this.txtVodUrl5);
            this.tabProvider5.Controls.Add(this.lblVodUrl5);
            this.tabProvider5.Controls.Add(this.chkVod5);
            this.tabProvider5.Controls.Add(this.chkCatchUp5);
            this.tabProvider5.Controls.Add(this.chkXcepg5);
            this.tabProvider5.Controls.Add(this.chkXcm3u5);
            this.tabProvider5.Controls.Add(this.chkActive5);
            this.tabProvider5.Controls.Add(this.btnBrowseEpg5);
            this.tabProvider5.Controls.Add(this.txtEpg5);
            this.tabProvider5.Controls.Add(this.lblEpg5);
            this.tabProvider5.Controls.Add(this.btnBrowseConnection5);
            this.tabProvider5.Controls.Add(this.txtConnection5);
            this.tabProvider5.Controls.Add(this.lblConnection5);
            this.tabProvider5.Controls.Add(this.txtName5);
            this.tabProvider5.Controls.Add(this.lblName5);
            this.tabProvider5.Location = new System.Drawing.Point(4, 22);
            this.tabProvider5.Name = "tabProvider5";
            this.tabProvider5.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvider5.Size = new System.Drawing.Size(628, 404);
            this.tabProvider5.TabIndex = 4;
            this.tabProvider5.Text = "Provider 5";
            this.tabProvider5.UseVisualStyleBackColor = true;
            // 
            // lblName5
            // 
            this.lblName5.AutoSize = true;
            this.lblName5.Location = new System.Drawing.Point(15, 18);
            this.lblName5.Name = "lblName5";
            this.lblName5.Size = new System.Drawing.Size(98, 13);
            this.lblName5.TabIndex = 0;
            this.lblName5.Text = "Provider Name:";
            // 
            // txtName5
            // 
            this.txtName5.Location = new System.Drawing.Point(170, 15);
            this.txtName5.Name = "txtName5";
            this.txtName5.Size = new System.Drawing.Size(300, 20);
            this.txtName5.TabIndex = 1;
            // 
            // lblConnection5
            // 
            this.lblConnection5.AutoSize = true;
            this.lblConnection5.Location = new System.Drawing.Point(15, 51);
            this.lblConnection5.Name = "lblConnection5";
            this.lblConnection5.Size = new System.Drawing.Size(112, 13);
            this.lblConnection5.TabIndex = 2;
            this.lblConnection5.Text = "M3U URL or File:";
            // 
            // txtConnection5
            // 
            this.txtConnection5.Location = new System.Drawing.Point(170, 48);
            this.txtConnection5.Name = "txtConnection5";
            this.txtConnection5.Size = new System.Drawing.Size(340, 20);
            this.txtConnection5.TabIndex = 3;
            // 
            // btnBrowseConnection5
            // 
            this.btnBrowseConnection5.Location = new System.Drawing.Point(520, 46);
            this.btnBrowseConnection5.Name = "btnBrowseConnection5";
            this.btnBrowseConnection5.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseConnection5.TabIndex = 4;
            this.btnBrowseConnection5.Tag = "txtConnection5";
            this.btnBrowseConnection5.Text = "Browse...";
            this.btnBrowseConnection5.UseVisualStyleBackColor = true;
            this.btnBrowseConnection5.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblEpg5
            // 
            this.lblEpg5.AutoSize = true;
            this.lblEpg5.Location = new System.Drawing.Point(15, 84);
            this.lblEpg5.Name = "lblEpg5";
            this.lblEpg5.Size = new System.Drawing.Size(126, 13);
            this.lblEpg5.TabIndex = 5;
            this.lblEpg5.Text = "XMLTV URL or File:";
            // 
            // txtEpg5
            // 
            this.txtEpg5.Location = new System.Drawing.Point(170, 81);
            this.txtEpg5.Name = "txtEpg5";
            this.txtEpg5.Size = new System.Drawing.Size(340, 20);
            this.txtEpg5.TabIndex = 6;
            // 
            // btnBrowseEpg5
            // 
            this.btnBrowseEpg5.Location = new System.Drawing.Point(520, 79);
            this.btnBrowseEpg5.Name = "btnBrowseEpg5";
            this.btnBrowseEpg5.Size = new System.Drawing.Size(90, 24);
            this.btnBrowseEpg5.TabIndex = 7;
            this.btnBrowseEpg5.Tag = "txtEpg5";
            this.btnBrowseEpg5.Text = "Browse...";
            this.btnBrowseEpg5.UseVisualStyleBackColor = true;
            this.btnBrowseEpg5.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkActive5
            // 
            this.chkActive5.AutoSize = true;
            this.chkActive5.Location = new System.Drawing.Point(170, 114);
            this.chkActive5.Name = "chkActive5";
            this.chkActive5.Size = new System.Drawing.Size(300, 17);
            this.chkActive5.TabIndex = 8;
            this.chkActive5.Text = "Active";
            this.chkActive5.UseVisualStyleBackColor = true;
            // 
            // chkXcm3u5
            // 
            this.chkXcm3u5.AutoSize = true;
            this.chkXcm3u5.Location = new System.Drawing.Point(170, 140);
            this.chkXcm3u5.Name = "chkXcm3u5";
            this.chkXcm3u5.Size = new System.Drawing.Size(300, 17);
            this.chkXcm3u5.TabIndex = 9;
            this.chkXcm3u5.Text = "Channel list from the Xtream Codes API";
            this.chkXcm3u5.UseVisualStyleBackColor = true;
            // 
            // chkXcepg5
            // 
            this.chkXcepg5.AutoSize = true;
            this.chkXcepg5.Location = new System.Drawing.Point(170, 166);
            this.chkXcepg5.Name = "chkXcepg5";
            this.chkXcepg5.Size = new System.Drawing.Size(300, 17);
            this.chkXcepg5.TabIndex = 10;
            this.chkXcepg5.Text = "Guide from the Xtream Codes API";
            this.chkXcepg5.UseVisualStyleBackColor = true;
            // 
            // chkCatchUp5
            // 
            this.chkCatchUp5.AutoSize = true;
            this.chkCatchUp5.Location = new System.Drawing.Point(170, 192);
            this.chkCatchUp5.Name = "chkCatchUp5";
            this.chkCatchUp5.Size = new System.Drawing.Size(300, 17);
            this.chkCatchUp5.TabIndex = 11;
            this.chkCatchUp5.Text = "Catch Up";
            this.chkCatchUp5.UseVisualStyleBackColor = true;
            // 
            // chkVod5
            // 
            this.chkVod5.AutoSize = true;
            this.chkVod5.Location = new System.Drawing.Point(170, 218);
            this.chkVod5.Name = "chkVod5";
            this.chkVod5.Size = new System.Drawing.Size(300, 17);
            this.chkVod5.TabIndex = 12;
            this.chkVod5.Text = "Video On Demand";
            this.chkVod5.UseVisualStyleBackColor = true;
            // 
            // lblVodUrl5
            // 
            this.lblVodUrl5.AutoSize = true;
            this.lblVodUrl5.Location = new System.Drawing.Point(15, 253);
            this.lblVodUrl5.Name = "lblVodUrl5";
            this.lblVodUrl5.Size = new System.Drawing.Size(77, 13);
            this.lblVodUrl5.TabIndex = 13;
            this.lblVodUrl5.Text = "Server URL:";
            // 
            // txtVodUrl5
            // 
            this.txtVodUrl5.Location = new System.Drawing.Point(170, 250);
            this.txtVodUrl5.Name = "txtVodUrl5";
            this.txtVodUrl5.Size = new System.Drawing.Size(340, 20);
            this.txtVodUrl5.TabIndex = 14;
            // 
            // lblStreamUrl5
            // 
            this.lblStreamUrl5.AutoSize = true;
            this.lblStreamUrl5.Location = new System.Drawing.Point(15, 286);
            this.lblStreamUrl5.Name = "lblStreamUrl5";
            this.lblStreamUrl5.Size = new System.Drawing.Size(112, 13);
            this.lblStreamUrl5.TabIndex = 15;
            this.lblStreamUrl5.Text = "Live Stream URL:";
            // 
            // txtStreamUrl5
            // 
            this.txtStreamUrl5.Location = new System.Drawing.Point(170, 283);
            this.txtStreamUrl5.Name = "txtStreamUrl5";
            this.txtStreamUrl5.Size = new System.Drawing.Size(340, 20);
            this.txtStreamUrl5.TabIndex = 16;
            // 
            // lblUser5
            // 
            this.lblUser5.AutoSize = true;
            this.lblUser5.Location = new System.Drawing.Point(15, 319);
            this.lblUser5.Name = "lblUser5";
            this.lblUser5.Size = new System.Drawing.Size(70, 13);
            this.lblUser5.TabIndex = 17;
            this.lblUser5.Text = "User Name:";
            // 
            // txtUser5
            // 
            this.txtUser5.Location = new System.Drawing.Point(170, 316);
            this.txtUser5.Name = "txtUser5";
            this.txtUser5.Size = new System.Drawing.Size(200, 20);
            this.txtUser5.TabIndex = 18;
            // 
            // lblPass5
            // 
            this.lblPass5.AutoSize = true;
            this.lblPass5.Location = new System.Drawing.Point(15, 352);
            this.lblPass5.Name = "lblPass5";
            this.lblPass5.Size = new System.Drawing.Size(63, 13);
            this.lblPass5.TabIndex = 19;
            this.lblPass5.Text = "Password:";
            // 
            // txtPass5
            // 
            this.txtPass5.Location = new System.Drawing.Point(170, 349);
            this.txtPass5.Name = "txtPass5";
            this.txtPass5.PasswordChar = '*';
            this.txtPass5.Size = new System.Drawing.Size(200, 20);
            this.txtPass5.TabIndex = 20;
            // 
            // tabColors
            // 
            this.tabColors.Controls.Add(this.cboDocumentaryColor);
            this.tabColors.Controls.Add(this.lblDocumentaryColor);
            this.tabColors.Controls.Add(this.cboScienceColor);
            this.tabColors.Controls.Add(this.lblScienceColor);
            this.tabColors.Controls.Add(this.cboSoapColor);
            this.tabColors.Controls.Add(this.lblSoapColor);
            this.tabColors.Controls.Add(this.cboTalkColor);
            this.tabColors.Controls.Add(this.lblTalkColor);
            this.tabColors.Controls.Add(this.cboNewsColor);
            this.tabColors.Controls.Add(this.lblNewsColor);
            this.tabColors.Controls.Add(this.cboMoviesColor);
            this.tabColors.Controls.Add(this.lblMoviesColor);
            this.tabColors.Controls.Add(this.cboSeriesColor);
            this.tabColors.Controls.Add(this.lblSeriesColor);
            this.tabColors.Controls.Add(this.cboSportsColor);
            this.tabColors.Controls.Add(this.lblSportsColor);
            this.tabColors.Location = new System.Drawing.Point(4, 22);
            this.tabColors.Name = "tabColors";
            this.tabColors.Padding = new System.Windows.Forms.Padding(3);
            this.tabColors.Size = new System.Drawing.Size(628, 404);
            this.tabColors.TabIndex = 5;
            this.tabColors.Text = "Guide Colors";
            this.tabColors.UseVisualStyleBackColor = true;
            // 
            // lblSportsColor
            // 
            this.lblSportsColor.AutoSize = true;
            this.lblSportsColor.Location = new System.Drawing.Point(15, 18);
            this.lblSportsColor.Name = "lblSportsColor";
            this.lblSportsColor.Size = new System.Drawing.Size(49, 13);
            this.lblSportsColor.TabIndex = 0;
            this.lblSportsColor.Text = "Sports:";
            // 
            // cboSportsColor
            // 
            this.cboSportsColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSportsColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSportsColor.FormattingEnabled = true;
            this.cboSportsColor.Location = new System.Drawing.Point(170, 15);
            this.cboSportsColor.MaxDropDownItems = 16;
            this.cboSportsColor.Name = "cboSportsColor";
            this.cboSportsColor.Size = new System.Drawing.Size(200, 21);
            this.cboSportsColor.TabIndex = 1;
            this.cboSportsColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblSeriesColor
            // 
            this.lblSeriesColor.AutoSize = true;
            this.lblSeriesColor.Location = new System.Drawing.Point(15, 51);
            this.lblSeriesColor.Name = "lblSeriesColor";
            this.lblSeriesColor.Size = new System.Drawing.Size(49, 13);
            this.lblSeriesColor.TabIndex = 2;
            this.lblSeriesColor.Text = "Series:";
            // 
            // cboSeriesColor
            // 
            this.cboSeriesColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSeriesColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesColor.FormattingEnabled = true;
            this.cboSeriesColor.Location = new System.Drawing.Point(170, 48);
            this.cboSeriesColor.MaxDropDownItems = 16;
            this.cboSeriesColor.Name = "cboSeriesColor";
            this.cboSeriesColor.Size = new System.Drawing.Size(200, 21);
            this.cboSeriesColor.TabIndex = 3;
            this.cboSeriesColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblMoviesColor
            // 
            this.lblMoviesColor.AutoSize = true;
            this.lblMoviesColor.Location = new System.Drawing.Point(15, 84);
            this.lblMoviesColor.Name = "lblMoviesColor";
            this.lblMoviesColor.Size = new System.Drawing.Size(49, 13);
            this.lblMoviesColor.TabIndex = 4;
            this.lblMoviesColor.Text = "Movies:";
            // 
            // cboMoviesColor
            // 
            this.cboMoviesColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMoviesColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoviesColor.FormattingEnabled = true;
            this.cboMoviesColor.Location = new System.Drawing.Point(170, 81);
            this.cboMoviesColor.MaxDropDownItems = 16;
            this.cboMoviesColor.Name = "cboMoviesColor";
            this.cboMoviesColor.Size = new System.Drawing.Size(200, 21);
            this.cboMoviesColor.TabIndex = 5;
            this.cboMoviesColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblNewsColor
            // 
            this.lblNewsColor.AutoSize = true;
            this.lblNewsColor.Location = new System.Drawing.Point(15, 117);
            this.lblNewsColor.Name = "lblNewsColor";
            this.lblNewsColor.Size = new System.Drawing.Size(35, 13);
            this.lblNewsColor.TabIndex = 6;
            this.lblNewsColor.Text = "News:";
            // 
            // cboNewsColor
            // 
            this.cboNewsColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboNewsColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNewsColor.FormattingEnabled = true;
            this.cboNewsColor.Location = new System.Drawing.Point(170, 114);
            this.cboNewsColor.MaxDropDownItems = 16;
            this.cboNewsColor.Name = "cboNewsColor";
            this.cboNewsColor.Size = new System.Drawing.Size(200, 21);
            this.cboNewsColor.TabIndex = 7;
            this.cboNewsColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblTalkColor
            // 
            this.lblTalkColor.AutoSize = true;
            this.lblTalkColor.Location = new System.Drawing.Point(15, 150);
            this.lblTalkColor.Name = "lblTalkColor";
            this.lblTalkColor.Size = new System.Drawing.Size(77, 13);
            this.lblTalkColor.TabIndex = 8;
            this.lblTalkColor.Text = "Talk Shows:";
            // 
            // cboTalkColor
            // 
            this.cboTalkColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTalkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTalkColor.FormattingEnabled = true;
            this.cboTalkColor.Location = new System.Drawing.Point(170, 147);
            this.cboTalkColor.MaxDropDownItems = 16;
            this.cboTalkColor.Name = "cboTalkColor";
            this.cboTalkColor.Size = new System.Drawing.Size(200, 21);
            this.cboTalkColor.TabIndex = 9;
            this.cboTalkColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblSoapColor
            // 
            this.lblSoapColor.AutoSize = true;
            this.lblSoapColor.Location = new System.Drawing.Point(15, 183);
            this.lblSoapColor.Name = "lblSoapColor";
            this.lblSoapColor.Size = new System.Drawing.Size(42, 13);
            this.lblSoapColor.TabIndex = 10;
            this.lblSoapColor.Text = "Soaps:";
            // 
            // cboSoapColor
            // 
            this.cboSoapColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSoapColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSoapColor.FormattingEnabled = true;
            this.cboSoapColor.Location = new System.Drawing.Point(170, 180);
            this.cboSoapColor.MaxDropDownItems = 16;
            this.cboSoapColor.Name = "cboSoapColor";
            this.cboSoapColor.Size = new System.Drawing.Size(200, 21);
            this.cboSoapColor.TabIndex = 11;
            this.cboSoapColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblScienceColor
            // 
            this.lblScienceColor.AutoSize = true;
            this.lblScienceColor.Location = new System.Drawing.Point(15, 216);
            this.lblScienceColor.Name = "lblScienceColor";
            this.lblScienceColor.Size = new System.Drawing.Size(56, 13);
            this.lblScienceColor.TabIndex = 12;
            this.lblScienceColor.Text = "Science:";
            // 
            // cboScienceColor
            // 
            this.cboScienceColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboScienceColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScienceColor.FormattingEnabled = true;
            this.cboScienceColor.Location = new System.Drawing.Point(170, 213);
            this.cboScienceColor.MaxDropDownItems = 16;
            this.cboScienceColor.Name = "cboScienceColor";
            this.cboScienceColor.Size = new System.Drawing.Size(200, 21);
            this.cboScienceColor.TabIndex = 13;
            this.cboScienceColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // lblDocumentaryColor
            // 
            this.lblDocumentaryColor.AutoSize = true;
            this.lblDocumentaryColor.Location = new System.Drawing.Point(15, 249);
            this.lblDocumentaryColor.Name = "lblDocumentaryColor";
            this.lblDocumentaryColor.Size = new System.Drawing.Size(98, 13);
            this.lblDocumentaryColor.TabIndex = 14;
            this.lblDocumentaryColor.Text = "Documentaries:";
            // 
            // cboDocumentaryColor
            // 
            this.cboDocumentaryColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboDocumentaryColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocumentaryColor.FormattingEnabled = true;
            this.cboDocumentaryColor.Location = new System.Drawing.Point(170, 246);
            this.cboDocumentaryColor.MaxDropDownItems = 16;
            this.cboDocumentaryColor.Name = "cboDocumentaryColor";
            this.cboDocumentaryColor.Size = new System.Drawing.Size(200, 21);
            this.cboDocumentaryColor.TabIndex = 15;
            this.cboDocumentaryColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.txtUserAgent);
            this.tabGeneral.Controls.Add(this.lblUserAgent);
            this.tabGeneral.Controls.Add(this.txtRatingsFilter3);
            this.tabGeneral.Controls.Add(this.txtRatingsFilter2);
            this.tabGeneral.Controls.Add(this.txtRatingsFilter1);
            this.tabGeneral.Controls.Add(this.lblRatingsFilters);
            this.tabGeneral.Controls.Add(this.chkUseRatingsFilters);
            this.tabGeneral.Controls.Add(this.chkPdfTodayOnly);
            this.tabGeneral.Controls.Add(this.chkUseM3uLogos);
            this.tabGeneral.Controls.Add(this.chkShowNewLive);
            this.tabGeneral.Controls.Add(this.chkSort);
            this.tabGeneral.Controls.Add(this.chkShutdownChromecastToggle);
            this.tabGeneral.Controls.Add(this.chkEnableHardwareDecoding);
            this.tabGeneral.Controls.Add(this.chkCheckSubs);
            this.tabGeneral.Controls.Add(this.chkAutoRefresh);
            this.tabGeneral.Controls.Add(this.numSkipOffset);
            this.tabGeneral.Controls.Add(this.lblSkipOffset);
            this.tabGeneral.Controls.Add(this.numStopOffset);
            this.tabGeneral.Controls.Add(this.lblStopOffset);
            this.tabGeneral.Controls.Add(this.numStartOffset);
            this.tabGeneral.Controls.Add(this.lblStartOffset);
            this.tabGeneral.Controls.Add(this.numReminderTime);
            this.tabGeneral.Controls.Add(this.lblReminderTime);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(628, 404);
            this.tabGeneral.TabIndex = 6;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // lblReminderTime
            // 
            this.lblReminderTime.AutoSize = true;
            this.lblReminderTime.Location = new System.Drawing.Point(15, 18);
            this.lblReminderTime.Name = "lblReminderTime";
            this.lblReminderTime.Size = new System.Drawing.Size(168, 13);
            this.lblReminderTime.TabIndex = 0;
            this.lblReminderTime.Text = "Reminder Time (minutes):";
            // 
            // numReminderTime
            // 
            this.numReminderTime.Location = new System.Drawing.Point(200, 15);
            this.numReminderTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numReminderTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numReminderTime.Name = "numReminderTime";
            this.numReminderTime.Size = new System.Drawing.Size(70, 20);
            this.numReminderTime.TabIndex = 1;
            this.numReminderTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStartOffset
            // 
            this.lblStartOffset.AutoSize = true;
            this.lblStartOffset.Location = new System.Drawing.Point(15, 51);
            this.lblStartOffset.Name = "lblStartOffset";
            this.lblStartOffset.Size = new System.Drawing.Size(161, 13);
            this.lblStartOffset.TabIndex = 2;
            this.lblStartOffset.Text = "Start Offset (minutes):";
            // 
            // numStartOffset
            // 
            this.numStartOffset.Location = new System.Drawing.Point(200, 48);
            this.numStartOffset.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numStartOffset.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numStartOffset.Name = "numStartOffset";
            this.numStartOffset.Size = new System.Drawing.Size(70, 20);
            this.numStartOffset.TabIndex = 3;
            this.numStartOffset.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblStopOffset
            // 
            this.lblStopOffset.AutoSize = true;
            this.lblStopOffset.Location = new System.Drawing.Point(15, 84);
            this.lblStopOffset.Name = "lblStopOffset";
            this.lblStopOffset.Size = new System.Drawing.Size(154, 13);
            this.lblStopOffset.TabIndex = 4;
            this.lblStopOffset.Text = "Stop Offset (minutes):";
            // 
            // numStopOffset
            // 
            this.numStopOffset.Location = new System.Drawing.Point(200, 81);
            this.numStopOffset.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numStopOffset.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numStopOffset.Name = "numStopOffset";
            this.numStopOffset.Size = new System.Drawing.Size(70, 20);
            this.numStopOffset.TabIndex = 5;
            this.numStopOffset.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblSkipOffset
            // 
            this.lblSkipOffset.AutoSize = true;
            this.lblSkipOffset.Location = new System.Drawing.Point(15, 117);
            this.lblSkipOffset.Name = "lblSkipOffset";
            this.lblSkipOffset.Size = new System.Drawing.Size(154, 13);
            this.lblSkipOffset.TabIndex = 6;
            this.lblSkipOffset.Text = "Skip Offset (seconds):";
            // 
            // numSkipOffset
            // 
            this.numSkipOffset.Location = new System.Drawing.Point(200, 114);
            this.numSkipOffset.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numSkipOffset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSkipOffset.Name = "numSkipOffset";
            this.numSkipOffset.Size = new System.Drawing.Size(70, 20);
            this.numSkipOffset.TabIndex = 7;
            this.numSkipOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.AutoSize = true;
            this.chkAutoRefresh.Location = new System.Drawing.Point(340, 15);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new System.Drawing.Size(260, 17);
            this.chkAutoRefresh.TabIndex = 8;
            this.chkAutoRefresh.Text = "Ask to refresh providers at start";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // chkCheckSubs
            // 
            this.chkCheckSubs.AutoSize = true;
            this.chkCheckSubs.Location = new System.Drawing.Point(340, 41);
            this.chkCheckSubs.Name = "chkCheckSubs";
            this.chkCheckSubs.Size = new System.Drawing.Size(260, 17);
            this.chkCheckSubs.TabIndex = 9;
            this.chkCheckSubs.Text = "Check provider subscriptions";
            this.chkCheckSubs.UseVisualStyleBackColor = true;
            // 
            // chkEnableHardwareDecoding
            // 
            this.chkEnableHardwareDecoding.AutoSize = true;
            this.chkEnableHardwareDecoding.Location = new System.Drawing.Point(340, 67);
            this.chkEnableHardwareDecoding.Name = "chkEnableHardwareDecoding";
            this.chkEnableHardwareDecoding.Size = new System.Drawing.Size(260, 17);
            this.chkEnableHardwareDecoding.TabIndex = 10;
            this.chkEnableHardwareDecoding.Text = "Enable hardware decoding";
            this.chkEnableHardwareDecoding.UseVisualStyleBackColor = true;
            // 
            // chkShutdownChromecastToggle
            // 
            this.chkShutdownChromecastToggle.AutoSize = true;
            this.chkShutdownChromecastToggle.Location = new System.Drawing.Point(340, 93);
            this.chkShutdownChromecastToggle.Name = "chkShutdownChromecastToggle";
            this.chkShutdownChromecastToggle.Size = new System.Drawing.Size(260, 17);
            this.chkShutdownChromecastToggle.TabIndex = 11;
            this.chkShutdownChromecastToggle.Text = "Stop playback when casting stops";
            this.chkShutdownChromecastToggle.UseVisualStyleBackColor = true;
            // 
            // chkSort
            // 
            this.chkSort.AutoSize = true;
            this.chkSort.Location = new System.Drawing.Point(340, 119);
            this.chkSort.Name = "chkSort";
            this.chkSort.Size = new System.Drawing.Size(260, 17);
            this.chkSort.TabIndex = 12;
            this.chkSort.Text = "Sort groups and channels";
            this.chkSort.UseVisualStyleBackColor = true;
            // 
            // chkShowNewLive
            // 
            this.chkShowNewLive.AutoSize = true;
            this.chkShowNewLive.Location = new System.Drawing.Point(340, 145);
            this.chkShowNewLive.Name = "chkShowNewLive";
            this.chkShowNewLive.Size = new System.Drawing.Size(260, 17);
            this.chkShowNewLive.TabIndex = 13;
            this.chkShowNewLive.Text = "Show New and Live in the guide";
            this.chkShowNewLive.UseVisualStyleBackColor = true;
            // 
            // chkUseM3uLogos
            // 
            this.chkUseM3uLogos.AutoSize = true;
            this.chkUseM3uLogos.Location = new System.Drawing.Point(340, 171);
            this.chkUseM3uLogos.Name = "chkUseM3uLogos";
            this.chkUseM3uLogos.Size = new System.Drawing.Size(260, 17);
            this.chkUseM3uLogos.TabIndex = 14;
            this.chkUseM3uLogos.Text = "Use M3U channel logos";
            this.chkUseM3uLogos.UseVisualStyleBackColor = true;
            // 
            // chkPdfTodayOnly
            // 
            this.chkPdfTodayOnly.AutoSize = true;
            this.chkPdfTodayOnly.Location = new System.Drawing.Point(340, 197);
            this.chkPdfTodayOnly.Name = "chkPdfTodayOnly";
            this.chkPdfTodayOnly.Size = new System.Drawing.Size(260, 17);
            this.chkPdfTodayOnly.TabIndex = 15;
            this.chkPdfTodayOnly.Text = "Guide PDF for today only";
            this.chkPdfTodayOnly.UseVisualStyleBackColor = true;
            // 
            // chkUseRatingsFilters
            // 
            this.chkUseRatingsFilters.AutoSize = true;
            this.chkUseRatingsFilters.Location = new System.Drawing.Point(170, 230);
            this.chkUseRatingsFilters.Name = "chkUseRatingsFilters";
            this.chkUseRatingsFilters.Size = new System.Drawing.Size(300, 17);
            this.chkUseRatingsFilters.TabIndex = 16;
            this.chkUseRatingsFilters.Text = "Use ratings filters";
            this.chkUseRatingsFilters.UseVisualStyleBackColor = true;
            // 
            // lblRatingsFilters
            // 
            this.lblRatingsFilters.AutoSize = true;
            this.lblRatingsFilters.Location = new System.Drawing.Point(15, 259);
            this.lblRatingsFilters.Name = "lblRatingsFilters";
            this.lblRatingsFilters.Size = new System.Drawing.Size(112, 13);
            this.lblRatingsFilters.TabIndex = 17;
            this.lblRatingsFilters.Text = "Ratings Filters:";
            // 
            // txtRatingsFilter1
            // 
            this.txtRatingsFilter1.Location = new System.Drawing.Point(170, 256);
            this.txtRatingsFilter1.Name = "txtRatingsFilter1";
            this.txtRatingsFilter1.Size = new System.Drawing.Size(130, 20);
            this.txtRatingsFilter1.TabIndex = 18;
            // 
            // txtRatingsFilter2
            // 
            this.txtRatingsFilter2.Location = new System.Drawing.Point(310, 256);
            this.txtRatingsFilter2.Name = "txtRatingsFilter2";
            this.txtRatingsFilter2.Size = new System.Drawing.Size(130, 20);
            this.txtRatingsFilter2.TabIndex = 19;
            // 
            // txtRatingsFilter3
            // 
            this.txtRatingsFilter3.Location = new System.Drawing.Point(450, 256);
            this.txtRatingsFilter3.Name = "txtRatingsFilter3";
            this.txtRatingsFilter3.Size = new System.Drawing.Size(130, 20);
            this.txtRatingsFilter3.TabIndex = 20;
            // 
            // lblUserAgent
            // 
            this.lblUserAgent.AutoSize = true;
            this.lblUserAgent.Location = new System.Drawing.Point(15, 292);
            this.lblUserAgent.Name = "lblUserAgent";
            this.lblUserAgent.Size = new System.Drawing.Size(77, 13);
            this.lblUserAgent.TabIndex = 21;
            this.lblUserAgent.Text = "User Agent:";
            // 
            // txtUserAgent
            // 
            this.txtUserAgent.Location = new System.Drawing.Point(170, 289);
            this.txtUserAgent.Name = "txtUserAgent";
            this.txtUserAgent.Size = new System.Drawing.Size(410, 20);
            this.txtUserAgent.TabIndex = 22;
            // 
            // tabSearchFavorites
            // 
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite10);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite10);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite9);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite9);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite8);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite8);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite7);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite7);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite6);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite6);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite5);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite5);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite4);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite4);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite3);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite3);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite2);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite2);
            this.tabSearchFavorites.Controls.Add(this.txtSearchFavorite1);
            this.tabSearchFavorites.Controls.Add(this.lblSearchFavorite1);
            this.tabSearchFavorites.Location = new System.Drawing.Point(4, 22);
            this.tabSearchFavorites.Name = "tabSearchFavorites";
            this.tabSearchFavorites.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearchFavorites.Size = new System.Drawing.Size(628, 404);
            this.tabSearchFavorites.TabIndex = 7;
            this.tabSearchFavorites.Text = "Search Favorites";
            this.tabSearchFavorites.UseVisualStyleBackColor = true;
            // 
            // lblSearchFavorite1
            // 
            this.lblSearchFavorite1.AutoSize = true;
            this.lblSearchFavorite1.Location = new System.Drawing.Point(15, 18);
            this.lblSearchFavorite1.Name = "lblSearchFavorite1";
            this.lblSearchFavorite1.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite1.TabIndex = 0;
            this.lblSearchFavorite1.Text = "Search Favorite 1:";
            // 
            // txtSearchFavorite1
            // 
            this.txtSearchFavorite1.Location = new System.Drawing.Point(170, 15);
            this.txtSearchFavorite1.Name = "txtSearchFavorite1";
            this.txtSearchFavorite1.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite1.TabIndex = 1;
            // 
            // lblSearchFavorite2
            // 
            this.lblSearchFavorite2.AutoSize = true;
            this.lblSearchFavorite2.Location = new System.Drawing.Point(15, 51);
            this.lblSearchFavorite2.Name = "lblSearchFavorite2";
            this.lblSearchFavorite2.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite2.TabIndex = 2;
            this.lblSearchFavorite2.Text = "Search Favorite 2:";
            // 
            // txtSearchFavorite2
            // 
            this.txtSearchFavorite2.Location = new System.Drawing.Point(170, 48);
            this.txtSearchFavorite2.Name = "txtSearchFavorite2";
            this.txtSearchFavorite2.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite2.TabIndex = 3;
            // 
            // lblSearchFavorite3
            // 
            this.lblSearchFavorite3.AutoSize = true;
            this.lblSearchFavorite3.Location = new System.Drawing.Point(15, 84);
            this.lblSearchFavorite3.Name = "lblSearchFavorite3";
            this.lblSearchFavorite3.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite3.TabIndex = 4;
            this.lblSearchFavorite3.Text = "Search Favorite 3:";
            // 
            // txtSearchFavorite3
            // 
            this.txtSearchFavorite3.Location = new System.Drawing.Point(170, 81);
            this.txtSearchFavorite3.Name = "txtSearchFavorite3";
            this.txtSearchFavorite3.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite3.TabIndex = 5;
            // 
            // lblSearchFavorite4
            // 
            this.lblSearchFavorite4.AutoSize = true;
            this.lblSearchFavorite4.Location = new System.Drawing.Point(15, 117);
            this.lblSearchFavorite4.Name = "lblSearchFavorite4";
            this.lblSearchFavorite4.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite4.TabIndex = 6;
            this.lblSearchFavorite4.Text = "Search Favorite 4:";
            // 
            // txtSearchFavorite4
            // 
            this.txtSearchFavorite4.Location = new System.Drawing.Point(170, 114);
            this.txtSearchFavorite4.Name = "txtSearchFavorite4";
            this.txtSearchFavorite4.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite4.TabIndex = 7;
            // 
            // lblSearchFavorite5
            // 
            this.lblSearchFavorite5.AutoSize = true;
            this.lblSearchFavorite5.Location = new System.Drawing.Point(15, 150);
            this.lblSearchFavorite5.Name = "lblSearchFavorite5";
            this.lblSearchFavorite5.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite5.TabIndex = 8;
            this.lblSearchFavorite5.Text = "Search Favorite 5:";
            // 
            // txtSearchFavorite5
            // 
            this.txtSearchFavorite5.Location = new System.Drawing.Point(170, 147);
            this.txtSearchFavorite5.Name = "txtSearchFavorite5";
            this.txtSearchFavorite5.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite5.TabIndex = 9;
            // 
            // lblSearchFavorite6
            // 
            this.lblSearchFavorite6.AutoSize = true;
            this.lblSearchFavorite6.Location = new System.Drawing.Point(15, 183);
            this.lblSearchFavorite6.Name = "lblSearchFavorite6";
            this.lblSearchFavorite6.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite6.TabIndex = 10;
            this.lblSearchFavorite6.Text = "Search Favorite 6:";
            // 
            // txtSearchFavorite6
            // 
            this.txtSearchFavorite6.Location = new System.Drawing.Point(170, 180);
            this.txtSearchFavorite6.Name = "txtSearchFavorite6";
            this.txtSearchFavorite6.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite6.TabIndex = 11;
            // 
            // lblSearchFavorite7
            // 
            this.lblSearchFavorite7.AutoSize = true;
            this.lblSearchFavorite7.Location = new System.Drawing.Point(15, 216);
            this.lblSearchFavorite7.Name = "lblSearchFavorite7";
            this.lblSearchFavorite7.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite7.TabIndex = 12;
            this.lblSearchFavorite7.Text = "Search Favorite 7:";
            // 
            // txtSearchFavorite7
            // 
            this.txtSearchFavorite7.Location = new System.Drawing.Point(170, 213);
            this.txtSearchFavorite7.Name = "txtSearchFavorite7";
            this.txtSearchFavorite7.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite7.TabIndex = 13;
            // 
            // lblSearchFavorite8
            // 
            this.lblSearchFavorite8.AutoSize = true;
            this.lblSearchFavorite8.Location = new System.Drawing.Point(15, 249);
            this.lblSearchFavorite8.Name = "lblSearchFavorite8";
            this.lblSearchFavorite8.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite8.TabIndex = 14;
            this.lblSearchFavorite8.Text = "Search Favorite 8:";
            // 
            // txtSearchFavorite8
            // 
            this.txtSearchFavorite8.Location = new System.Drawing.Point(170, 246);
            this.txtSearchFavorite8.Name = "txtSearchFavorite8";
            this.txtSearchFavorite8.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite8.TabIndex = 15;
            // 
            // lblSearchFavorite9
            // 
            this.lblSearchFavorite9.AutoSize = true;
            this.lblSearchFavorite9.Location = new System.Drawing.Point(15, 282);
            this.lblSearchFavorite9.Name = "lblSearchFavorite9";
            this.lblSearchFavorite9.Size = new System.Drawing.Size(126, 13);
            this.lblSearchFavorite9.TabIndex = 16;
            this.lblSearchFavorite9.Text = "Search Favorite 9:";
            // 
            // txtSearchFavorite9
            // 
            this.txtSearchFavorite9.Location = new System.Drawing.Point(170, 279);
            this.txtSearchFavorite9.Name = "txtSearchFavorite9";
            this.txtSearchFavorite9.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite9.TabIndex = 17;
            // 
            // lblSearchFavorite10
            // 
            this.lblSearchFavorite10.AutoSize = true;
            this.lblSearchFavorite10.Location = new System.Drawing.Point(15, 315);
            this.lblSearchFavorite10.Name = "lblSearchFavorite10";
            this.lblSearchFavorite10.Size = new System.Drawing.Size(133, 13);
            this.lblSearchFavorite10.TabIndex = 18;
            this.lblSearchFavorite10.Text = "Search Favorite 10:";
            // 
            // txtSearchFavorite10
            // 
            this.txtSearchFavorite10.Location = new System.Drawing.Point(170, 312);
            this.txtSearchFavorite10.Name = "txtSearchFavorite10";
            this.txtSearchFavorite10.Size = new System.Drawing.Size(340, 20);
            this.txtSearchFavorite10.TabIndex = 19;
            // 
            // tabLocalBtvHdhr
            // 
            this.tabLocalBtvHdhr.Controls.Add(this.txtHdhrUrl);
            this.tabLocalBtvHdhr.Controls.Add(this.lblHdhrUrl);
            this.tabLocalBtvHdhr.Controls.Add(this.lblActivationHelp);
            this.tabLocalBtvHdhr.Controls.Add(this.txtActivationCode);
            this.tabLocalBtvHdhr.Controls.Add(this.lblActivationCode);
            this.tabLocalBtvHdhr.Controls.Add(this.btnGetActivationCode);
            this.tabLocalBtvHdhr.Controls.Add(this.txtLocalBtvUrl);
            this.tabLocalBtvHdhr.Controls.Add(this.lblLocalBtvUrl);
            this.tabLocalBtvHdhr.Location = new System.Drawing.Point(4, 22);
            this.tabLocalBtvHdhr.Name = "tabLocalBtvHdhr";
            this.tabLocalBtvHdhr.Padding = new System.Windows.Forms.Padding(3);
            this.tabLocalBtvHdhr.Size = new System.Drawing.Size(628, 404);
            this.tabLocalBtvHdhr.TabIndex = 8;
            this.tabLocalBtvHdhr.Text = "LocalBTV/HDHR";
            this.tabLocalBtvHdhr.UseVisualStyleBackColor = true;
            // 
            // lblLocalBtvUrl
            // 
            this.lblLocalBtvUrl.AutoSize = true;
            this.lblLocalBtvUrl.Location = new System.Drawing.Point(15, 18);
            this.lblLocalBtvUrl.Name = "lblLocalBtvUrl";
            this.lblLocalBtvUrl.Size = new System.Drawing.Size(147, 13);
            this.lblLocalBtvUrl.TabIndex = 0;
            this.lblLocalBtvUrl.Text = "LocalBTV Service URL:";
            // 
            // txtLocalBtvUrl
            // 
            this.txtLocalBtvUrl.Location = new System.Drawing.Point(170, 15);
            this.txtLocalBtvUrl.Name = "txtLocalBtvUrl";
            this.txtLocalBtvUrl.Size = new System.Drawing.Size(340, 20);
            this.txtLocalBtvUrl.TabIndex = 1;
            // 
            // btnGetActivationCode
            // 
            this.btnGetActivationCode.Location = new System.Drawing.Point(170, 48);
            this.btnGetActivationCode.Name = "btnGetActivationCode";
            this.btnGetActivationCode.Size = new System.Drawing.Size(200, 26);
            this.btnGetActivationCode.TabIndex = 2;
            this.btnGetActivationCode.Text = "Get LocalBTV Activation Code";
            this.btnGetActivationCode.UseVisualStyleBackColor = true;
            this.btnGetActivationCode.Click += new System.EventHandler(this.btnGetActivationCode_Click);
            // 
            // lblActivationCode
            // 
            this.lblActivationCode.AutoSize = true;
            this.lblActivationCode.Location = new System.Drawing.Point(15, 87);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.Size = new System.Drawing.Size(112, 13);
            this.lblActivationCode.TabIndex = 3;
            this.lblActivationCode.Text = "Activation Code:";
            // 
            // txtActivationCode
            // 
            this.txtActivationCode.Location = new System.Drawing.Point(170, 84);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.ReadOnly = true;
            this.txtActivationCode.Size = new System.Drawing.Size(200, 20);
            this.txtActivationCode.TabIndex = 4;
            // 
            // lblActivationHelp
            // 
            this.lblActivationHelp.AutoSize = true;
            this.lblActivationHelp.Location = new System.Drawing.Point(170, 115);
            this.lblActivationHelp.Name = "lblActivationHelp";
            this.lblActivationHelp.Size = new System.Drawing.Size(427, 13);
            this.lblActivationHelp.TabIndex = 5;
            this.lblActivationHelp.Text = "Enter this code on the LocalBTV site to activate this device.";
            // 
            // lblHdhrUrl
            // 
            this.lblHdhrUrl.AutoSize = true;
            this.lblHdhrUrl.Location = new System.Drawing.Point(15, 163);
            this.lblHdhrUrl.Name = "lblHdhrUrl";
            this.lblHdhrUrl.Size = new System.Drawing.Size(154, 13);
            this.lblHdhrUrl.TabIndex = 6;
            this.lblHdhrUrl.Text = "HDHomeRun Service URL:";
            // 
            // txtHdhrUrl
            // 
            this.txtHdhrUrl.Location = new System.Drawing.Point(170, 160);
            this.txtHdhrUrl.Name = "txtHdhrUrl";
            this.txtHdhrUrl.Size = new System.Drawing.Size(340, 20);
            this.txtHdhrUrl.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(548, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettingsDialogTabbed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 496);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialogTabbed";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "wInPTV Settings";
            this.tabSettings.ResumeLayout(false);
            this.tabProvider1.ResumeLayout(false);
            this.tabProvider1.PerformLayout();
            this.tabProvider2.ResumeLayout(false);
            this.tabProvider2.PerformLayout();
            this.tabProvider3.ResumeLayout(false);
            this.tabProvider3.PerformLayout();
            this.tabProvider4.ResumeLayout(false);
            this.tabProvider4.PerformLayout();
            this.tabProvider5.ResumeLayout(false);
            this.tabProvider5.PerformLayout();
            this.tabColors.ResumeLayout(false);
            this.tabColors.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabSearchFavorites.ResumeLayout(false);
            this.tabSearchFavorites.PerformLayout();
            this.tabLocalBtvHdhr.ResumeLayout(false);
            this.tabLocalBtvHdhr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReminderTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkipOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabProvider1;
        private System.Windows.Forms.TabPage tabProvider2;
        private System.Windows.Forms.TabPage tabProvider3;
        private System.Windows.Forms.TabPage tabProvider4;
        private System.Windows.Forms.TabPage tabProvider5;
        private System.Windows.Forms.TabPage tabColors;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabSearchFavorites;
        private System.Windows.Forms.TabPage tabLocalBtvHdhr;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lblConnection1;
        private System.Windows.Forms.TextBox txtConnection1;
        private System.Windows.Forms.Button btnBrowseConnection1;
        private System.Windows.Forms.Label lblEpg1;
        private System.Windows.Forms.TextBox txtEpg1;
        private System.Windows.Forms.Button btnBrowseEpg1;
        private System.Windows.Forms.CheckBox chkActive1;
        private System.Windows.Forms.CheckBox chkXcm3u1;
        private System.Windows.Forms.CheckBox chkXcepg1;
        private System.Windows.Forms.CheckBox chkCatchUp1;
        private System.Windows.Forms.CheckBox chkVod1;
        private System.Windows.Forms.Label lblVodUrl1;
        private System.Windows.Forms.TextBox txtVodUrl1;
        private System.Windows.Forms.Label lblStreamUrl1;
        private System.Windows.Forms.TextBox txtStreamUrl1;
        private System.Windows.Forms.Label lblUser1;
        private System.Windows.Forms.TextBox txtUser1;
        private System.Windows.Forms.Label lblPass1;
        private System.Windows.Forms.TextBox txtPass1;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.Label lblConnection2;
        private System.Windows.Forms.TextBox txtConnection2;
        private System.Windows.Forms.Button btnBrowseConnection2;
        private System.Windows.Forms.Label lblEpg2;
        private System.Windows.Forms.TextBox txtEpg2;
        private System.Windows.Forms.Button btnBrowseEpg2;
        private System.Windows.Forms.CheckBox chkActive2;
        private System.Windows.Forms.CheckBox chkXcm3u2;
        private System.Windows.Forms.CheckBox chkXcepg2;
        private System.Windows.Forms.CheckBox chkCatchUp2;
        private System.Windows.Forms.CheckBox chkVod2;
        private System.Windows.Forms.Label lblVodUrl2;
        private System.Windows.Forms.TextBox txtVodUrl2;
        private System.Windows.Forms.Label lblStreamUrl2;
        private System.Windows.Forms.TextBox txtStreamUrl2;
        private System.Windows.Forms.Label lblUser2;
        private System.Windows.Forms.TextBox txtUser2;
        private System.Windows.Forms.Label lblPass2;
        private System.Windows.Forms.TextBox txtPass2;
        private System.Windows.Forms.Label lblName3;
        private System.Windows.Forms.TextBox txtName3;
        private System.Windows.Forms.Label lblConnection3;
        private System.Windows.Forms.TextBox txtConnection3;
        private System.Windows.Forms.Button btnBrowseConnection3;
        private System.Windows.Forms.Label lblEpg3;
        private System.Windows.Forms.TextBox txtEpg3;
        private System.Windows.Forms.Button btnBrowseEpg3;
        private System.Windows.Forms.CheckBox chkActive3;
        private System.Windows.Forms.CheckBox chkXcm3u3;
        private System.Windows.Forms.CheckBox chkXcepg3;
        private System.Windows.Forms.CheckBox chkCatchUp3;
        private System.Windows.Forms.CheckBox chkVod3;
        private System.Windows.Forms.Label lblVodUrl3;
        private System.Windows.Forms.TextBox txtVodUrl3;
        private System.Windows.Forms.Label lblStreamUrl3;
        private System.Windows.Forms.TextBox txtStreamUrl3;
        private System.Windows.Forms.Label lblUser3;
        private System.Windows.Forms.TextBox txtUser3;
        private System.Windows.Forms.Label lblPass3;
        private System.Windows.Forms.TextBox txtPass3;
        private System.Windows.Forms.Label lblName4;
        private System.Windows.Forms.TextBox txtName4;
        private System.Windows.Forms.Label lblConnection4;
        private System.Windows.Forms.TextBox txtConnection4;
        private System.Windows.Forms.Button btnBrowseConnection4;
        private System.Windows.Forms.Label lblEpg4;
        private System.Windows.Forms.TextBox txtEpg4;
        private System.Windows.Forms.Button btnBrowseEpg4;
        private System.Windows.Forms.CheckBox chkActive4;
        private System.Windows.Forms.CheckBox chkXcm3u4;
        private System.Windows.Forms.CheckBox chkXcepg4;
        private System.Windows.Forms.CheckBox chkCatchUp4;
        private System.Windows.Forms.CheckBox chkVod4;
        private System.Windows.Forms.Label lblVodUrl4;
        private System.Windows.Forms.TextBox txtVodUrl4;
        private System.Windows.Forms.Label lblStreamUrl4;
        private System.Windows.Forms.TextBox txtStreamUrl4;
        private System.Windows.Forms.Label lblUser4;
        private System.Windows.Forms.TextBox txtUser4;
        private System.Windows.Forms.Label lblPass4;
        private System.Windows.Forms.TextBox txtPass4;
        private System.Windows.Forms.Label lblName5;
        private System.Windows.Forms.TextBox txtName5;
        private System.Windows.Forms.Label lblConnection5;
        private System.Windows.Forms.TextBox txtConnection5;
        private System.Windows.Forms.Button btnBrowseConnection5;
        private System.Windows.Forms.Label lblEpg5;
        private System.Windows.Forms.TextBox txtEpg5;
        private System.Windows.Forms.Button btnBrowseEpg5;
        private System.Windows.Forms.CheckBox chkActive5;
        private System.Windows.Forms.CheckBox chkXcm3u5;
        private System.Windows.Forms.CheckBox chkXcepg5;
        private System.Windows.Forms.CheckBox chkCatchUp5;
        private System.Windows.Forms.CheckBox chkVod5;
        private System.Windows.Forms.Label lblVodUrl5;
        private System.Windows.Forms.TextBox txtVodUrl5;
        private System.Windows.Forms.Label lblStreamUrl5;
        private System.Windows.Forms.TextBox txtStreamUrl5;
        private System.Windows.Forms.Label lblUser5;
        private System.Windows.Forms.TextBox txtUser5;
        private System.Windows.Forms.Label lblPass5;
        private System.Windows.Forms.TextBox txtPass5;
        private System.Windows.Forms.Label lblSportsColor;
        private System.Windows.Forms.ComboBox cboSportsColor;
        private System.Windows.Forms.Label lblSeriesColor;
        private System.Windows.Forms.ComboBox cboSeriesColor;
        private System.Windows.Forms.Label lblMoviesColor;
        private System.Windows.Forms.ComboBox cboMoviesColor;
        private System.Windows.Forms.Label lblNewsColor;
        private System.Windows.Forms.ComboBox cboNewsColor;
        private System.Windows.Forms.Label lblTalkColor;
        private System.Windows.Forms.ComboBox cboTalkColor;
        private System.Windows.Forms.Label lblSoapColor;
        private System.Windows.Forms.ComboBox cboSoapColor;
        private System.Windows.Forms.Label lblScienceColor;
        private System.Windows.Forms.ComboBox cboScienceColor;
        private System.Windows.Forms.Label lblDocumentaryColor;
        private System.Windows.Forms.ComboBox cboDocumentaryColor;
        private System.Windows.Forms.Label lblReminderTime;
        private System.Windows.Forms.NumericUpDown numReminderTime;
        private System.Windows.Forms.Label lblStartOffset;
        private System.Windows.Forms.NumericUpDown numStartOffset;
        private System.Windows.Forms.Label lblStopOffset;
        private System.Windows.Forms.NumericUpDown numStopOffset;
        private System.Windows.Forms.Label lblSkipOffset;
        private System.Windows.Forms.NumericUpDown numSkipOffset;
        private System.Windows.Forms.CheckBox chkAutoRefresh;
        private System.Windows.Forms.CheckBox chkCheckSubs;
        private System.Windows.Forms.CheckBox chkEnableHardwareDecoding;
        private System.Windows.Forms.CheckBox chkShutdownChromecastToggle;
        private System.Windows.Forms.CheckBox chkSort;
        private System.Windows.Forms.CheckBox chkShowNewLive;
        private System.Windows.Forms.CheckBox chkUseM3uLogos;
        private System.Windows.Forms.CheckBox chkPdfTodayOnly;
        private System.Windows.Forms.CheckBox chkUseRatingsFilters;
        private System.Windows.Forms.Label lblRatingsFilters;
        private System.Windows.Forms.TextBox txtRatingsFilter1;
        private System.Windows.Forms.TextBox txtRatingsFilter2;
        private System.Windows.Forms.TextBox txtRatingsFilter3;
        private System.Windows.Forms.Label lblUserAgent;
        private System.Windows.Forms.TextBox txtUserAgent;
        private System.Windows.Forms.Label lblSearchFavorite1;
        private System.Windows.Forms.TextBox txtSearchFavorite1;
        private System.Windows.Forms.Label lblSearchFavorite2;
        private System.Windows.Forms.TextBox txtSearchFavorite2;
        private System.Windows.Forms.Label lblSearchFavorite3;
        private System.Windows.Forms.TextBox txtSearchFavorite3;
        private System.Windows.Forms.Label lblSearchFavorite4;
        private System.Windows.Forms.TextBox txtSearchFavorite4;
        private System.Windows.Forms.Label lblSearchFavorite5;
        private System.Windows.Forms.TextBox txtSearchFavorite5;
        private System.Windows.Forms.Label lblSearchFavorite6;
        private System.Windows.Forms.TextBox txtSearchFavorite6;
        private System.Windows.Forms.Label lblSearchFavorite7;
        private System.Windows.Forms.TextBox txtSearchFavorite7;
        private System.Windows.Forms.Label lblSearchFavorite8;
        private System.Windows.Forms.TextBox txtSearchFavorite8;
        private System.Windows.Forms.Label lblSearchFavorite9;
        private System.Windows.Forms.TextBox txtSearchFavorite9;
        private System.Windows.Forms.Label lblSearchFavorite10;
        private System.Windows.Forms.TextBox txtSearchFavorite10;
        private System.Windows.Forms.Label lblLocalBtvUrl;
        private System.Windows.Forms.TextBox txtLocalBtvUrl;
        private System.Windows.Forms.Button btnGetActivationCode;
        private System.Windows.Forms.Label lblActivationCode;
        private System.Windows.Forms.TextBox txtActivationCode;
        private System.Windows.Forms.Label lblActivationHelp;
        private System.Windows.Forms.Label lblHdhrUrl;
        private System.Windows.Forms.TextBox txtHdhrUrl;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
