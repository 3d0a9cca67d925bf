namespace HistoryExplorer
{
	partial class SelectImage
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectImage));
			this.groupBoxSelectExisting = new System.Windows.Forms.GroupBox();
			this.hScrollBarItemImage = new System.Windows.Forms.HScrollBar();
			this.buttonImgInfo = new System.Windows.Forms.Button();
			this.panelImages = new System.Windows.Forms.Panel();
			this.itemImage5 = new System.Windows.Forms.PictureBox();
			this.itemImage4 = new System.Windows.Forms.PictureBox();
			this.itemImage3 = new System.Windows.Forms.PictureBox();
			this.itemImage2 = new System.Windows.Forms.PictureBox();
			this.itemImage1 = new System.Windows.Forms.PictureBox();
			this.itemImage0 = new System.Windows.Forms.PictureBox();
			this.buttonOpenCache = new System.Windows.Forms.Button();
			this.buttonSelectForSelected = new System.Windows.Forms.Button();
			this.buttonSelectExistingImage = new System.Windows.Forms.Button();
			this.buttonSelectForAll = new System.Windows.Forms.Button();
			this.groupBoxNewImage = new System.Windows.Forms.GroupBox();
			this.checkBoxUseMaxSize = new System.Windows.Forms.CheckBox();
			this.textBoxImgAuthor = new System.Windows.Forms.TextBox();
			this.textBoxImgLicense = new System.Windows.Forms.TextBox();
			this.textBoxImgSource = new System.Windows.Forms.TextBox();
			this.labelImgLicense = new System.Windows.Forms.Label();
			this.labelImgAuthor = new System.Windows.Forms.Label();
			this.labelImgSource = new System.Windows.Forms.Label();
			this.buttonSelectNewForAll = new System.Windows.Forms.Button();
			this.buttonSelectNewForSelected = new System.Windows.Forms.Button();
			this.buttonSelectNewImage = new System.Windows.Forms.Button();
			this.pictureBoxNew = new System.Windows.Forms.PictureBox();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.textBoxMaxHeight = new System.Windows.Forms.TextBox();
			this.labelMaxHeight = new System.Windows.Forms.Label();
			this.textBoxMaxWidth = new System.Windows.Forms.TextBox();
			this.labelMaxWidth = new System.Windows.Forms.Label();
			this.openFileDialogNewImage = new System.Windows.Forms.OpenFileDialog();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonNoImage = new System.Windows.Forms.Button();
			this.buttonDelForSelection = new System.Windows.Forms.Button();
			this.buttonDelForAll = new System.Windows.Forms.Button();
			this.toolTipImages = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxImageSize = new System.Windows.Forms.GroupBox();
			this.trackBarHeight = new System.Windows.Forms.TrackBar();
			this.trackBarWidth = new System.Windows.Forms.TrackBar();
			this.groupBoxSelectExisting.SuspendLayout();
			this.panelImages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemImage5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage0)).BeginInit();
			this.groupBoxNewImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
			this.groupBoxImageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxSelectExisting
			// 
			this.groupBoxSelectExisting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxSelectExisting.BackgroundImage")));
			this.groupBoxSelectExisting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxSelectExisting.Controls.Add(this.hScrollBarItemImage);
			this.groupBoxSelectExisting.Controls.Add(this.buttonImgInfo);
			this.groupBoxSelectExisting.Controls.Add(this.panelImages);
			this.groupBoxSelectExisting.Controls.Add(this.buttonOpenCache);
			this.groupBoxSelectExisting.Controls.Add(this.buttonSelectForSelected);
			this.groupBoxSelectExisting.Controls.Add(this.buttonSelectExistingImage);
			this.groupBoxSelectExisting.Controls.Add(this.buttonSelectForAll);
			this.groupBoxSelectExisting.Location = new System.Drawing.Point(12, 165);
			this.groupBoxSelectExisting.Name = "groupBoxSelectExisting";
			this.groupBoxSelectExisting.Size = new System.Drawing.Size(658, 176);
			this.groupBoxSelectExisting.TabIndex = 0;
			this.groupBoxSelectExisting.TabStop = false;
			this.groupBoxSelectExisting.Text = "vorhandenes Bild auswählen";
			// 
			// hScrollBarItemImage
			// 
			this.hScrollBarItemImage.LargeChange = 5;
			this.hScrollBarItemImage.Location = new System.Drawing.Point(30, 118);
			this.hScrollBarItemImage.Name = "hScrollBarItemImage";
			this.hScrollBarItemImage.Size = new System.Drawing.Size(600, 18);
			this.hScrollBarItemImage.TabIndex = 6;
			this.hScrollBarItemImage.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HScrollBarItemImageScroll);
			// 
			// buttonImgInfo
			// 
			this.buttonImgInfo.Enabled = false;
			this.buttonImgInfo.Location = new System.Drawing.Point(140, 141);
			this.buttonImgInfo.Name = "buttonImgInfo";
			this.buttonImgInfo.Size = new System.Drawing.Size(121, 23);
			this.buttonImgInfo.TabIndex = 5;
			this.buttonImgInfo.Text = "Bildinformation";
			this.buttonImgInfo.UseVisualStyleBackColor = true;
			this.buttonImgInfo.Click += new System.EventHandler(this.ButtonImgInfoClick);
			// 
			// panelImages
			// 
			this.panelImages.BackColor = System.Drawing.Color.Transparent;
			this.panelImages.Controls.Add(this.itemImage5);
			this.panelImages.Controls.Add(this.itemImage4);
			this.panelImages.Controls.Add(this.itemImage3);
			this.panelImages.Controls.Add(this.itemImage2);
			this.panelImages.Controls.Add(this.itemImage1);
			this.panelImages.Controls.Add(this.itemImage0);
			this.panelImages.Location = new System.Drawing.Point(30, 19);
			this.panelImages.Name = "panelImages";
			this.panelImages.Size = new System.Drawing.Size(602, 96);
			this.panelImages.TabIndex = 0;
			// 
			// itemImage5
			// 
			this.itemImage5.BackColor = System.Drawing.Color.Transparent;
			this.itemImage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage5.Location = new System.Drawing.Point(505, 3);
			this.itemImage5.Name = "itemImage5";
			this.itemImage5.Size = new System.Drawing.Size(95, 90);
			this.itemImage5.TabIndex = 20;
			this.itemImage5.TabStop = false;
			// 
			// itemImage4
			// 
			this.itemImage4.BackColor = System.Drawing.Color.Transparent;
			this.itemImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage4.Location = new System.Drawing.Point(404, 3);
			this.itemImage4.Name = "itemImage4";
			this.itemImage4.Size = new System.Drawing.Size(95, 90);
			this.itemImage4.TabIndex = 19;
			this.itemImage4.TabStop = false;
			// 
			// itemImage3
			// 
			this.itemImage3.BackColor = System.Drawing.Color.Transparent;
			this.itemImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage3.Location = new System.Drawing.Point(303, 3);
			this.itemImage3.Name = "itemImage3";
			this.itemImage3.Size = new System.Drawing.Size(95, 90);
			this.itemImage3.TabIndex = 18;
			this.itemImage3.TabStop = false;
			// 
			// itemImage2
			// 
			this.itemImage2.BackColor = System.Drawing.Color.Transparent;
			this.itemImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage2.Location = new System.Drawing.Point(202, 3);
			this.itemImage2.Name = "itemImage2";
			this.itemImage2.Size = new System.Drawing.Size(95, 90);
			this.itemImage2.TabIndex = 17;
			this.itemImage2.TabStop = false;
			// 
			// itemImage1
			// 
			this.itemImage1.BackColor = System.Drawing.Color.Transparent;
			this.itemImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage1.Location = new System.Drawing.Point(101, 3);
			this.itemImage1.Name = "itemImage1";
			this.itemImage1.Size = new System.Drawing.Size(95, 90);
			this.itemImage1.TabIndex = 16;
			this.itemImage1.TabStop = false;
			// 
			// itemImage0
			// 
			this.itemImage0.BackColor = System.Drawing.Color.Transparent;
			this.itemImage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage0.Location = new System.Drawing.Point(0, 3);
			this.itemImage0.Name = "itemImage0";
			this.itemImage0.Size = new System.Drawing.Size(95, 90);
			this.itemImage0.TabIndex = 15;
			this.itemImage0.TabStop = false;
			// 
			// buttonOpenCache
			// 
			this.buttonOpenCache.Location = new System.Drawing.Point(13, 142);
			this.buttonOpenCache.Name = "buttonOpenCache";
			this.buttonOpenCache.Size = new System.Drawing.Size(121, 23);
			this.buttonOpenCache.TabIndex = 4;
			this.buttonOpenCache.Text = "Bildordner öffnen";
			this.buttonOpenCache.UseVisualStyleBackColor = true;
			this.buttonOpenCache.Click += new System.EventHandler(this.ButtonOpenCacheClick);
			// 
			// buttonSelectForSelected
			// 
			this.buttonSelectForSelected.Enabled = false;
			this.buttonSelectForSelected.Location = new System.Drawing.Point(475, 142);
			this.buttonSelectForSelected.Name = "buttonSelectForSelected";
			this.buttonSelectForSelected.Size = new System.Drawing.Size(177, 23);
			this.buttonSelectForSelected.TabIndex = 2;
			this.buttonSelectForSelected.Text = "Bild für Auswahl übernehmen";
			this.buttonSelectForSelected.UseVisualStyleBackColor = true;
			this.buttonSelectForSelected.Click += new System.EventHandler(this.ButtonSelectForSelectedClick);
			// 
			// buttonSelectExistingImage
			// 
			this.buttonSelectExistingImage.Enabled = false;
			this.buttonSelectExistingImage.Location = new System.Drawing.Point(343, 142);
			this.buttonSelectExistingImage.Name = "buttonSelectExistingImage";
			this.buttonSelectExistingImage.Size = new System.Drawing.Size(126, 23);
			this.buttonSelectExistingImage.TabIndex = 1;
			this.buttonSelectExistingImage.Text = "Bild übernehmen";
			this.buttonSelectExistingImage.UseVisualStyleBackColor = true;
			this.buttonSelectExistingImage.Click += new System.EventHandler(this.ButtonSelectImageClick);
			// 
			// buttonSelectForAll
			// 
			this.buttonSelectForAll.Enabled = false;
			this.buttonSelectForAll.Location = new System.Drawing.Point(498, 142);
			this.buttonSelectForAll.Name = "buttonSelectForAll";
			this.buttonSelectForAll.Size = new System.Drawing.Size(149, 23);
			this.buttonSelectForAll.TabIndex = 3;
			this.buttonSelectForAll.Text = "Bild für alle übernehmen";
			this.buttonSelectForAll.UseVisualStyleBackColor = true;
			this.buttonSelectForAll.Visible = false;
			this.buttonSelectForAll.Click += new System.EventHandler(this.ButtonSelectForAllClick);
			// 
			// groupBoxNewImage
			// 
			this.groupBoxNewImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxNewImage.BackgroundImage")));
			this.groupBoxNewImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxNewImage.Controls.Add(this.buttonSelectNewImage);
			this.groupBoxNewImage.Controls.Add(this.buttonSelectNewForSelected);
			this.groupBoxNewImage.Controls.Add(this.buttonSelectNewForAll);
			this.groupBoxNewImage.Controls.Add(this.checkBoxUseMaxSize);
			this.groupBoxNewImage.Controls.Add(this.textBoxImgAuthor);
			this.groupBoxNewImage.Controls.Add(this.textBoxImgLicense);
			this.groupBoxNewImage.Controls.Add(this.textBoxImgSource);
			this.groupBoxNewImage.Controls.Add(this.labelImgLicense);
			this.groupBoxNewImage.Controls.Add(this.labelImgAuthor);
			this.groupBoxNewImage.Controls.Add(this.labelImgSource);
			this.groupBoxNewImage.Controls.Add(this.pictureBoxNew);
			this.groupBoxNewImage.Controls.Add(this.buttonSearch);
			this.groupBoxNewImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxNewImage.Location = new System.Drawing.Point(191, 14);
			this.groupBoxNewImage.Name = "groupBoxNewImage";
			this.groupBoxNewImage.Size = new System.Drawing.Size(479, 145);
			this.groupBoxNewImage.TabIndex = 1;
			this.groupBoxNewImage.TabStop = false;
			this.groupBoxNewImage.Text = "neues Bild hinzufügen";
			// 
			// checkBoxUseMaxSize
			// 
			this.checkBoxUseMaxSize.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUseMaxSize.Checked = true;
			this.checkBoxUseMaxSize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUseMaxSize.Location = new System.Drawing.Point(218, 92);
			this.checkBoxUseMaxSize.Name = "checkBoxUseMaxSize";
			this.checkBoxUseMaxSize.Size = new System.Drawing.Size(246, 24);
			this.checkBoxUseMaxSize.TabIndex = 29;
			this.checkBoxUseMaxSize.Text = "Bildgröße limitieren";
			this.checkBoxUseMaxSize.UseVisualStyleBackColor = false;
			// 
			// textBoxImgAuthor
			// 
			this.textBoxImgAuthor.Location = new System.Drawing.Point(218, 42);
			this.textBoxImgAuthor.Name = "textBoxImgAuthor";
			this.textBoxImgAuthor.Size = new System.Drawing.Size(246, 20);
			this.textBoxImgAuthor.TabIndex = 28;
			// 
			// textBoxImgLicense
			// 
			this.textBoxImgLicense.Location = new System.Drawing.Point(218, 65);
			this.textBoxImgLicense.Name = "textBoxImgLicense";
			this.textBoxImgLicense.Size = new System.Drawing.Size(246, 20);
			this.textBoxImgLicense.TabIndex = 27;
			// 
			// textBoxImgSource
			// 
			this.textBoxImgSource.Location = new System.Drawing.Point(218, 19);
			this.textBoxImgSource.Name = "textBoxImgSource";
			this.textBoxImgSource.Size = new System.Drawing.Size(246, 20);
			this.textBoxImgSource.TabIndex = 26;
			// 
			// labelImgLicense
			// 
			this.labelImgLicense.BackColor = System.Drawing.Color.Transparent;
			this.labelImgLicense.Location = new System.Drawing.Point(111, 69);
			this.labelImgLicense.Name = "labelImgLicense";
			this.labelImgLicense.Size = new System.Drawing.Size(100, 23);
			this.labelImgLicense.TabIndex = 25;
			this.labelImgLicense.Text = "Lizenz:";
			this.labelImgLicense.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelImgAuthor
			// 
			this.labelImgAuthor.BackColor = System.Drawing.Color.Transparent;
			this.labelImgAuthor.Location = new System.Drawing.Point(111, 46);
			this.labelImgAuthor.Name = "labelImgAuthor";
			this.labelImgAuthor.Size = new System.Drawing.Size(100, 23);
			this.labelImgAuthor.TabIndex = 24;
			this.labelImgAuthor.Text = "Autor:";
			this.labelImgAuthor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelImgSource
			// 
			this.labelImgSource.BackColor = System.Drawing.Color.Transparent;
			this.labelImgSource.Location = new System.Drawing.Point(111, 23);
			this.labelImgSource.Name = "labelImgSource";
			this.labelImgSource.Size = new System.Drawing.Size(100, 23);
			this.labelImgSource.TabIndex = 23;
			this.labelImgSource.Text = "Quelle:";
			this.labelImgSource.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// buttonSelectNewForAll
			// 
			this.buttonSelectNewForAll.Enabled = false;
			this.buttonSelectNewForAll.Location = new System.Drawing.Point(319, 116);
			this.buttonSelectNewForAll.Name = "buttonSelectNewForAll";
			this.buttonSelectNewForAll.Size = new System.Drawing.Size(149, 23);
			this.buttonSelectNewForAll.TabIndex = 4;
			this.buttonSelectNewForAll.Text = "Bild für alle übernehmen";
			this.buttonSelectNewForAll.UseVisualStyleBackColor = true;
			this.buttonSelectNewForAll.Visible = false;
			this.buttonSelectNewForAll.Click += new System.EventHandler(this.ButtonSelectNewForAllClick);
			// 
			// buttonSelectNewForSelected
			// 
			this.buttonSelectNewForSelected.Enabled = false;
			this.buttonSelectNewForSelected.Location = new System.Drawing.Point(295, 116);
			this.buttonSelectNewForSelected.Name = "buttonSelectNewForSelected";
			this.buttonSelectNewForSelected.Size = new System.Drawing.Size(173, 23);
			this.buttonSelectNewForSelected.TabIndex = 3;
			this.buttonSelectNewForSelected.Text = "Bild für Auswahl übernehmen";
			this.buttonSelectNewForSelected.UseVisualStyleBackColor = true;
			this.buttonSelectNewForSelected.Click += new System.EventHandler(this.ButtonSelectNewForSelectedClick);
			// 
			// buttonSelectNewImage
			// 
			this.buttonSelectNewImage.Enabled = false;
			this.buttonSelectNewImage.Location = new System.Drawing.Point(164, 115);
			this.buttonSelectNewImage.Name = "buttonSelectNewImage";
			this.buttonSelectNewImage.Size = new System.Drawing.Size(125, 23);
			this.buttonSelectNewImage.TabIndex = 22;
			this.buttonSelectNewImage.Text = "Bild übernehmen";
			this.buttonSelectNewImage.UseVisualStyleBackColor = true;
			this.buttonSelectNewImage.Click += new System.EventHandler(this.ButtonSelectNewImageClick);
			// 
			// pictureBoxNew
			// 
			this.pictureBoxNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBoxNew.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxNew.Location = new System.Drawing.Point(10, 19);
			this.pictureBoxNew.Name = "pictureBoxNew";
			this.pictureBoxNew.Size = new System.Drawing.Size(95, 90);
			this.pictureBoxNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxNew.TabIndex = 17;
			this.pictureBoxNew.TabStop = false;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(10, 115);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(95, 23);
			this.buttonSearch.TabIndex = 0;
			this.buttonSearch.Text = "Bild suchen";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.ButtonSearchClick);
			// 
			// textBoxMaxHeight
			// 
			this.textBoxMaxHeight.Location = new System.Drawing.Point(14, 95);
			this.textBoxMaxHeight.Name = "textBoxMaxHeight";
			this.textBoxMaxHeight.Size = new System.Drawing.Size(36, 20);
			this.textBoxMaxHeight.TabIndex = 20;
			this.textBoxMaxHeight.Text = "30";
			this.textBoxMaxHeight.Visible = false;
			this.textBoxMaxHeight.TextChanged += new System.EventHandler(this.TextBoxMaxHeightTextChanged);
			this.textBoxMaxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			this.textBoxMaxHeight.Leave += new System.EventHandler(this.TextBoxMaxHeightLeave);
			// 
			// labelMaxHeight
			// 
			this.labelMaxHeight.BackColor = System.Drawing.Color.Transparent;
			this.labelMaxHeight.Location = new System.Drawing.Point(34, 115);
			this.labelMaxHeight.Name = "labelMaxHeight";
			this.labelMaxHeight.Size = new System.Drawing.Size(100, 23);
			this.labelMaxHeight.TabIndex = 21;
			this.labelMaxHeight.Text = "Maximale Höhe:";
			this.labelMaxHeight.Visible = false;
			// 
			// textBoxMaxWidth
			// 
			this.textBoxMaxWidth.Location = new System.Drawing.Point(75, 38);
			this.textBoxMaxWidth.Name = "textBoxMaxWidth";
			this.textBoxMaxWidth.Size = new System.Drawing.Size(36, 20);
			this.textBoxMaxWidth.TabIndex = 18;
			this.textBoxMaxWidth.Text = "60";
			this.textBoxMaxWidth.TextChanged += new System.EventHandler(this.TextBoxMaxWidthTextChanged);
			this.textBoxMaxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			this.textBoxMaxWidth.Leave += new System.EventHandler(this.TextBoxMaxWidthLeave);
			// 
			// labelMaxWidth
			// 
			this.labelMaxWidth.BackColor = System.Drawing.Color.Transparent;
			this.labelMaxWidth.Location = new System.Drawing.Point(16, 115);
			this.labelMaxWidth.Name = "labelMaxWidth";
			this.labelMaxWidth.Size = new System.Drawing.Size(100, 23);
			this.labelMaxWidth.TabIndex = 19;
			this.labelMaxWidth.Text = "Maximale Breite:";
			this.labelMaxWidth.Visible = false;
			// 
			// openFileDialogNewImage
			// 
			this.openFileDialogNewImage.Filter = "Image Dateien|*.bmp;*.png;*.jpg;*.bmp;*.gif;*.tif|Alle Dateien|*.*";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(25, 347);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// buttonNoImage
			// 
			this.buttonNoImage.Location = new System.Drawing.Point(355, 347);
			this.buttonNoImage.Name = "buttonNoImage";
			this.buttonNoImage.Size = new System.Drawing.Size(125, 23);
			this.buttonNoImage.TabIndex = 3;
			this.buttonNoImage.Text = "Bild löschen";
			this.buttonNoImage.UseVisualStyleBackColor = true;
			this.buttonNoImage.Click += new System.EventHandler(this.ButtonNoImageClick);
			// 
			// buttonDelForSelection
			// 
			this.buttonDelForSelection.Location = new System.Drawing.Point(486, 347);
			this.buttonDelForSelection.Name = "buttonDelForSelection";
			this.buttonDelForSelection.Size = new System.Drawing.Size(173, 23);
			this.buttonDelForSelection.TabIndex = 23;
			this.buttonDelForSelection.Text = "Bilder für Auswahl löschen";
			this.buttonDelForSelection.UseVisualStyleBackColor = true;
			this.buttonDelForSelection.Click += new System.EventHandler(this.ButtonDelForSelectionClick);
			// 
			// buttonDelForAll
			// 
			this.buttonDelForAll.Location = new System.Drawing.Point(510, 347);
			this.buttonDelForAll.Name = "buttonDelForAll";
			this.buttonDelForAll.Size = new System.Drawing.Size(149, 23);
			this.buttonDelForAll.TabIndex = 23;
			this.buttonDelForAll.Text = "Bilder für alle löschen";
			this.buttonDelForAll.UseVisualStyleBackColor = true;
			this.buttonDelForAll.Visible = false;
			this.buttonDelForAll.Click += new System.EventHandler(this.ButtonDelForAllClick);
			// 
			// groupBoxImageSize
			// 
			this.groupBoxImageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxImageSize.BackgroundImage")));
			this.groupBoxImageSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxImageSize.Controls.Add(this.trackBarHeight);
			this.groupBoxImageSize.Controls.Add(this.trackBarWidth);
			this.groupBoxImageSize.Controls.Add(this.textBoxMaxHeight);
			this.groupBoxImageSize.Controls.Add(this.textBoxMaxWidth);
			this.groupBoxImageSize.Controls.Add(this.labelMaxWidth);
			this.groupBoxImageSize.Controls.Add(this.labelMaxHeight);
			this.groupBoxImageSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxImageSize.Location = new System.Drawing.Point(12, 14);
			this.groupBoxImageSize.Name = "groupBoxImageSize";
			this.groupBoxImageSize.Size = new System.Drawing.Size(173, 145);
			this.groupBoxImageSize.TabIndex = 23;
			this.groupBoxImageSize.TabStop = false;
			this.groupBoxImageSize.Text = "Bildgröße";
			// 
			// trackBarHeight
			// 
			this.trackBarHeight.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarHeight.Location = new System.Drawing.Point(13, 95);
			this.trackBarHeight.Maximum = 9;
			this.trackBarHeight.Name = "trackBarHeight";
			this.trackBarHeight.Size = new System.Drawing.Size(148, 45);
			this.trackBarHeight.TabIndex = 23;
			this.trackBarHeight.Value = 5;
			this.trackBarHeight.Visible = false;
			this.trackBarHeight.ValueChanged += new System.EventHandler(this.TrackBarHeightValueChanged);
			// 
			// trackBarWidth
			// 
			this.trackBarWidth.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarWidth.Location = new System.Drawing.Point(13, 64);
			this.trackBarWidth.Maximum = 9;
			this.trackBarWidth.Name = "trackBarWidth";
			this.trackBarWidth.Size = new System.Drawing.Size(148, 45);
			this.trackBarWidth.TabIndex = 22;
			this.trackBarWidth.Value = 5;
			this.trackBarWidth.ValueChanged += new System.EventHandler(this.TrackBarWidthValueChanged);
			// 
			// SelectImage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(688, 377);
			this.Controls.Add(this.groupBoxImageSize);
			this.Controls.Add(this.buttonDelForSelection);
			this.Controls.Add(this.buttonNoImage);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxNewImage);
			this.Controls.Add(this.groupBoxSelectExisting);
			this.Controls.Add(this.buttonDelForAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectImage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bild auswählen";
			this.Load += new System.EventHandler(this.SelectImageLoad);
			this.groupBoxSelectExisting.ResumeLayout(false);
			this.panelImages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemImage5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemImage0)).EndInit();
			this.groupBoxNewImage.ResumeLayout(false);
			this.groupBoxNewImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
			this.groupBoxImageSize.ResumeLayout(false);
			this.groupBoxImageSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TrackBar trackBarHeight;
		private System.Windows.Forms.TrackBar trackBarWidth;
		private System.Windows.Forms.GroupBox groupBoxImageSize;
		private System.Windows.Forms.Button buttonOpenCache;
		private System.Windows.Forms.ToolTip toolTipImages;
		private System.Windows.Forms.Button buttonDelForAll;
		private System.Windows.Forms.Button buttonDelForSelection;
		private System.Windows.Forms.Button buttonSelectNewForAll;
		private System.Windows.Forms.Button buttonSelectForAll;
		private System.Windows.Forms.Button buttonNoImage;
		private System.Windows.Forms.Button buttonSelectNewForSelected;
		private System.Windows.Forms.Button buttonSelectForSelected;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialogNewImage;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.PictureBox pictureBoxNew;
		private System.Windows.Forms.Label labelMaxWidth;
		private System.Windows.Forms.TextBox textBoxMaxWidth;
		private System.Windows.Forms.Label labelMaxHeight;
		private System.Windows.Forms.TextBox textBoxMaxHeight;
		private System.Windows.Forms.Button buttonSelectNewImage;
		private System.Windows.Forms.Button buttonSelectExistingImage;
		private System.Windows.Forms.PictureBox itemImage0;
		private System.Windows.Forms.PictureBox itemImage1;
		private System.Windows.Forms.GroupBox groupBoxNewImage;
		private System.Windows.Forms.Panel panelImages;
		private System.Windows.Forms.GroupBox groupBoxSelectExisting;
		private System.Windows.Forms.Label labelImgLicense;
		private System.Windows.Forms.Label labelImgAuthor;
		private System.Windows.Forms.Label labelImgSource;
		private System.Windows.Forms.Button buttonImgInfo;
		private System.Windows.Forms.TextBox textBoxImgAuthor;
		private System.Windows.Forms.TextBox textBoxImgLicense;
		private System.Windows.Forms.TextBox textBoxImgSource;
		private System.Windows.Forms.CheckBox checkBoxUseMaxSize;
		private System.Windows.Forms.HScrollBar hScrollBarItemImage;
		private System.Windows.Forms.PictureBox itemImage4;
		private System.Windows.Forms.PictureBox itemImage3;
		private System.Windows.Forms.PictureBox itemImage2;
		private System.Windows.Forms.PictureBox itemImage5;
	}
}
