namespace HistoryExplorer
{
	partial class OpenFiles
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
		private System.Windows.Forms.Button buttonOpenNewFile;
		private System.Windows.Forms.GroupBox groupBoxRecent;
		private System.Windows.Forms.ImageList imageListHistory;
		private System.Windows.Forms.ListView listViewHistory;
		private System.Windows.Forms.Button buttonDownload;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label labelSelected;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.OpenFileDialog openInputFileDialog;
		private System.Windows.Forms.TextBox textBoxResources;
		private System.Windows.Forms.Button folderopen;
		private System.Windows.Forms.Button fileopen;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button OK;
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("XML 1");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("XLS FILE");
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("FOLDER 1");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFiles));
			this.OK = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.fileopen = new System.Windows.Forms.Button();
			this.folderopen = new System.Windows.Forms.Button();
			this.textBoxResources = new System.Windows.Forms.TextBox();
			this.openInputFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.labelSelected = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.buttonDownload = new System.Windows.Forms.Button();
			this.listViewHistory = new System.Windows.Forms.ListView();
			this.imageListHistory = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxRecent = new System.Windows.Forms.GroupBox();
			this.buttonOpenNewFile = new System.Windows.Forms.Button();
			this.groupBoxRecent.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Enabled = false;
			this.OK.Location = new System.Drawing.Point(218, 202);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(126, 23);
			this.OK.TabIndex = 0;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OKClick);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(12, 213);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(126, 23);
			this.cancel.TabIndex = 1;
			this.cancel.Text = "Abbrechen";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.CancelClick);
			// 
			// fileopen
			// 
			this.fileopen.Location = new System.Drawing.Point(12, 85);
			this.fileopen.Name = "fileopen";
			this.fileopen.Size = new System.Drawing.Size(126, 23);
			this.fileopen.TabIndex = 2;
			this.fileopen.Text = "Datei öffnen";
			this.fileopen.UseVisualStyleBackColor = true;
			this.fileopen.Click += new System.EventHandler(this.FileopenClick);
			// 
			// folderopen
			// 
			this.folderopen.Location = new System.Drawing.Point(12, 56);
			this.folderopen.Name = "folderopen";
			this.folderopen.Size = new System.Drawing.Size(126, 23);
			this.folderopen.TabIndex = 3;
			this.folderopen.Text = "Ordner öffnen";
			this.folderopen.UseVisualStyleBackColor = true;
			this.folderopen.Click += new System.EventHandler(this.FolderopenClick);
			// 
			// textBoxResources
			// 
			this.textBoxResources.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxResources.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxResources.Location = new System.Drawing.Point(236, 30);
			this.textBoxResources.Multiline = true;
			this.textBoxResources.Name = "textBoxResources";
			this.textBoxResources.ReadOnly = true;
			this.textBoxResources.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxResources.Size = new System.Drawing.Size(260, 99);
			this.textBoxResources.TabIndex = 4;
			this.textBoxResources.Visible = false;
			// 
			// openInputFileDialog
			// 
			this.openInputFileDialog.FileName = "Inputfile";
			this.openInputFileDialog.Filter = "HistoryExplorer Dateien|*.xml;*.xls;*.xlsx;*.xlsm|Alle Dateien|*.*|Excel Workshe" +
			"ets|*.xls;*.xlsx;*.xlsm|XML Files|*.xml";
			// 
			// labelSelected
			// 
			this.labelSelected.Location = new System.Drawing.Point(236, 11);
			this.labelSelected.Name = "labelSelected";
			this.labelSelected.Size = new System.Drawing.Size(161, 16);
			this.labelSelected.TabIndex = 5;
			this.labelSelected.Text = "ausgewählte Daten";
			this.labelSelected.Visible = false;
			// 
			// buttonDownload
			// 
			this.buttonDownload.Location = new System.Drawing.Point(12, 114);
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(126, 23);
			this.buttonDownload.TabIndex = 6;
			this.buttonDownload.Text = "herunterladen";
			this.buttonDownload.UseVisualStyleBackColor = true;
			this.buttonDownload.Click += new System.EventHandler(this.ButtonDownloadClick);
			// 
			// listViewHistory
			// 
			listViewItem1.StateImageIndex = 0;
			listViewItem2.Checked = true;
			listViewItem2.StateImageIndex = 1;
			listViewItem3.Checked = true;
			listViewItem3.StateImageIndex = 2;
			this.listViewHistory.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
									listViewItem1,
									listViewItem2,
									listViewItem3});
			this.listViewHistory.Location = new System.Drawing.Point(6, 19);
			this.listViewHistory.MultiSelect = false;
			this.listViewHistory.Name = "listViewHistory";
			this.listViewHistory.ShowItemToolTips = true;
			this.listViewHistory.Size = new System.Drawing.Size(338, 177);
			this.listViewHistory.StateImageList = this.imageListHistory;
			this.listViewHistory.TabIndex = 7;
			this.listViewHistory.UseCompatibleStateImageBehavior = false;
			this.listViewHistory.View = System.Windows.Forms.View.List;
			this.listViewHistory.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListViewHistoryItemSelectionChanged);
			this.listViewHistory.DoubleClick += new System.EventHandler(this.ListViewHistoryDoubleClick);
			// 
			// imageListHistory
			// 
			this.imageListHistory.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHistory.ImageStream")));
			this.imageListHistory.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHistory.Images.SetKeyName(0, "historyexplorer.ico");
			this.imageListHistory.Images.SetKeyName(1, "xls.png");
			this.imageListHistory.Images.SetKeyName(2, "folder.png");
			// 
			// groupBoxRecent
			// 
			this.groupBoxRecent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxRecent.BackgroundImage")));
			this.groupBoxRecent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxRecent.Controls.Add(this.listViewHistory);
			this.groupBoxRecent.Controls.Add(this.OK);
			this.groupBoxRecent.Location = new System.Drawing.Point(146, 11);
			this.groupBoxRecent.Name = "groupBoxRecent";
			this.groupBoxRecent.Size = new System.Drawing.Size(350, 232);
			this.groupBoxRecent.TabIndex = 8;
			this.groupBoxRecent.TabStop = false;
			this.groupBoxRecent.Text = "kürzlich geöffnete Dateien";
			// 
			// buttonOpenNewFile
			// 
			this.buttonOpenNewFile.Location = new System.Drawing.Point(12, 27);
			this.buttonOpenNewFile.Name = "buttonOpenNewFile";
			this.buttonOpenNewFile.Size = new System.Drawing.Size(126, 23);
			this.buttonOpenNewFile.TabIndex = 9;
			this.buttonOpenNewFile.Text = "neue Datei";
			this.buttonOpenNewFile.UseVisualStyleBackColor = true;
			this.buttonOpenNewFile.Click += new System.EventHandler(this.ButtonOpenNewFileClick);
			// 
			// OpenFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(502, 250);
			this.Controls.Add(this.buttonOpenNewFile);
			this.Controls.Add(this.groupBoxRecent);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.labelSelected);
			this.Controls.Add(this.textBoxResources);
			this.Controls.Add(this.folderopen);
			this.Controls.Add(this.fileopen);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OpenFiles";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dateien öffnen";
			this.Load += new System.EventHandler(this.OpenFilesLoad);
			this.groupBoxRecent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
