using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class CastDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRenderers;
        private System.Windows.Forms.ListBox lstRenderers;
        private System.Windows.Forms.Button btnCast;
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
            this.lblRenderers = new System.Windows.Forms.Label();
            this.lstRenderers = new System.Windows.Forms.ListBox();
            this.btnCast = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRenderers
            // 
            this.lblRenderers.AutoSize = true;
            this.lblRenderers.Location = new System.Drawing.Point(12, 12);
            this.lblRenderers.Name = "lblRenderers";
            this.lblRenderers.Size = new System.Drawing.Size(178, 17);
            this.lblRenderers.TabIndex = 0;
            this.lblRenderers.Text = "Chromecast devices found:";
            // 
            // lstRenderers
            // 
            this.lstRenderers.FormattingEnabled = true;
            this.lstRenderers.ItemHeight = 16;
            this.lstRenderers.Location = new System.Drawing.Point(15, 35);
            this.lstRenderers.Name = "lstRenderers";
            this.lstRenderers.Size = new System.Drawing.Size(360, 164);
            this.lstRenderers.TabIndex = 1;
            this.lstRenderers.DoubleClick += new System.EventHandler(this.btnCast_Click);
            // 
            // btnCast
            // 
            this.btnCast.Location = new System.Drawing.Point(136, 210);
            this.btnCast.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCast.Name = "btnCast";
            this.btnCast.Size = new System.Drawing.Size(117, 40);
            this.btnCast.TabIndex = 2;
            this.btnCast.Text = "Cast";
            this.btnCast.UseVisualStyleBackColor = true;
            this.btnCast.Click += new System.EventHandler(this.btnCast_Click);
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
            // CastDialog
            // 
            this.AcceptButton = this.btnCast;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCast);
            this.Controls.Add(this.lstRenderers);
            this.Controls.Add(this.lblRenderers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CastDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "wInPTV Cast";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
