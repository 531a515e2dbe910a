using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wInPTV
{
	public partial class ChannelHistory
	{
		private IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		private Label label1;
		private TextBox txtHistory1;
		private Button btnSelect1;
		private Button btnSelect2;
		private TextBox txtHistory2;
		private Button btnSelect3;
		private TextBox txtHistory3;
		private Button btnSelect5;
		private TextBox txtHistory5;
		private Button btnSelect4;
		private TextBox txtHistory4;
		private Button btnSelect10;
		private TextBox txtHistory10;
		private Button btnSelect9;
		private TextBox txtHistory9;
		private Button btnSelect8;
		private TextBox txtHistory8;
		private Button btnSelect7;
		private TextBox txtHistory7;
		private Button btnSelect6;
		private TextBox txtHistory6;
		private Button btnRefresh;

		protected override void Dispose( bool disposing )
		{
            if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(
					typeof( ChannelHistory ) );
			this.btnClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHistory1 = new System.Windows.Forms.TextBox();
			this.btnSelect1 = new System.Windows.Forms.Button();
			this.btnSelect2 = new System.Windows.Forms.Button();
			this.txtHistory2 = new System.Windows.Forms.TextBox();
			this.btnSelect3 = new System.Windows.Forms.Button();
			this.txtHistory3 = new System.Windows.Forms.TextBox();
			this.btnSelect5 = new System.Windows.Forms.Button();
			this.txtHistory5 = new System.Windows.Forms.TextBox();
			this.btnSelect4 = new System.Windows.Forms.Button();
			this.txtHistory4 = new System.Windows.Forms.TextBox();
			this.btnSelect10 = new System.Windows.Forms.Button();
			this.txtHistory10 = new System.Windows.Forms.TextBox();
			this.btnSelect9 = new System.Windows.Forms.Button();
			this.txtHistory9 = new System.Windows.Forms.TextBox();
			this.btnSelect8 = new System.Windows.Forms.Button();
			this.txtHistory8 = new System.Windows.Forms.TextBox();
			this.btnSelect7 = new System.Windows.Forms.Button();
			this.txtHistory7 = new System.Windows.Forms.TextBox();
			this.btnSelect6 = new System.Windows.Forms.Button();
			this.txtHistory6 = new System.Windows.Forms.TextBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(280, 349);
			this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(133, 46);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 20);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Current";
			// 
			// txtHistory1
			// 
			this.txtHistory1.Location = new System.Drawing.Point(85, 14);
			this.txtHistory1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory1.Name = "txtHistory1";
			this.txtHistory1.Size = new System.Drawing.Size(487, 22);
			this.txtHistory1.TabIndex = 2;
			// 
			// btnSelect1
			// 
			this.btnSelect1.Location = new System.Drawing.Point(580, 12);
			this.btnSelect1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect1.Name = "btnSelect1";
			this.btnSelect1.Size = new System.Drawing.Size(100, 28);
			this.btnSelect1.TabIndex = 3;
			this.btnSelect1.Text = "Select";
			this.btnSelect1.UseVisualStyleBackColor = true;
			this.btnSelect1.Click += new System.EventHandler(this.btnSelect1_Click);
			// 
			// btnSelect2
			// 
			this.btnSelect2.Location = new System.Drawing.Point(580, 46);
			this.btnSelect2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect2.Name = "btnSelect2";
			this.btnSelect2.Size = new System.Drawing.Size(100, 28);
			this.btnSelect2.TabIndex = 5;
			this.btnSelect2.Text = "Select";
			this.btnSelect2.UseVisualStyleBackColor = true;
			this.btnSelect2.Click += new System.EventHandler(this.btnSelect2_Click);
			// 
			// txtHistory2
			// 
			this.txtHistory2.Location = new System.Drawing.Point(85, 47);
			this.txtHistory2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory2.Name = "txtHistory2";
			this.txtHistory2.Size = new System.Drawing.Size(487, 22);
			this.txtHistory2.TabIndex = 4;
			// 
			// btnSelect3
			// 
			this.btnSelect3.Location = new System.Drawing.Point(580, 79);
			this.btnSelect3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect3.Name = "btnSelect3";
			this.btnSelect3.Size = new System.Drawing.Size(100, 28);
			this.btnSelect3.TabIndex = 7;
			this.btnSelect3.Text = "Select";
			this.btnSelect3.UseVisualStyleBackColor = true;
			this.btnSelect3.Click += new System.EventHandler(this.btnSelect3_Click);
			// 
			// txtHistory3
			// 
			this.txtHistory3.Location = new System.Drawing.Point(85, 80);
			this.txtHistory3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory3.Name = "txtHistory3";
			this.txtHistory3.Size = new System.Drawing.Size(487, 22);
			this.txtHistory3.TabIndex = 6;
			// 
			// btnSelect5
			// 
			this.btnSelect5.Location = new System.Drawing.Point(580, 145);
			this.btnSelect5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect5.Name = "btnSelect5";
			this.btnSelect5.Size = new System.Drawing.Size(100, 28);
			this.btnSelect5.TabIndex = 11;
			this.btnSelect5.Text = "Select";
			this.btnSelect5.UseVisualStyleBackColor = true;
			this.btnSelect5.Click += new System.EventHandler(this.btnSelect5_Click);
			// 
			// txtHistory5
			// 
			this.txtHistory5.Location = new System.Drawing.Point(85, 146);
			this.txtHistory5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory5.Name = "txtHistory5";
			this.txtHistory5.Size = new System.Drawing.Size(487, 22);
			this.txtHistory5.TabIndex = 10;
			// 
			// btnSelect4
			// 
			this.btnSelect4.Location = new System.Drawing.Point(580, 112);
			this.btnSelect4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect4.Name = "btnSelect4";
			this.btnSelect4.Size = new System.Drawing.Size(100, 28);
			this.btnSelect4.TabIndex = 9;
			this.btnSelect4.Text = "Select";
			this.btnSelect4.UseVisualStyleBackColor = true;
			this.btnSelect4.Click += new System.EventHandler(this.btnSelect4_Click);
			// 
			// txtHistory4
			// 
			this.txtHistory4.Location = new System.Drawing.Point(85, 113);
			this.txtHistory4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory4.Name = "txtHistory4";
			this.txtHistory4.Size = new System.Drawing.Size(487, 22);
			this.txtHistory4.TabIndex = 8;
			// 
			// btnSelect10
			// 
			this.btnSelect10.Location = new System.Drawing.Point(580, 311);
			this.btnSelect10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect10.Name = "btnSelect10";
			this.btnSelect10.Size = new System.Drawing.Size(100, 28);
			this.btnSelect10.TabIndex = 21;
			this.btnSelect10.Text = "Select";
			this.btnSelect10.UseVisualStyleBackColor = true;
			this.btnSelect10.Click += new System.EventHandler(this.btnSelect10_Click);
			// 
			// txtHistory10
			// 
			this.txtHistory10.Location = new System.Drawing.Point(85, 313);
			this.txtHistory10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory10.Name = "txtHistory10";
			this.txtHistory10.Size = new System.Drawing.Size(487, 22);
			this.txtHistory10.TabIndex = 20;
			// 
			// btnSelect9
			// 
			this.btnSelect9.Location = new System.Drawing.Point(580, 278);
			this.btnSelect9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect9.Name = "btnSelect9";
			this.btnSelect9.Size = new System.Drawing.Size(100, 28);
			this.btnSelect9.TabIndex = 19;
			this.btnSelect9.Text = "Select";
			this.btnSelect9.UseVisualStyleBackColor = true;
			this.btnSelect9.Click += new System.EventHandler(this.btnSelect9_Click);
			// 
			// txtHistory9
			// 
			this.txtHistory9.Location = new System.Drawing.Point(85, 279);
			this.txtHistory9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory9.Name = "txtHistory9";
			this.txtHistory9.Size = new System.Drawing.Size(487, 22);
			this.txtHistory9.TabIndex = 18;
			// 
			// btnSelect8
			// 
			this.btnSelect8.Location = new System.Drawing.Point(580, 245);
			this.btnSelect8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect8.Name = "btnSelect8";
			this.btnSelect8.Size = new System.Drawing.Size(100, 28);
			this.btnSelect8.TabIndex = 17;
			this.btnSelect8.Text = "Select";
			this.btnSelect8.UseVisualStyleBackColor = true;
			this.btnSelect8.Click += new System.EventHandler(this.btnSelect8_Click);
			// 
			// txtHistory8
			// 
			this.txtHistory8.Location = new System.Drawing.Point(85, 246);
			this.txtHistory8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory8.Name = "txtHistory8";
			this.txtHistory8.Size = new System.Drawing.Size(487, 22);
			this.txtHistory8.TabIndex = 16;
			// 
			// btnSelect7
			// 
			this.btnSelect7.Location = new System.Drawing.Point(580, 212);
			this.btnSelect7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect7.Name = "btnSelect7";
			this.btnSelect7.Size = new System.Drawing.Size(100, 28);
			this.btnSelect7.TabIndex = 15;
			this.btnSelect7.Text = "Select";
			this.btnSelect7.UseVisualStyleBackColor = true;
			this.btnSelect7.Click += new System.EventHandler(this.btnSelect7_Click);
			// 
			// txtHistory7
			// 
			this.txtHistory7.Location = new System.Drawing.Point(85, 213);
			this.txtHistory7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory7.Name = "txtHistory7";
			this.txtHistory7.Size = new System.Drawing.Size(487, 22);
			this.txtHistory7.TabIndex = 14;
			// 
			// btnSelect6
			// 
			this.btnSelect6.Location = new System.Drawing.Point(580, 178);
			this.btnSelect6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnSelect6.Name = "btnSelect6";
			this.btnSelect6.Size = new System.Drawing.Size(100, 28);
			this.btnSelect6.TabIndex = 13;
			this.btnSelect6.Text = "Select";
			this.btnSelect6.UseVisualStyleBackColor = true;
			this.btnSelect6.Click += new System.EventHandler(this.btnSelect6_Click);
			// 
			// txtHistory6
			// 
			this.txtHistory6.Location = new System.Drawing.Point(85, 180);
			this.txtHistory6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtHistory6.Name = "txtHistory6";
			this.txtHistory6.Size = new System.Drawing.Size(487, 22);
			this.txtHistory6.TabIndex = 12;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Enabled = false;
			this.btnRefresh.Location = new System.Drawing.Point(14, 349);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(133, 46);
			this.btnRefresh.TabIndex = 22;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Visible = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// ChannelHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(693, 406);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnSelect10);
			this.Controls.Add(this.txtHistory10);
			this.Controls.Add(this.btnSelect9);
			this.Controls.Add(this.txtHistory9);
			this.Controls.Add(this.btnSelect8);
			this.Controls.Add(this.txtHistory8);
			this.Controls.Add(this.btnSelect7);
			this.Controls.Add(this.txtHistory7);
			this.Controls.Add(this.btnSelect6);
			this.Controls.Add(this.txtHistory6);
			this.Controls.Add(this.btnSelect5);
			this.Controls.Add(this.txtHistory5);
			this.Controls.Add(this.btnSelect4);
			this.Controls.Add(this.txtHistory4);
			this.Controls.Add(this.btnSelect3);
			this.Controls.Add(this.txtHistory3);
			this.Controls.Add(this.btnSelect2);
			this.Controls.Add(this.txtHistory2);
			this.Controls.Add(this.btnSelect1);
			this.Controls.Add(this.txtHistory1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.Name = "ChannelHistory";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "wInPTV Channel History";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
