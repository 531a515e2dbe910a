using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class CatchupTimeshiftDialog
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
            this.tbMinutes = new System.Windows.Forms.TrackBar();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // tbMinutes
            // 
            this.tbMinutes.LargeChange = 10;
            this.tbMinutes.Location = new System.Drawing.Point(12, 12);
            this.tbMinutes.Maximum = 0;
            this.tbMinutes.Name = "tbMinutes";
            this.tbMinutes.Size = new System.Drawing.Size(520, 56);
            this.tbMinutes.TabIndex = 0;
            this.tbMinutes.TickFrequency = 5;
            this.tbMinutes.ValueChanged += new System.EventHandler(this.tbMinutes_ValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(12, 75);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(90, 17);
            this.lblMinutes.TabIndex = 1;
            this.lblMinutes.Text = "Minute 0 of 0";
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(280, 105);
            this.btnGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(120, 40);
            this.btnGo.TabIndex = 2;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(412, 105);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 40);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CatchupTimeshiftDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 157);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.tbMinutes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatchupTimeshiftDialog";
            this.Text = "TimeShift";
            ((System.ComponentModel.ISupportInitialize)(this.tbMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private TrackBar tbMinutes;
        private Label lblMinutes;
        private Button btnGo;
        private Button btnClose;
    }
}
