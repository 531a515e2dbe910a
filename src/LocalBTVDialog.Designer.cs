namespace wInPTV
{
    partial class LocalBTVDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalBTVDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.tvChannels = new System.Windows.Forms.TreeView();
            this.lvGuideData = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colProgName = new System.Windows.Forms.ColumnHeader();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.rtxTitle = new System.Windows.Forms.RichTextBox();
            this.rtxtDescription = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(432, 520);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 37);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tvChannels
            // 
            this.tvChannels.Location = new System.Drawing.Point(6, 10);
            this.tvChannels.Name = "tvChannels";
            this.tvChannels.Size = new System.Drawing.Size(314, 298);
            this.tvChannels.TabIndex = 12;
            this.tvChannels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChannels_AfterSelect);
            this.tvChannels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvChannels_MouseDoubleClick);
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
            this.lvGuideData.Location = new System.Drawing.Point(326, 10);
            this.lvGuideData.MultiSelect = false;
            this.lvGuideData.Name = "lvGuideData";
            this.lvGuideData.Size = new System.Drawing.Size(635, 298);
            this.lvGuideData.TabIndex = 17;
            this.lvGuideData.UseCompatibleStateImageBehavior = false;
            this.lvGuideData.View = System.Windows.Forms.View.Details;
            this.lvGuideData.SelectedIndexChanged += new System.EventHandler(this.lvGuideData_SelectedIndexChanged);
            this.lvGuideData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGuideData_MouseDoubleClick);
            // 
            // colDate
            // 
            this.colDate.Text = "Start Date";
            this.colDate.Width = 170;
            // 
            // colStartTime
            // 
            this.colStartTime.Text = "Start Time";
            // 
            // colEndTime
            // 
            this.colEndTime.Text = "End Time";
            // 
            // colProgName
            // 
            this.colProgName.Text = "Program Name";
            this.colProgName.Width = 320;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(770, 354);
            this.picLogo.Margin = new System.Windows.Forms.Padding(2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(178, 160);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 20;
            this.picLogo.TabStop = false;
            // 
            // rtxTitle
            // 
            this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxTitle.Location = new System.Drawing.Point(6, 314);
            this.rtxTitle.Margin = new System.Windows.Forms.Padding(2);
            this.rtxTitle.Multiline = false;
            this.rtxTitle.Name = "rtxTitle";
            this.rtxTitle.ReadOnly = true;
            this.rtxTitle.Size = new System.Drawing.Size(942, 36);
            this.rtxTitle.TabIndex = 19;
            this.rtxTitle.Text = "";
            // 
            // rtxtDescription
            // 
            this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtDescription.Location = new System.Drawing.Point(6, 354);
            this.rtxtDescription.Margin = new System.Windows.Forms.Padding(2);
            this.rtxtDescription.Name = "rtxtDescription";
            this.rtxtDescription.ReadOnly = true;
            this.rtxtDescription.Size = new System.Drawing.Size(760, 162);
            this.rtxtDescription.TabIndex = 18;
            this.rtxtDescription.Text = "";
            // 
            // LocalBTVDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 567);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.rtxTitle);
            this.Controls.Add(this.rtxtDescription);
            this.Controls.Add(this.lvGuideData);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tvChannels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LocalBTVDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "wInPTV LocalBTV";
            this.Load += new System.EventHandler(this.LocalBTVDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TreeView tvChannels;
        private System.Windows.Forms.ListView lvGuideData;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colStartTime;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private System.Windows.Forms.ColumnHeader colProgName;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.RichTextBox rtxTitle;
        private System.Windows.Forms.RichTextBox rtxtDescription;
    }
}
