using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class HdhrDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HdhrDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.rtxTitle = new System.Windows.Forms.RichTextBox();
            this.rtxtDescription = new System.Windows.Forms.RichTextBox();
            this.lvGuideData = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colProgName = new System.Windows.Forms.ColumnHeader();
            this.tvChannels = new System.Windows.Forms.TreeView();
            this.picLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(572, 645);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 46);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rtxTitle
            // 
            this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxTitle.Location = new System.Drawing.Point(5, 387);
            this.rtxTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxTitle.Multiline = false;
            this.rtxTitle.Name = "rtxTitle";
            this.rtxTitle.ReadOnly = true;
            this.rtxTitle.Size = new System.Drawing.Size(1255, 43);
            this.rtxTitle.TabIndex = 23;
            this.rtxTitle.Text = "";
            // 
            // rtxtDescription
            // 
            this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtDescription.Location = new System.Drawing.Point(5, 437);
            this.rtxtDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxtDescription.Name = "rtxtDescription";
            this.rtxtDescription.ReadOnly = true;
            this.rtxtDescription.Size = new System.Drawing.Size(1012, 198);
            this.rtxtDescription.TabIndex = 22;
            this.rtxtDescription.Text = "";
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
            this.lvGuideData.Location = new System.Drawing.Point(432, 13);
            this.lvGuideData.Margin = new System.Windows.Forms.Padding(4);
            this.lvGuideData.MultiSelect = false;
            this.lvGuideData.Name = "lvGuideData";
            this.lvGuideData.Size = new System.Drawing.Size(845, 366);
            this.lvGuideData.TabIndex = 21;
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
            // tvChannels
            // 
            this.tvChannels.Location = new System.Drawing.Point(5, 13);
            this.tvChannels.Margin = new System.Windows.Forms.Padding(4);
            this.tvChannels.Name = "tvChannels";
            this.tvChannels.Size = new System.Drawing.Size(417, 366);
            this.tvChannels.TabIndex = 20;
            this.tvChannels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChannels_AfterSelect);
            this.tvChannels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvChannels_MouseDoubleClick);
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(1023, 438);
            this.picLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(237, 197);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 24;
            this.picLogo.TabStop = false;
            // 
            // HdhrDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1277, 702);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.rtxTitle);
            this.Controls.Add(this.rtxtDescription);
            this.Controls.Add(this.lvGuideData);
            this.Controls.Add(this.tvChannels);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HdhrDialog";
            this.Text = "wInPTV HDHomerun";
            this.Load += new System.EventHandler(this.HdhrDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private Button btnClose;
        private RichTextBox rtxTitle;
        private RichTextBox rtxtDescription;
        private ListView lvGuideData;
        private ColumnHeader colDate;
        private ColumnHeader colStartTime;
        private ColumnHeader colEndTime;
        private ColumnHeader colProgName;
        private TreeView tvChannels;
        private PictureBox picLogo;
    }
}
