using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class CatchUpDialog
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
            this.components = new System.ComponentModel.Container();
            this.tvCatchup = new System.Windows.Forms.TreeView();
            this.btnClose = new System.Windows.Forms.Button();
            this.lvCatchupData = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.rtxTitle = new System.Windows.Forms.RichTextBox();
            this.rtxtDescription = new System.Windows.Forms.RichTextBox();
            this.ctxChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvCatchup
            // 
            this.tvCatchup.Location = new System.Drawing.Point(11, 14);
            this.tvCatchup.Margin = new System.Windows.Forms.Padding(4);
            this.tvCatchup.Name = "tvCatchup";
            this.tvCatchup.ShowNodeToolTips = true;
            this.tvCatchup.Size = new System.Drawing.Size(417, 366);
            this.tvCatchup.TabIndex = 2;
            this.tvCatchup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCatchup_AfterSelect);
            this.tvCatchup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCatchup_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(570, 641);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 46);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lvCatchupData
            // 
            this.lvCatchupData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colDate,
            this.colStartTime,
            this.colEndTime});
            this.lvCatchupData.FullRowSelect = true;
            this.lvCatchupData.GridLines = true;
            this.lvCatchupData.HideSelection = false;
            this.lvCatchupData.Location = new System.Drawing.Point(448, 14);
            this.lvCatchupData.Margin = new System.Windows.Forms.Padding(4);
            this.lvCatchupData.MultiSelect = false;
            this.lvCatchupData.Name = "lvCatchupData";
            this.lvCatchupData.Size = new System.Drawing.Size(817, 366);
            this.lvCatchupData.TabIndex = 6;
            this.lvCatchupData.UseCompatibleStateImageBehavior = false;
            this.lvCatchupData.View = System.Windows.Forms.View.Details;
            this.lvCatchupData.SelectedIndexChanged += new System.EventHandler(this.lvCatchupData_SelectedIndexChanged);
            this.lvCatchupData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCatchupData_MouseDoubleClick);
            // 
            // colTitle
            // 
            this.colTitle.Text = "Program Name";
            this.colTitle.Width = 400;
            // 
            // colDate
            // 
            this.colDate.Text = "Start Date";
            this.colDate.Width = 170;
            // 
            // colStartTime
            // 
            this.colStartTime.Text = "Start Time";
            this.colStartTime.Width = 100;
            // 
            // colEndTime
            // 
            this.colEndTime.Text = "End Time";
            this.colEndTime.Width = 100;
            // 
            // rtxTitle
            // 
            this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxTitle.Location = new System.Drawing.Point(11, 384);
            this.rtxTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxTitle.Multiline = false;
            this.rtxTitle.Name = "rtxTitle";
            this.rtxTitle.ReadOnly = true;
            this.rtxTitle.Size = new System.Drawing.Size(1255, 43);
            this.rtxTitle.TabIndex = 10;
            this.rtxTitle.Text = "";
            // 
            // rtxtDescription
            // 
            this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtDescription.Location = new System.Drawing.Point(11, 433);
            this.rtxtDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxtDescription.Name = "rtxtDescription";
            this.rtxtDescription.ReadOnly = true;
            this.rtxtDescription.Size = new System.Drawing.Size(1255, 198);
            this.rtxtDescription.TabIndex = 9;
            this.rtxtDescription.Text = "";
            // 
            // ctxChannel
            // 
            this.ctxChannel.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFavoriteToolStripMenuItem,
            this.removeFavoriteToolStripMenuItem});
            this.ctxChannel.Name = "ctxChannel";
            this.ctxChannel.Size = new System.Drawing.Size(189, 52);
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
            // CatchUpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1273, 698);
            this.Controls.Add(this.rtxTitle);
            this.Controls.Add(this.rtxtDescription);
            this.Controls.Add(this.lvCatchupData);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tvCatchup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "CatchUpDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "wInPTV Catch Up";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CatchUpDialog_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CatchUpDialog_VisibleChanged);
            this.ctxChannel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TreeView tvCatchup;
        private Button btnClose;
        private ListView lvCatchupData;
        private ColumnHeader colTitle;
        private ColumnHeader colDate;
        private ColumnHeader colStartTime;
        private ColumnHeader colEndTime;
        private RichTextBox rtxTitle;
        private RichTextBox rtxtDescription;
        private ContextMenuStrip ctxChannel;
        private ToolStripMenuItem addFavoriteToolStripMenuItem;
        private ToolStripMenuItem removeFavoriteToolStripMenuItem;
    }
}
