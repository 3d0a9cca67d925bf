namespace HistoryExplorer
{
	partial class RenameCategory
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelOldName;
		private System.Windows.Forms.TextBox textBoxOldName;
		private System.Windows.Forms.Label labelNewName;
		private System.Windows.Forms.TextBox textBoxNewName;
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
			this.labelOldName = new System.Windows.Forms.Label();
			this.textBoxOldName = new System.Windows.Forms.TextBox();
			this.labelNewName = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelOldName
			// 
			this.labelOldName.Location = new System.Drawing.Point(12, 15);
			this.labelOldName.Name = "labelOldName";
			this.labelOldName.Size = new System.Drawing.Size(90, 20);
			this.labelOldName.TabIndex = 0;
			this.labelOldName.Text = "Alter Name";
			// 
			// textBoxOldName
			// 
			this.textBoxOldName.Location = new System.Drawing.Point(108, 12);
			this.textBoxOldName.Name = "textBoxOldName";
			this.textBoxOldName.ReadOnly = true;
			this.textBoxOldName.Size = new System.Drawing.Size(314, 20);
			this.textBoxOldName.TabIndex = 1;
			this.textBoxOldName.TabStop = false;
			// 
			// labelNewName
			// 
			this.labelNewName.Location = new System.Drawing.Point(12, 41);
			this.labelNewName.Name = "labelNewName";
			this.labelNewName.Size = new System.Drawing.Size(90, 20);
			this.labelNewName.TabIndex = 2;
			this.labelNewName.Text = "Neuer Name";
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Location = new System.Drawing.Point(108, 38);
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new System.Drawing.Size(314, 20);
			this.textBoxNewName.TabIndex = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(266, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// RenameCategory
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.labelNewName);
			this.Controls.Add(this.textBoxOldName);
			this.Controls.Add(this.labelOldName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "RenameCategory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bereich umbenennen";
			this.Load += new System.EventHandler(this.RenameCategoryLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
