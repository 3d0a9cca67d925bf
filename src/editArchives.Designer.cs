using System;
using System.Windows.Forms;

namespace HistoryExplorer
{
	partial class EditArchives
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxArchives;
		private System.Windows.Forms.GroupBox groupBoxArchive;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelDownloadBase;
		private System.Windows.Forms.TextBox textBoxArchiveURL;
		private System.Windows.Forms.Label labelArchiveName;
		private System.Windows.Forms.Label labelArchive;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonNewArchive;
		private System.Windows.Forms.TextBox textBoxArchiveName;
		private System.Windows.Forms.Button buttonArchiveDelete;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxArchives = new System.Windows.Forms.ComboBox();
			this.groupBoxArchive = new System.Windows.Forms.GroupBox();
			this.labelDownloadBase = new System.Windows.Forms.Label();
			this.textBoxArchiveURL = new System.Windows.Forms.TextBox();
			this.textBoxArchiveName = new System.Windows.Forms.TextBox();
			this.labelArchiveName = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelArchive = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonNewArchive = new System.Windows.Forms.Button();
			this.buttonArchiveDelete = new System.Windows.Forms.Button();
			this.groupBoxArchive.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxArchives
			// 
			this.comboBoxArchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxArchives.FormattingEnabled = true;
			this.comboBoxArchives.Location = new System.Drawing.Point(139, 12);
			this.comboBoxArchives.Name = "comboBoxArchives";
			this.comboBoxArchives.Size = new System.Drawing.Size(231, 21);
			this.comboBoxArchives.TabIndex = 0;
			this.comboBoxArchives.SelectedIndexChanged += new System.EventHandler(this.ComboBoxArchivesSelectedIndexChanged);
			// 
			// groupBoxArchive
			// 
			this.groupBoxArchive.Controls.Add(this.labelDownloadBase);
			this.groupBoxArchive.Controls.Add(this.textBoxArchiveURL);
			this.groupBoxArchive.Controls.Add(this.textBoxArchiveName);
			this.groupBoxArchive.Controls.Add(this.labelArchiveName);
			this.groupBoxArchive.Location = new System.Drawing.Point(28, 42);
			this.groupBoxArchive.Name = "groupBoxArchive";
			this.groupBoxArchive.Size = new System.Drawing.Size(621, 75);
			this.groupBoxArchive.TabIndex = 1;
			this.groupBoxArchive.TabStop = false;
			this.groupBoxArchive.Text = "Archivdetails";
			// 
			// labelDownloadBase
			// 
			this.labelDownloadBase.Location = new System.Drawing.Point(6, 49);
			this.labelDownloadBase.Name = "labelDownloadBase";
			this.labelDownloadBase.Size = new System.Drawing.Size(100, 23);
			this.labelDownloadBase.TabIndex = 3;
			this.labelDownloadBase.Text = "URL zum Archiv";
			// 
			// textBoxArchiveURL
			// 
			this.textBoxArchiveURL.Location = new System.Drawing.Point(111, 46);
			this.textBoxArchiveURL.Name = "textBoxArchiveURL";
			this.textBoxArchiveURL.Size = new System.Drawing.Size(504, 20);
			this.textBoxArchiveURL.TabIndex = 2;
			this.textBoxArchiveURL.Leave += new System.EventHandler(this.TextBoxArchiveURLLeave);
			// 
			// textBoxArchiveName
			// 
			this.textBoxArchiveName.Location = new System.Drawing.Point(111, 20);
			this.textBoxArchiveName.Name = "textBoxArchiveName";
			this.textBoxArchiveName.Size = new System.Drawing.Size(231, 20);
			this.textBoxArchiveName.TabIndex = 1;
			this.textBoxArchiveName.Leave += new System.EventHandler(this.TextBoxArchiveNameLeave);
			// 
			// labelArchiveName
			// 
			this.labelArchiveName.Location = new System.Drawing.Point(7, 23);
			this.labelArchiveName.Name = "labelArchiveName";
			this.labelArchiveName.Size = new System.Drawing.Size(100, 23);
			this.labelArchiveName.TabIndex = 0;
			this.labelArchiveName.Text = "Name";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(493, 123);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// labelArchive
			// 
			this.labelArchive.Location = new System.Drawing.Point(33, 16);
			this.labelArchive.Name = "labelArchive";
			this.labelArchive.Size = new System.Drawing.Size(100, 23);
			this.labelArchive.TabIndex = 2;
			this.labelArchive.Text = "Archiv";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(574, 123);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// buttonNewArchive
			// 
			this.buttonNewArchive.Location = new System.Drawing.Point(376, 11);
			this.buttonNewArchive.Name = "buttonNewArchive";
			this.buttonNewArchive.Size = new System.Drawing.Size(110, 23);
			this.buttonNewArchive.TabIndex = 4;
			this.buttonNewArchive.Text = "neues Archiv";
			this.buttonNewArchive.UseVisualStyleBackColor = true;
			this.buttonNewArchive.Click += new System.EventHandler(this.ButtonNewArchiveClick);
			// 
			// buttonArchiveDelete
			// 
			this.buttonArchiveDelete.Location = new System.Drawing.Point(492, 11);
			this.buttonArchiveDelete.Name = "buttonArchiveDelete";
			this.buttonArchiveDelete.Size = new System.Drawing.Size(110, 23);
			this.buttonArchiveDelete.TabIndex = 5;
			this.buttonArchiveDelete.Text = "Archiv löschen";
			this.buttonArchiveDelete.UseVisualStyleBackColor = true;
			this.buttonArchiveDelete.Click += new System.EventHandler(this.ButtonArchiveDeleteClick);
			// 
			// EditArchives
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(660, 152);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonArchiveDelete);
			this.Controls.Add(this.buttonNewArchive);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelArchive);
			this.Controls.Add(this.groupBoxArchive);
			this.Controls.Add(this.comboBoxArchives);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EditArchives";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Benutzer definierte Archive verwalten";
			this.groupBoxArchive.ResumeLayout(false);
			this.groupBoxArchive.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
