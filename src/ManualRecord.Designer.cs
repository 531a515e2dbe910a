using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
    partial class ManualRecord
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRecordTime;
        private System.Windows.Forms.NumericUpDown nudRecordTime;
        private System.Windows.Forms.Label lblStartDelay;
        private System.Windows.Forms.NumericUpDown nudStartDelay;
        private System.Windows.Forms.CheckBox chkShutdown;
        private System.Windows.Forms.Button btnOk;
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
            this.lblRecordTime = new System.Windows.Forms.Label();
            this.nudRecordTime = new System.Windows.Forms.NumericUpDown();
            this.lblStartDelay = new System.Windows.Forms.Label();
            this.nudStartDelay = new System.Windows.Forms.NumericUpDown();
            this.chkShutdown = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecordTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecordTime
            // 
            this.lblRecordTime.AutoSize = true;
            this.lblRecordTime.Location = new System.Drawing.Point(12, 20);
            this.lblRecordTime.Name = "lblRecordTime";
            this.lblRecordTime.Size = new System.Drawing.Size(262, 17);
            this.lblRecordTime.TabIndex = 0;
            this.lblRecordTime.Text = "Minutes to record (0 = until stopped):";
            // 
            // nudRecordTime
            // 
            this.nudRecordTime.Location = new System.Drawing.Point(300, 18);
            this.nudRecordTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudRecordTime.Name = "nudRecordTime";
            this.nudRecordTime.Size = new System.Drawing.Size(90, 22);
            this.nudRecordTime.TabIndex = 1;
            this.nudRecordTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudRecordTime.ValueChanged += new System.EventHandler(this.nudRecordTime_ValueChanged);
            // 
            // lblStartDelay
            // 
            this.lblStartDelay.AutoSize = true;
            this.lblStartDelay.Location = new System.Drawing.Point(12, 55);
            this.lblStartDelay.Name = "lblStartDelay";
            this.lblStartDelay.Size = new System.Drawing.Size(270, 17);
            this.lblStartDelay.TabIndex = 2;
            this.lblStartDelay.Text = "Minutes to wait before starting:";
            // 
            // nudStartDelay
            // 
            this.nudStartDelay.Location = new System.Drawing.Point(300, 53);
            this.nudStartDelay.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudStartDelay.Name = "nudStartDelay";
            this.nudStartDelay.Size = new System.Drawing.Size(90, 22);
            this.nudStartDelay.TabIndex = 3;
            // 
            // chkShutdown
            // 
            this.chkShutdown.AutoSize = true;
            this.chkShutdown.Location = new System.Drawing.Point(15, 90);
            this.chkShutdown.Name = "chkShutdown";
            this.chkShutdown.Size = new System.Drawing.Size(250, 21);
            this.chkShutdown.TabIndex = 4;
            this.chkShutdown.Text = "Shut down the computer when done";
            this.chkShutdown.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(168, 125);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 40);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Record";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(282, 125);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 40);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ManualRecord
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(405, 178);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkShutdown);
            this.Controls.Add(this.nudStartDelay);
            this.Controls.Add(this.lblStartDelay);
            this.Controls.Add(this.nudRecordTime);
            this.Controls.Add(this.lblRecordTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualRecord";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "wInPTV Record";
            ((System.ComponentModel.ISupportInitialize)(this.nudRecordTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
