namespace HistoryExplorer
{
	partial class DownloadMore
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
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
			this.components = new System.ComponentModel.Container();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelFolder = new System.Windows.Forms.Label();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.buttonChangeFolder = new System.Windows.Forms.Button();
			this.buttonDownload = new System.Windows.Forms.Button();
			this.labelProgress = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.timer100ms = new System.Windows.Forms.Timer(this.components);
			this.checkBoxOpenAfterDownload = new System.Windows.Forms.CheckBox();
			this.labelAvailableFiles = new System.Windows.Forms.Label();
			this.buttonAllNone = new System.Windows.Forms.Button();
			this.comboBoxArchives = new System.Windows.Forms.ComboBox();
			this.labelArchive = new System.Windows.Forms.Label();
			this.buttonEditArchives = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(579, 347);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(108, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "schließen";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
			// 
			// labelFolder
			// 
			this.labelFolder.Location = new System.Drawing.Point(12, 294);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(110, 18);
			this.labelFolder.TabIndex = 2;
			this.labelFolder.Text = "Ordner für Download";
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.BackColor = System.Drawing.Color.White;
			this.textBoxFolder.Location = new System.Drawing.Point(128, 291);
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.ReadOnly = true;
			this.textBoxFolder.Size = new System.Drawing.Size(445, 20);
			this.textBoxFolder.TabIndex = 3;
			// 
			// buttonChangeFolder
			// 
			this.buttonChangeFolder.Location = new System.Drawing.Point(579, 289);
			this.buttonChangeFolder.Name = "buttonChangeFolder";
			this.buttonChangeFolder.Size = new System.Drawing.Size(108, 23);
			this.buttonChangeFolder.TabIndex = 4;
			this.buttonChangeFolder.Text = "Ordner wählen";
			this.buttonChangeFolder.UseVisualStyleBackColor = true;
			this.buttonChangeFolder.Click += new System.EventHandler(this.ButtonChangeFolderClick);
			// 
			// buttonDownload
			// 
			this.buttonDownload.Enabled = false;
			this.buttonDownload.Location = new System.Drawing.Point(579, 318);
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(108, 23);
			this.buttonDownload.TabIndex = 5;
			this.buttonDownload.Text = "herunterladen";
			this.buttonDownload.UseVisualStyleBackColor = true;
			this.buttonDownload.Click += new System.EventHandler(this.ButtonDownloadClick);
			// 
			// labelProgress
			// 
			this.labelProgress.ForeColor = System.Drawing.Color.DarkRed;
			this.labelProgress.Location = new System.Drawing.Point(128, 352);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(445, 18);
			this.labelProgress.TabIndex = 6;
			this.labelProgress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// timer100ms
			// 
			this.timer100ms.Enabled = true;
			this.timer100ms.Tick += new System.EventHandler(this.Timer100msTick);
			// 
			// checkBoxOpenAfterDownload
			// 
			this.checkBoxOpenAfterDownload.Checked = true;
			this.checkBoxOpenAfterDownload.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxOpenAfterDownload.Location = new System.Drawing.Point(377, 318);
			this.checkBoxOpenAfterDownload.Name = "checkBoxOpenAfterDownload";
			this.checkBoxOpenAfterDownload.Size = new System.Drawing.Size(196, 24);
			this.checkBoxOpenAfterDownload.TabIndex = 7;
			this.checkBoxOpenAfterDownload.Text = "Datei(en) nach dem Laden öffnen";
			this.checkBoxOpenAfterDownload.UseVisualStyleBackColor = true;
			// 
			// labelAvailableFiles
			// 
			this.labelAvailableFiles.Location = new System.Drawing.Point(12, 37);
			this.labelAvailableFiles.Name = "labelAvailableFiles";
			this.labelAvailableFiles.Size = new System.Drawing.Size(100, 14);
			this.labelAvailableFiles.TabIndex = 8;
			this.labelAvailableFiles.Text = "Verfügbare Daten";
			// 
			// buttonAllNone
			// 
			this.buttonAllNone.Location = new System.Drawing.Point(117, 32);
			this.buttonAllNone.Name = "buttonAllNone";
			this.buttonAllNone.Size = new System.Drawing.Size(108, 23);
			this.buttonAllNone.TabIndex = 9;
			this.buttonAllNone.Text = "alle / keine";
			this.buttonAllNone.UseVisualStyleBackColor = true;
			this.buttonAllNone.Click += new System.EventHandler(this.ButtonAllNoneClick);
			// 
			// comboBoxArchives
			// 
			this.comboBoxArchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxArchives.FormattingEnabled = true;
			this.comboBoxArchives.Location = new System.Drawing.Point(118, 5);
			this.comboBoxArchives.Name = "comboBoxArchives";
			this.comboBoxArchives.Size = new System.Drawing.Size(529, 21);
			this.comboBoxArchives.TabIndex = 10;
			this.comboBoxArchives.SelectedIndexChanged += new System.EventHandler(this.ComboBoxArchivesSelectedIndexChanged);
			// 
			// labelArchive
			// 
			this.labelArchive.Location = new System.Drawing.Point(12, 9);
			this.labelArchive.Name = "labelArchive";
			this.labelArchive.Size = new System.Drawing.Size(100, 14);
			this.labelArchive.TabIndex = 11;
			this.labelArchive.Text = "Archiv";
			// 
			// buttonEditArchives
			// 
			this.buttonEditArchives.Location = new System.Drawing.Point(653, 4);
			this.buttonEditArchives.Name = "buttonEditArchives";
			this.buttonEditArchives.Size = new System.Drawing.Size(34, 23);
			this.buttonEditArchives.TabIndex = 12;
			this.buttonEditArchives.Text = "...";
			this.buttonEditArchives.UseVisualStyleBackColor = true;
			this.buttonEditArchives.Click += new System.EventHandler(this.ButtonEditArchivesClick);
			// 
			// DownloadMore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(699, 380);
			this.Controls.Add(this.buttonEditArchives);
			this.Controls.Add(this.labelArchive);
			this.Controls.Add(this.comboBoxArchives);
			this.Controls.Add(this.buttonAllNone);
			this.Controls.Add(this.labelAvailableFiles);
			this.Controls.Add(this.checkBoxOpenAfterDownload);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.buttonChangeFolder);
			this.Controls.Add(this.textBoxFolder);
			this.Controls.Add(this.labelFolder);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.checkedListBoxDownloads);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DownloadMore";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dateien herunterladen ...";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button buttonAllNone;
		private System.Windows.Forms.Label labelAvailableFiles;
		private System.Windows.Forms.CheckBox checkBoxOpenAfterDownload;
		private System.Windows.Forms.Timer timer100ms;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.Button buttonDownload;
		private System.Windows.Forms.Button buttonChangeFolder;
		private System.Windows.Forms.TextBox textBoxFolder;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.CheckedListBox checkedListBoxDownloads;
		private System.Windows.Forms.Label labelArchive;
		private System.Windows.Forms.Button buttonEditArchives;
		private System.Windows.Forms.ComboBox comboBoxArchives;
	}
}
