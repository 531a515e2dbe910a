namespace wInPTV
{
    partial class EpgDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpgDialog));
            this.tvChannels = new System.Windows.Forms.TreeView();
            this.lvGuideData = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colProgName = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.rtxtDescription = new System.Windows.Forms.RichTextBox();
            this.ctxChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeOffsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtxTitle = new System.Windows.Forms.RichTextBox();
            this.ctxGuide = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.remindMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remindAndRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordAndShurtdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeReminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnPdfGroup = new System.Windows.Forms.Button();
            this.ctxChannel.SuspendLayout();
            this.ctxGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tvChannels
            // 
            this.tvChannels.HideSelection = false;
            this.tvChannels.Location = new System.Drawing.Point(17, 16);
            this.tvChannels.Margin = new System.Windows.Forms.Padding(4);
            this.tvChannels.Name = "tvChannels";
            this.tvChannels.Size = new System.Drawing.Size(311, 366);
            this.tvChannels.TabIndex = 2;
            this.tvChannels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChannels_AfterSelect);
            this.tvChannels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvChannels_MouseDoubleClick);
            this.tvChannels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvChannels_MouseDown);
            // 
            // lvGuideData
            // 
            this.lvGuideData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colStartTime,
            this.colEndTime,
            this.colProgName});
            this.lvGuideData.FullRowSelect = true;
            this.lvGuideData.GridLines = true;
            this.lvGuideData.HideSelection = false;
            this.lvGuideData.Location = new System.Drawing.Point(356, 16);
            this.lvGuideData.Margin = new System.Windows.Forms.Padding(4);
            this.lvGuideData.MultiSelect = false;
            this.lvGuideData.Name = "lvGuideData";
            this.lvGuideData.Size = new System.Drawing.Size(916, 366);
            this.lvGuideData.TabIndex = 3;
            this.lvGuideData.UseCompatibleStateImageBehavior = false;
            this.lvGuideData.View = System.Windows.Forms.View.Details;
            this.lvGuideData.SelectedIndexChanged += new System.EventHandler(this.lvGuideData_SelectedIndexChanged);
            this.lvGuideData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGuideData_MouseClick);
            this.lvGuideData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGuideData_MouseDoubleClick);
            this.lvGuideData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvGuideData_MouseDown);
            // 
            // colDate
            // 
            this.colDate.Text = "Start Date";
            this.colDate.Width = 105;
            // 
            // colStartTime
            // 
            this.colStartTime.Text = "Start Time";
            this.colStartTime.Width = 77;
            // 
            // colEndTime
            // 
            this.colEndTime.Text = "End Time";
            this.colEndTime.Width = 77;
            // 
            // colProgName
            // 
            this.colProgName.Text = "Program Name";
            this.colProgName.Width = 407;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(204, 647);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(133, 46);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh Guide";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // rtxtDescription
            // 
            this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtDescription.Location = new System.Drawing.Point(17, 438);
            this.rtxtDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxtDescription.Name = "rtxtDescription";
            this.rtxtDescription.ReadOnly = true;
            this.rtxtDescription.Size = new System.Drawing.Size(1012, 198);
            this.rtxtDescription.TabIndex = 5;
            this.rtxtDescription.Text = "";
            // 
            // ctxChannel
            // 
            this.ctxChannel.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFavoriteToolStripMenuItem,
            this.removeFavoriteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.recordToolStripMenuItem,
            this.timeOffsetToolStripMenuItem});
            this.ctxChannel.Name = "ctxChannel";
            this.ctxChannel.Size = new System.Drawing.Size(189, 82);
            // 
            // addFavoriteToolStripMenuItem
            // 
            this.addFavoriteToolStripMenuItem.Name = "addFavoriteToolStripMenuItem";
            this.addFavoriteToolStripMenuItem.Size = new System.Drawing.Size(188, 24);
            this.addFavoriteToolStripMenuItem.Text = "Add Favorite";
            this.addFavoriteToolStripMenuItem.Click += new System.EventHandler(this.addFavoriteToolStripMenuItem_Click);
            // 
            // removeFavoriteToolStripMenuItem
            // 
            this.removeFavoriteToolStripMenuItem.Name = "removeFavoriteToolStripMenuItem";
            this.removeFavoriteToolStripMenuItem.Size = new System.Drawing.Size(188, 24);
            this.removeFavoriteToolStripMenuItem.Text = "Remove Favorite";
            this.removeFavoriteToolStripMenuItem.Click += new System.EventHandler(this.removeFavoriteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(185, 6);
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Name = "recordToolStripMenuItem";
            this.recordToolStripMenuItem.Size = new System.Drawing.Size(188, 24);
            this.recordToolStripMenuItem.Text = "Record";
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.recordToolStripMenuItem_Click);
            // 
            // timeOffsetToolStripMenuItem
            // 
            this.timeOffsetToolStripMenuItem.Name = "timeOffsetToolStripMenuItem";
            this.timeOffsetToolStripMenuItem.Size = new System.Drawing.Size(188, 24);
            this.timeOffsetToolStripMenuItem.Text = "Time Offset";
            this.timeOffsetToolStripMenuItem.Click += new System.EventHandler(this.timeOffsetToolStripMenuItem_Click);
            // 
            // rtxTitle
            // 
            this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxTitle.Location = new System.Drawing.Point(17, 389);
            this.rtxTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxTitle.Multiline = false;
            this.rtxTitle.Name = "rtxTitle";
            this.rtxTitle.ReadOnly = true;
            this.rtxTitle.Size = new System.Drawing.Size(1255, 43);
            this.rtxTitle.TabIndex = 6;
            this.rtxTitle.Text = "";
            // 
            // ctxGuide
            // 
            this.ctxGuide.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxGuide.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.remindMeToolStripMenuItem,
            this.remindAndRecordToolStripMenuItem,
            this.recordAndShurtdownToolStripMenuItem,
            this.toolStripMenuItem2,
            this.removeReminderToolStripMenuItem});
            this.ctxGuide.Name = "ctxGuide";
            this.ctxGuide.Size = new System.Drawing.Size(225, 106);
            // 
            // remindMeToolStripMenuItem
            // 
            this.remindMeToolStripMenuItem.Name = "remindMeToolStripMenuItem";
            this.remindMeToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.remindMeToolStripMenuItem.Text = "Remind Me";
            this.remindMeToolStripMenuItem.Click += new System.EventHandler(this.remindMeToolStripMenuItem_Click);
            // 
            // remindAndRecordToolStripMenuItem
            // 
            this.remindAndRecordToolStripMenuItem.Name = "remindAndRecordToolStripMenuItem";
            this.remindAndRecordToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.remindAndRecordToolStripMenuItem.Text = "Record";
            this.remindAndRecordToolStripMenuItem.Click += new System.EventHandler(this.remindAndRecordToolStripMenuItem_Click);
            // 
            // recordAndShurtdownToolStripMenuItem
            // 
            this.recordAndShurtdownToolStripMenuItem.Name = "recordAndShurtdownToolStripMenuItem";
            this.recordAndShurtdownToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.recordAndShurtdownToolStripMenuItem.Text = "Record and Shutdown";
            this.recordAndShurtdownToolStripMenuItem.Click += new System.EventHandler(this.recordAndShutdownToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(221, 6);
            // 
            // removeReminderToolStripMenuItem
            // 
            this.removeReminderToolStripMenuItem.Name = "removeReminderToolStripMenuItem";
            this.removeReminderToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.removeReminderToolStripMenuItem.Text = "Remove Reminder";
            this.removeReminderToolStripMenuItem.Click += new System.EventHandler(this.removeReminderToolStripMenuItem_Click);
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(1036, 438);
            this.picLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(237, 197);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 7;
            this.picLogo.TabStop = false;
            this.picLogo.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.picLogo_LoadCompleted);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(951, 647);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 46);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Enabled = false;
            this.btnPdf.Location = new System.Drawing.Point(453, 647);
            this.btnPdf.Margin = new System.Windows.Forms.Padding(4);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(133, 46);
            this.btnPdf.TabIndex = 8;
            this.btnPdf.Text = "PDF";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnPdfGroup
            // 
            this.btnPdfGroup.Enabled = false;
            this.btnPdfGroup.Location = new System.Drawing.Point(702, 647);
            this.btnPdfGroup.Margin = new System.Windows.Forms.Padding(4);
            this.btnPdfGroup.Name = "btnPdfGroup";
            this.btnPdfGroup.Size = new System.Drawing.Size(133, 46);
            this.btnPdfGroup.TabIndex = 9;
            this.btnPdfGroup.Text = "PDF Group";
            this.btnPdfGroup.UseVisualStyleBackColor = true;
            this.btnPdfGroup.Click += new System.EventHandler(this.btnPdfGroup_Click);
            // 
            // EpgDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 704);
            this.Controls.Add(this.btnPdfGroup);
            this.Controls.Add(this.btnPdf);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.rtxTitle);
            this.Controls.Add(this.rtxtDescription);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lvGuideData);
            this.Controls.Add(this.tvChannels);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "EpgDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "wInPTV Electronic Program Guide";
            this.Load += new System.EventHandler(this.EpgDialog_Load);
            this.ctxChannel.ResumeLayout(false);
            this.ctxGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView tvChannels;
        private System.Windows.Forms.ListView lvGuideData;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colStartTime;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private System.Windows.Forms.ColumnHeader colProgName;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.RichTextBox rtxtDescription;
        private System.Windows.Forms.ContextMenuStrip ctxChannel;
        private System.Windows.Forms.ToolStripMenuItem addFavoriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFavoriteToolStripMenuItem;
        private System.Windows.Forms.RichTextBox rtxTitle;
        private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeOffsetToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxGuide;
        private System.Windows.Forms.ToolStripMenuItem remindMeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeReminderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remindAndRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem recordAndShurtdownToolStripMenuItem;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnPdfGroup;
    }
}
