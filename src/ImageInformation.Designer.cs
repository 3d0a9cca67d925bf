namespace HistoryExplorer
{
	partial class ImageInformation
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelAuthor;
		private System.Windows.Forms.TextBox textBoxAuthor;
		private System.Windows.Forms.Label labelLicense;
		private System.Windows.Forms.TextBox textBoxLicense;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.TextBox textBoxSource;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.labelAuthor = new System.Windows.Forms.Label();
			this.textBoxAuthor = new System.Windows.Forms.TextBox();
			this.labelLicense = new System.Windows.Forms.Label();
			this.textBoxLicense = new System.Windows.Forms.TextBox();
			this.labelSource = new System.Windows.Forms.Label();
			this.textBoxSource = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelAuthor
			// 
			this.labelAuthor.Location = new System.Drawing.Point(12, 15);
			this.labelAuthor.Name = "labelAuthor";
			this.labelAuthor.Size = new System.Drawing.Size(80, 20);
			this.labelAuthor.TabIndex = 0;
			this.labelAuthor.Text = "Autor";
			// 
			// textBoxAuthor
			// 
			this.textBoxAuthor.Location = new System.Drawing.Point(98, 12);
			this.textBoxAuthor.Name = "textBoxAuthor";
			this.textBoxAuthor.Size = new System.Drawing.Size(324, 20);
			this.textBoxAuthor.TabIndex = 1;
			// 
			// labelLicense
			// 
			this.labelLicense.Location = new System.Drawing.Point(12, 41);
			this.labelLicense.Name = "labelLicense";
			this.labelLicense.Size = new System.Drawing.Size(80, 20);
			this.labelLicense.TabIndex = 2;
			this.labelLicense.Text = "Lizenz";
			// 
			// textBoxLicense
			// 
			this.textBoxLicense.Location = new System.Drawing.Point(98, 38);
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.Size = new System.Drawing.Size(324, 20);
			this.textBoxLicense.TabIndex = 3;
			// 
			// labelSource
			// 
			this.labelSource.Location = new System.Drawing.Point(12, 67);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(80, 20);
			this.labelSource.TabIndex = 4;
			this.labelSource.Text = "Quelle";
			// 
			// textBoxSource
			// 
			this.textBoxSource.Location = new System.Drawing.Point(98, 64);
			this.textBoxSource.Name = "textBoxSource";
			this.textBoxSource.Size = new System.Drawing.Size(324, 20);
			this.textBoxSource.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(266, 98);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOKClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 98);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ImageInformation
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 133);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxSource);
			this.Controls.Add(this.labelSource);
			this.Controls.Add(this.textBoxLicense);
			this.Controls.Add(this.labelLicense);
			this.Controls.Add(this.textBoxAuthor);
			this.Controls.Add(this.labelAuthor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ImageInformation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bildinformationen";
			this.Load += new System.EventHandler(this.ImageInformationLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
