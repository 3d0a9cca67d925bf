namespace HistoryExplorer
{
	partial class Info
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Info));
			this.buttonOK = new System.Windows.Forms.Button();
			this.textBoxLicense = new System.Windows.Forms.RichTextBox();
			this.updateData = new System.Windows.Forms.Button();
			this.updateSoftware = new System.Windows.Forms.Button();
			this.version = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.mailLabel = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(399, 384);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(158, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OKClick);
			// 
			// textBoxLicense
			// 
			this.textBoxLicense.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxLicense.Location = new System.Drawing.Point(13, 134);
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ReadOnly = true;
			this.textBoxLicense.Size = new System.Drawing.Size(542, 234);
			this.textBoxLicense.TabIndex = 1;
			this.textBoxLicense.Text = "von Max Mustermann\n\nLizenz: ???\nNov. 2013";
			// 
			// updateData
			// 
			this.updateData.Enabled = false;
			this.updateData.Location = new System.Drawing.Point(192, 384);
			this.updateData.Name = "updateData";
			this.updateData.Size = new System.Drawing.Size(174, 23);
			this.updateData.TabIndex = 2;
			this.updateData.Text = "Daten Aktualisieren";
			this.updateData.UseVisualStyleBackColor = true;
			this.updateData.Click += new System.EventHandler(this.UpdateDataClick);
			// 
			// updateSoftware
			// 
			this.updateSoftware.Enabled = false;
			this.updateSoftware.Location = new System.Drawing.Point(12, 384);
			this.updateSoftware.Name = "updateSoftware";
			this.updateSoftware.Size = new System.Drawing.Size(174, 23);
			this.updateSoftware.TabIndex = 3;
			this.updateSoftware.Text = "Programm Aktualisieren";
			this.updateSoftware.UseVisualStyleBackColor = true;
			this.updateSoftware.Click += new System.EventHandler(this.UpdateSoftwareClick);
			// 
			// version
			// 
			this.version.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.version.Location = new System.Drawing.Point(95, 76);
			this.version.Name = "version";
			this.version.Size = new System.Drawing.Size(86, 23);
			this.version.TabIndex = 5;
			this.version.Text = "-.-";
			// 
			// linkLabel
			// 
			this.linkLabel.Location = new System.Drawing.Point(12, 108);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(192, 23);
			this.linkLabel.TabIndex = 11;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "https://www.product-site.example";
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLinkClicked);
			// 
			// mailLabel
			// 
			this.mailLabel.Location = new System.Drawing.Point(210, 108);
			this.mailLabel.Name = "mailLabel";
			this.mailLabel.Size = new System.Drawing.Size(192, 23);
			this.mailLabel.TabIndex = 12;
			this.mailLabel.TabStop = true;
			this.mailLabel.Text = "info@product-site.example";
			this.mailLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MailLabelLinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(356, 54);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// labelVersion
			// 
			this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVersion.Location = new System.Drawing.Point(13, 76);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(76, 23);
			this.labelVersion.TabIndex = 14;
			this.labelVersion.Text = "Version";
			// 
			// Info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(569, 426);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.mailLabel);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.version);
			this.Controls.Add(this.updateSoftware);
			this.Controls.Add(this.updateData);
			this.Controls.Add(this.textBoxLicense);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Info";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoFormClosing);
			this.Load += new System.EventHandler(this.InfoLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.LinkLabel mailLabel;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label version;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button updateSoftware;
		private System.Windows.Forms.Button updateData;
		private System.Windows.Forms.RichTextBox textBoxLicense;
		private System.Windows.Forms.Button buttonOK;
	}
}
