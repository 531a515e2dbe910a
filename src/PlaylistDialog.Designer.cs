namespace wInPTV
{
    partial class PlaylistDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Button btnLoad1;
        private System.Windows.Forms.Label lblCount1;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.Button btnLoad2;
        private System.Windows.Forms.Label lblCount2;
        private System.Windows.Forms.Label lblName3;
        private System.Windows.Forms.Button btnLoad3;
        private System.Windows.Forms.Label lblCount3;
        private System.Windows.Forms.Label lblName4;
        private System.Windows.Forms.Button btnLoad4;
        private System.Windows.Forms.Label lblCount4;
        private System.Windows.Forms.Label lblName5;
        private System.Windows.Forms.Button btnLoad5;
        private System.Windows.Forms.Label lblCount5;
        private System.Windows.Forms.Button btnLoadAll;
        private System.Windows.Forms.Button btnClose;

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
            this.lblName1 = new System.Windows.Forms.Label();
            this.btnLoad1 = new System.Windows.Forms.Button();
            this.lblCount1 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.btnLoad2 = new System.Windows.Forms.Button();
            this.lblCount2 = new System.Windows.Forms.Label();
            this.lblName3 = new System.Windows.Forms.Label();
            this.btnLoad3 = new System.Windows.Forms.Button();
            this.lblCount3 = new System.Windows.Forms.Label();
            this.lblName4 = new System.Windows.Forms.Label();
            this.btnLoad4 = new System.Windows.Forms.Button();
            this.lblCount4 = new System.Windows.Forms.Label();
            this.lblName5 = new System.Windows.Forms.Label();
            this.btnLoad5 = new System.Windows.Forms.Button();
            this.lblCount5 = new System.Windows.Forms.Label();
            this.btnLoadAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName1
            // 
            this.lblName1.AutoEllipsis = true;
            this.lblName1.Location = new System.Drawing.Point(12, 20);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(200, 17);
            this.lblName1.TabIndex = 0;
            this.lblName1.Text = "Provider 1";
            // 
            // btnLoad1
            // 
            this.btnLoad1.Location = new System.Drawing.Point(220, 15);
            this.btnLoad1.Name = "btnLoad1";
            this.btnLoad1.Size = new System.Drawing.Size(75, 28);
            this.btnLoad1.TabIndex = 1;
            this.btnLoad1.Text = "Load";
            this.btnLoad1.UseVisualStyleBackColor = true;
            this.btnLoad1.Click += new System.EventHandler(this.btnLoad1_Click);
            // 
            // lblCount1
            // 
            this.lblCount1.Location = new System.Drawing.Point(305, 20);
            this.lblCount1.Name = "lblCount1";
            this.lblCount1.Size = new System.Drawing.Size(110, 17);
            this.lblCount1.TabIndex = 2;
            // 
            // lblName2
            // 
            this.lblName2.AutoEllipsis = true;
            this.lblName2.Location = new System.Drawing.Point(12, 54);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(200, 17);
            this.lblName2.TabIndex = 3;
            this.lblName2.Text = "Provider 2";
            // 
            // btnLoad2
            // 
            this.btnLoad2.Location = new System.Drawing.Point(220, 49);
            this.btnLoad2.Name = "btnLoad2";
            this.btnLoad2.Size = new System.Drawing.Size(75, 28);
            this.btnLoad2.TabIndex = 4;
            this.btnLoad2.Text = "Load";
            this.btnLoad2.UseVisualStyleBackColor = true;
            this.btnLoad2.Click += new System.EventHandler(this.btnLoad2_Click);
            // 
            // lblCount2
            // 
            this.lblCount2.Location = new System.Drawing.Point(305, 54);
            this.lblCount2.Name = "lblCount2";
            this.lblCount2.Size = new System.Drawing.Size(110, 17);
            this.lblCount2.TabIndex = 5;
            // 
            // lblName3
            // 
            this.lblName3.AutoEllipsis = true;
            this.lblName3.Location = new System.Drawing.Point(12, 88);
            this.lblName3.Name = "lblName3";
            this.lblName3.Size = new System.Drawing.Size(200, 17);
            this.lblName3.TabIndex = 6;
            this.lblName3.Text = "Provider 3";
            // 
            // btnLoad3
            // 
            this.btnLoad3.Location = new System.Drawing.Point(220, 83);
            this.btnLoad3.Name = "btnLoad3";
            this.btnLoad3.Size = new System.Drawing.Size(75, 28);
            this.btnLoad3.TabIndex = 7;
            this.btnLoad3.Text = "Load";
            this.btnLoad3.UseVisualStyleBackColor = true;
            this.btnLoad3.Click += new System.EventHandler(this.btnLoad3_Click);
            // 
            // lblCount3
            // 
            this.lblCount3.Location = new System.Drawing.Point(305, 88);
            this.lblCount3.Name = "lblCount3";
            this.lblCount3.Size = new System.Drawing.Size(110, 17);
            this.lblCount3.TabIndex = 8;
            // 
            // lblName4
            // 
            this.lblName4.AutoEllipsis = true;
            this.lblName4.Location = new System.Drawing.Point(12, 122);
            this.lblName4.Name = "lblName4";
            this.lblName4.Size = new System.Drawing.Size(200, 17);
            this.lblName4.TabIndex = 9;
            this.lblName4.Text = "Provider 4";
            // 
            // btnLoad4
            // 
            this.btnLoad4.Location = new System.Drawing.Point(220, 117);
            this.btnLoad4.Name = "btnLoad4";
            this.btnLoad4.Size = new System.Drawing.Size(75, 28);
            this.btnLoad4.TabIndex = 10;
            this.btnLoad4.Text = "Load";
            this.btnLoad4.UseVisualStyleBackColor = true;
            this.btnLoad4.Click += new System.EventHandler(this.btnLoad4_Click);
            // 
            // lblCount4
            // 
            this.lblCount4.Location = new System.Drawing.Point(305, 122);
            this.lblCount4.Name = "lblCount4";
            this.lblCount4.Size = new System.Drawing.Size(110, 17);
            this.lblCount4.TabIndex = 11;
            // 
            // lblName5
            // 
            this.lblName5.AutoEllipsis = true;
            this.lblName5.Location = new System.Drawing.Point(12, 156);
            this.lblName5.Name = "lblName5";
            this.lblName5.Size = new System.Drawing.Size(200, 17);
            this.lblName5.TabIndex = 12;
            this.lblName5.Text = "Provider 5";
            // 
            // btnLoad5
            // 
            this.btnLoad5.Location = new System.Drawing.Point(220, 151);
            this.btnLoad5.Name = "btnLoad5";
            this.btnLoad5.Size = new System.Drawing.Size(75, 28);
            this.btnLoad5.TabIndex = 13;
            this.btnLoad5.Text = "Load";
            this.btnLoad5.UseVisualStyleBackColor = true;
            this.btnLoad5.Click += new System.EventHandler(this.btnLoad5_Click);
            // 
            // lblCount5
            // 
            this.lblCount5.Location = new System.Drawing.Point(305, 156);
            this.lblCount5.Name = "lblCount5";
            this.lblCount5.Size = new System.Drawing.Size(110, 17);
            this.lblCount5.TabIndex = 14;
            // 
            // btnLoadAll
            // 
            this.btnLoadAll.Location = new System.Drawing.Point(85, 190);
            this.btnLoadAll.Name = "btnLoadAll";
            this.btnLoadAll.Size = new System.Drawing.Size(120, 40);
            this.btnLoadAll.TabIndex = 15;
            this.btnLoadAll.Text = "Load All";
            this.btnLoadAll.UseVisualStyleBackColor = true;
            this.btnLoadAll.Click += new System.EventHandler(this.btnLoadAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(220, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 40);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PlaylistDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(425, 245);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoadAll);
            this.Controls.Add(this.lblCount5);
            this.Controls.Add(this.btnLoad5);
            this.Controls.Add(this.lblName5);
            this.Controls.Add(this.lblCount4);
            this.Controls.Add(this.btnLoad4);
            this.Controls.Add(this.lblName4);
            this.Controls.Add(this.lblCount3);
            this.Controls.Add(this.btnLoad3);
            this.Controls.Add(this.lblName3);
            this.Controls.Add(this.lblCount2);
            this.Controls.Add(this.btnLoad2);
            this.Controls.Add(this.lblName2);
            this.Controls.Add(this.lblCount1);
            this.Controls.Add(this.btnLoad1);
            this.Controls.Add(this.lblName1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlaylistDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wInPTV Load Playlists";
            this.ResumeLayout(false);

        }
    }
}
