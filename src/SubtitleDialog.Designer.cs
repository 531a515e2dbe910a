using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class SubtitleDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSubtitles;
        private System.Windows.Forms.ListBox lstSubtitles;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblSubtitles = new System.Windows.Forms.Label();
            this.lstSubtitles = new System.Windows.Forms.ListBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSubtitles
            // 
            this.lblSubtitles.AutoSize = true;
            this.lblSubtitles.Location = new System.Drawing.Point(12, 12);
            this.lblSubtitles.Name = "lblSubtitles";
            this.lblSubtitles.Size = new System.Drawing.Size(116, 17);
            this.lblSubtitles.TabIndex = 0;
            this.lblSubtitles.Text = "Subtitle tracks:";
            // 
            // lstSubtitles
            // 
            this.lstSubtitles.FormattingEnabled = true;
            this.lstSubtitles.ItemHeight = 16;
            this.lstSubtitles.Location = new System.Drawing.Point(15, 35);
            this.lstSubtitles.Name = "lstSubtitles";
            this.lstSubtitles.Size = new System.Drawing.Size(360, 164);
            this.lstSubtitles.TabIndex = 1;
            this.lstSubtitles.DoubleClick += new System.EventHandler(this.btnSet_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(136, 210);
            this.btnSet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(117, 40);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(258, 210);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SubtitleDialog
            // 
            this.AcceptButton = this.btnSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lstSubtitles);
            this.Controls.Add(this.lblSubtitles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubtitleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "wInPTV Subtitles";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
