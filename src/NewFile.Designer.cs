namespace HistoryExplorer
{
	partial class NewFile
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelDirectory;
		private System.Windows.Forms.TextBox textBoxDirectory;
		private System.Windows.Forms.Button buttonDirectory;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDirectory = new System.Windows.Forms.Label();
			this.textBoxDirectory = new System.Windows.Forms.TextBox();
			this.buttonDirectory = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(80, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Dateiname";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(98, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(324, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDirectory
			// 
			this.labelDirectory.Location = new System.Drawing.Point(12, 41);
			this.labelDirectory.Name = "labelDirectory";
			this.labelDirectory.Size = new System.Drawing.Size(80, 20);
			this.labelDirectory.TabIndex = 2;
			this.labelDirectory.Text = "Ordner";
			// 
			// textBoxDirectory
			// 
			this.textBoxDirectory.Location = new System.Drawing.Point(98, 38);
			this.textBoxDirectory.Name = "textBoxDirectory";
			this.textBoxDirectory.ReadOnly = true;
			this.textBoxDirectory.Size = new System.Drawing.Size(289, 20);
			this.textBoxDirectory.TabIndex = 3;
			// 
			// buttonDirectory
			// 
			this.buttonDirectory.Location = new System.Drawing.Point(393, 36);
			this.buttonDirectory.Name = "buttonDirectory";
			this.buttonDirectory.Size = new System.Drawing.Size(29, 23);
			this.buttonDirectory.TabIndex = 4;
			this.buttonDirectory.Text = "...";
			this.buttonDirectory.UseVisualStyleBackColor = true;
			this.buttonDirectory.Click += new System.EventHandler(this.ButtonDirectoryClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(266, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOKClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// NewFile
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonDirectory);
			this.Controls.Add(this.textBoxDirectory);
			this.Controls.Add(this.labelDirectory);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			// base: Name and Text of this class set the name box (see NewFile.cs).
			base.Name = "NewFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.Text = "Datei speichern";
			this.Load += new System.EventHandler(this.NewFileLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
