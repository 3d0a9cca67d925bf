/*
 * Dialog that edits chart and application settings kept in Config.Instance. On load it fills the
 * language list, translates the form, then copies Config values into the controls. Chosen fonts
 * are held unscaled in myFont, myBigFont and myTitleFont, while the sample boxes show rescaled
 * copies. OK writes every control back into Config and saves it. Cancel closes without writing,
 * and Reset only refills the controls, so nothing is stored until OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HistoryUtils;
using HistoryDrawing;

namespace HistoryExplorer
{
	public class Options : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Label labelLanguage;
        private Label labelFont;                private Label labelReturnCalender;
                private Label labelCreationCalender;
        private TextBox fontItem;
        private FontDialog fontDialog;
        private TextBox fontBig;
        private TextBox boxSecondComing;
        private TextBox boxCreation;
        private Label labelReturn;
        private Label labelCreation;

        public Options()
        {
            // The scaler's handler is attached only while InitializeComponent runs, so only the
            // designer's controls reach it; rescale runs once all of them are added.
            ScaleHelper scaler = new ScaleHelper(this);
            this.ControlAdded += scaler.controlAdded;
            InitializeComponent();
            this.ControlAdded -= scaler.controlAdded;;
            scaler.rescale();

            // Replaces the designer's fixed bold font on the warning box with a rescaled copy, as
            // the scaler pass ran before this line.
            textBoxWarningReturn.Font = ScaleHelper.rescaleFont(new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))));
        }

        /// <summary>
        /// The three fonts as the user chose them, unscaled; the only source written to Config on
        /// OK, since the sample boxes hold scaled copies.
        /// </summary>
        Font myFont;
        Font myBigFont;
        Font myTitleFont;
        private TextBox fontTitle;
        private System.Windows.Forms.Label labelTimeScaleOut;
        private System.Windows.Forms.CheckBox checkBoxTimeScaleOut;
        private System.Windows.Forms.Label labelShowFrame;
        private System.Windows.Forms.CheckBox checkBoxShowFrame;
        private System.Windows.Forms.Label labelTimeScale;
        private System.Windows.Forms.CheckBox checkBoxTimeScale;
        private System.Windows.Forms.Label labelShowPanel;
        private System.Windows.Forms.CheckBox checkBoxPanel;
        private System.Windows.Forms.Label labelMaxExportSize;
        private System.Windows.Forms.TextBox textBoxMaxExportSize;
        private Label labelImageDefWidth;
        private TextBox textBoxDefHeight;
        private System.Windows.Forms.Label labelImageDefHeight;
        private System.Windows.Forms.TextBox textBoxDefWidth;
        private System.Windows.Forms.Button buttonLicense;
        private Label labelAutoGroup;
        private CheckBox checkBoxAutoGroup;
        private TextBox textBoxWarningReturn;
        private Button OK;
        private Button reset;
        private Button cancel;



        ///<summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

    	/// <summary>
		/// This method initializes all the form controls and components.
		/// </summary>
		private void InitializeComponent()
		{
            this.reset = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.labelCreation = new System.Windows.Forms.Label();
            this.boxCreation = new System.Windows.Forms.TextBox();
            this.labelCreationCalender = new System.Windows.Forms.Label();
            this.labelReturnCalender = new System.Windows.Forms.Label();
            this.boxSecondComing = new System.Windows.Forms.TextBox();
            this.labelReturn = new System.Windows.Forms.Label();
            this.labelFont = new System.Windows.Forms.Label();
            this.fontItem = new System.Windows.Forms.TextBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.fontBig = new System.Windows.Forms.TextBox();
            this.fontTitle = new System.Windows.Forms.TextBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxPanel = new System.Windows.Forms.CheckBox();
            this.labelShowPanel = new System.Windows.Forms.Label();
            this.labelTimeScaleOut = new System.Windows.Forms.Label();
            this.checkBoxTimeScaleOut = new System.Windows.Forms.CheckBox();
            this.labelTimeScale = new System.Windows.Forms.Label();
            this.checkBoxTimeScale = new System.Windows.Forms.CheckBox();
            this.labelImageDefWidth = new System.Windows.Forms.Label();
            this.textBoxDefWidth = new System.Windows.Forms.TextBox();
            this.textBoxDefHeight = new System.Windows.Forms.TextBox();
            this.labelImageDefHeight = new System.Windows.Forms.Label();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.labelShowFrame = new System.Windows.Forms.Label();
            this.checkBoxShowFrame = new System.Windows.Forms.CheckBox();
            this.textBoxMaxExportSize = new System.Windows.Forms.TextBox();
            this.labelMaxExportSize = new System.Windows.Forms.Label();
            this.textBoxWarningReturn = new System.Windows.Forms.TextBox();
            this.checkBoxAutoGroup = new System.Windows.Forms.CheckBox();
            this.labelAutoGroup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // reset
            // 
            this.reset.Location = new System.Drawing.Point(11, 524);
            this.reset.Name = "reset";
            this.reset.Size = new System.Drawing.Size(87, 23);
            this.reset.TabIndex = 0;
            this.reset.Text = "Zurücksetzen";
            this.reset.UseVisualStyleBackColor = true;
            this.reset.Click += new System.EventHandler(this.ResetClick);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(178, 524);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Abbrechen";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(259, 524);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OKClick);
            // 
            // labelCreation
            // 
            this.labelCreation.Location = new System.Drawing.Point(13, 11);
            this.labelCreation.Name = "labelCreation";
            this.labelCreation.Size = new System.Drawing.Size(126, 23);
            this.labelCreation.TabIndex = 3;
            this.labelCreation.Text = "Schöpfung (geschätzt)";
            this.labelCreation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // boxCreation
            // 
            this.boxCreation.Location = new System.Drawing.Point(145, 8);
            this.boxCreation.Name = "boxCreation";
            this.boxCreation.Size = new System.Drawing.Size(157, 20);
            this.boxCreation.TabIndex = 4;
            // 
            // labelCreationCalender
            // 
            this.labelCreationCalender.Location = new System.Drawing.Point(308, 11);
            this.labelCreationCalender.Name = "labelCreationCalender";
            this.labelCreationCalender.Size = new System.Drawing.Size(31, 23);
            this.labelCreationCalender.TabIndex = 5;
            this.labelCreationCalender.Text = "vC";
            // 
            // labelReturnCalender
            // 
            this.labelReturnCalender.Location = new System.Drawing.Point(308, 34);
            this.labelReturnCalender.Name = "labelReturnCalender";
            this.labelReturnCalender.Size = new System.Drawing.Size(31, 23);
            this.labelReturnCalender.TabIndex = 8;
            this.labelReturnCalender.Text = "nC";
            // 
            // boxSecondComing
            // 
            this.boxSecondComing.Location = new System.Drawing.Point(145, 31);
            this.boxSecondComing.Name = "boxSecondComing";
            this.boxSecondComing.Size = new System.Drawing.Size(157, 20);
            this.boxSecondComing.TabIndex = 7;
            // 
            // labelReturn
            // 
            this.labelReturn.Location = new System.Drawing.Point(13, 34);
            this.labelReturn.Name = "labelReturn";
            this.labelReturn.Size = new System.Drawing.Size(126, 23);
            this.labelReturn.TabIndex = 6;
            this.labelReturn.Text = "Wiederkunft (geschätzt)";
            this.labelReturn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFont
            // 
            this.labelFont.Location = new System.Drawing.Point(12, 348);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(94, 23);
            this.labelFont.TabIndex = 15;
            this.labelFont.Text = "Fonts";
            // 
            // fontItem
            // 
            this.fontItem.BackColor = System.Drawing.Color.White;
            this.fontItem.Location = new System.Drawing.Point(77, 346);
            this.fontItem.Multiline = true;
            this.fontItem.Name = "fontItem";
            this.fontItem.ReadOnly = true;
            this.fontItem.Size = new System.Drawing.Size(235, 40);
            this.fontItem.TabIndex = 16;
            this.fontItem.Text = "Ereignisse und Zeitspannen";
            this.fontItem.Click += new System.EventHandler(this.FontClick);
            // 
            // fontBig
            // 
            this.fontBig.BackColor = System.Drawing.Color.White;
            this.fontBig.Location = new System.Drawing.Point(77, 390);
            this.fontBig.Multiline = true;
            this.fontBig.Name = "fontBig";
            this.fontBig.ReadOnly = true;
            this.fontBig.Size = new System.Drawing.Size(235, 40);
            this.fontBig.TabIndex = 20;
            this.fontBig.Text = "Gruppenbeschriftung";
            this.fontBig.Click += new System.EventHandler(this.FontBigClick);
            
            // 
            // fontTitle
            // 
            this.fontTitle.BackColor = System.Drawing.Color.White;
            this.fontTitle.Location = new System.Drawing.Point(77, 434);
            this.fontTitle.Multiline = true;
            this.fontTitle.Name = "fontTitle";
            this.fontTitle.ReadOnly = true;
            this.fontTitle.Size = new System.Drawing.Size(235, 40);
            this.fontTitle.TabIndex = 22;
            this.fontTitle.Text = "Graphiktitel";
            this.fontTitle.Click += new System.EventHandler(this.FontTitleClick);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(27, 119);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(227, 23);
            this.labelLanguage.TabIndex = 23;
            this.labelLanguage.Text = "Anzeigesprache";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(260, 116);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(43, 21);
            this.comboBoxLanguage.TabIndex = 24;
            // 
            // checkBoxPanel
            // 
            this.checkBoxPanel.Location = new System.Drawing.Point(290, 149);
            this.checkBoxPanel.Name = "checkBoxPanel";
            this.checkBoxPanel.Size = new System.Drawing.Size(22, 24);
            this.checkBoxPanel.TabIndex = 25;
            this.checkBoxPanel.UseVisualStyleBackColor = true;
            // 
            // labelShowPanel
            // 
            this.labelShowPanel.Location = new System.Drawing.Point(12, 154);
            this.labelShowPanel.Name = "labelShowPanel";
            this.labelShowPanel.Size = new System.Drawing.Size(272, 19);
            this.labelShowPanel.TabIndex = 26;
            this.labelShowPanel.Text = "Panele immer anzeigen";
            this.labelShowPanel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTimeScaleOut
            // 
            this.labelTimeScaleOut.Location = new System.Drawing.Point(12, 220);
            this.labelTimeScaleOut.Name = "labelTimeScaleOut";
            this.labelTimeScaleOut.Size = new System.Drawing.Size(272, 23);
            this.labelTimeScaleOut.TabIndex = 28;
            this.labelTimeScaleOut.Text = "Zeitskala vor Schöpfung und für Zukunft anzeigen";
            this.labelTimeScaleOut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxTimeScaleOut
            // 
            this.checkBoxTimeScaleOut.Location = new System.Drawing.Point(290, 215);
            this.checkBoxTimeScaleOut.Name = "checkBoxTimeScaleOut";
            this.checkBoxTimeScaleOut.Size = new System.Drawing.Size(22, 24);
            this.checkBoxTimeScaleOut.TabIndex = 27;
            this.checkBoxTimeScaleOut.UseVisualStyleBackColor = true;
            // 
            // labelTimeScale
            // 
            this.labelTimeScale.Location = new System.Drawing.Point(12, 201);
            this.labelTimeScale.Name = "labelTimeScale";
            this.labelTimeScale.Size = new System.Drawing.Size(272, 19);
            this.labelTimeScale.TabIndex = 30;
            this.labelTimeScale.Text = "Zeitskala anzeigen";
            this.labelTimeScale.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxTimeScale
            // 
            this.checkBoxTimeScale.Location = new System.Drawing.Point(290, 196);
            this.checkBoxTimeScale.Name = "checkBoxTimeScale";
            this.checkBoxTimeScale.Size = new System.Drawing.Size(22, 24);
            this.checkBoxTimeScale.TabIndex = 29;
            this.checkBoxTimeScale.UseVisualStyleBackColor = true;
            this.checkBoxTimeScale.CheckedChanged += new System.EventHandler(this.CheckBoxTimeScaleCheckedChanged);
            // 
            // labelImageDefWidth
            // 
            this.labelImageDefWidth.Location = new System.Drawing.Point(26, 285);
            this.labelImageDefWidth.Name = "labelImageDefWidth";
            this.labelImageDefWidth.Size = new System.Drawing.Size(214, 23);
            this.labelImageDefWidth.TabIndex = 31;
            this.labelImageDefWidth.Text = "Standard Bildgröße für Bildimport";
            this.labelImageDefWidth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDefWidth
            // 
            this.textBoxDefWidth.Location = new System.Drawing.Point(246, 282);
            this.textBoxDefWidth.Name = "textBoxDefWidth";
            this.textBoxDefWidth.Size = new System.Drawing.Size(56, 20);
            this.textBoxDefWidth.TabIndex = 32;
            this.textBoxDefWidth.Leave += new System.EventHandler(this.TextBoxDefWidthLeave);
            // 
            // textBoxDefHeight
            // 
            this.textBoxDefHeight.Location = new System.Drawing.Point(246, 307);
            this.textBoxDefHeight.Name = "textBoxDefHeight";
            this.textBoxDefHeight.Size = new System.Drawing.Size(56, 20);
            this.textBoxDefHeight.TabIndex = 34;
            this.textBoxDefHeight.Visible = false;
            this.textBoxDefHeight.Leave += new System.EventHandler(this.TextBoxDefHeightLeave);
            // 
            // labelImageDefHeight
            // 
            this.labelImageDefHeight.Location = new System.Drawing.Point(26, 310);
            this.labelImageDefHeight.Name = "labelImageDefHeight";
            this.labelImageDefHeight.Size = new System.Drawing.Size(214, 23);
            this.labelImageDefHeight.TabIndex = 33;
            this.labelImageDefHeight.Text = "Standard Höhe für Bildimport";
            this.labelImageDefHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelImageDefHeight.Visible = false;
            // 
            // buttonLicense
            // 
            this.buttonLicense.Location = new System.Drawing.Point(102, 487);
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.Size = new System.Drawing.Size(210, 23);
            this.buttonLicense.TabIndex = 52;
            this.buttonLicense.Text = "Lizenzschlüssel eingeben";
            this.buttonLicense.UseVisualStyleBackColor = true;
            this.buttonLicense.Click += new System.EventHandler(this.ButtonLicenseClick);
            // 
            // labelShowFrame
            // 
            this.labelShowFrame.Location = new System.Drawing.Point(12, 173);
            this.labelShowFrame.Name = "labelShowFrame";
            this.labelShowFrame.Size = new System.Drawing.Size(272, 23);
            this.labelShowFrame.TabIndex = 54;
            this.labelShowFrame.Text = "Rahmen für Panele anzeigen";
            this.labelShowFrame.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxShowFrame
            // 
            this.checkBoxShowFrame.Location = new System.Drawing.Point(290, 168);
            this.checkBoxShowFrame.Name = "checkBoxShowFrame";
            this.checkBoxShowFrame.Size = new System.Drawing.Size(22, 24);
            this.checkBoxShowFrame.TabIndex = 53;
            this.checkBoxShowFrame.UseVisualStyleBackColor = true;
            // 
            // textBoxMaxExportSize
            // 
            this.textBoxMaxExportSize.Location = new System.Drawing.Point(246, 307);
            this.textBoxMaxExportSize.Name = "textBoxMaxExportSize";
            this.textBoxMaxExportSize.Size = new System.Drawing.Size(56, 20);
            this.textBoxMaxExportSize.TabIndex = 56;
            // 
            // labelMaxExportSize
            // 
            this.labelMaxExportSize.Location = new System.Drawing.Point(26, 310);
            this.labelMaxExportSize.Name = "labelMaxExportSize";
            this.labelMaxExportSize.Size = new System.Drawing.Size(214, 23);
            this.labelMaxExportSize.TabIndex = 55;
            this.labelMaxExportSize.Text = "Max. Bildgröße für Export (in Tausend Pixel)";
            this.labelMaxExportSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxWarningReturn
            // 
            this.textBoxWarningReturn.BackColor = System.Drawing.Color.White;
            this.textBoxWarningReturn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWarningReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWarningReturn.Location = new System.Drawing.Point(11, 56);
            this.textBoxWarningReturn.Multiline = true;
            this.textBoxWarningReturn.Name = "textBoxWarningReturn";
            this.textBoxWarningReturn.ReadOnly = true;
            this.textBoxWarningReturn.Size = new System.Drawing.Size(323, 60);
            this.textBoxWarningReturn.TabIndex = 57;
            this.textBoxWarningReturn.Text = "Warnung: Wir kennen das Datum der Wiederkunft nicht.";
            // 
            // checkBoxAutoGroup
            // 
            this.checkBoxAutoGroup.Location = new System.Drawing.Point(290, 246);
            this.checkBoxAutoGroup.Name = "checkBoxAutoGroup";
            this.checkBoxAutoGroup.Size = new System.Drawing.Size(22, 24);
            this.checkBoxAutoGroup.TabIndex = 58;
            this.checkBoxAutoGroup.UseVisualStyleBackColor = true;
            // 
            // labelAutoGroup
            // 
            this.labelAutoGroup.Location = new System.Drawing.Point(12, 251);
            this.labelAutoGroup.Name = "labelAutoGroup";
            this.labelAutoGroup.Size = new System.Drawing.Size(272, 23);
            this.labelAutoGroup.TabIndex = 59;
            this.labelAutoGroup.Text = "Automatische Gruppierung";
            this.labelAutoGroup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(347, 554);
            this.Controls.Add(this.checkBoxAutoGroup);
            this.Controls.Add(this.labelAutoGroup);
            this.Controls.Add(this.checkBoxTimeScaleOut);
            this.Controls.Add(this.textBoxMaxExportSize);
            this.Controls.Add(this.labelMaxExportSize);
            this.Controls.Add(this.labelShowFrame);
            this.Controls.Add(this.checkBoxShowFrame);
            this.Controls.Add(this.buttonLicense);
            this.Controls.Add(this.textBoxDefHeight);
            this.Controls.Add(this.labelImageDefHeight);
            this.Controls.Add(this.textBoxDefWidth);
            this.Controls.Add(this.labelImageDefWidth);
            this.Controls.Add(this.labelTimeScale);
            this.Controls.Add(this.checkBoxTimeScale);
            this.Controls.Add(this.labelTimeScaleOut);
            this.Controls.Add(this.labelShowPanel);
            this.Controls.Add(this.checkBoxPanel);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.fontBig);
            this.Controls.Add(this.fontItem);
            this.Controls.Add(this.labelFont);
            this.Controls.Add(this.labelReturnCalender);
            this.Controls.Add(this.boxSecondComing);
            this.Controls.Add(this.labelReturn);
            this.Controls.Add(this.labelCreationCalender);
            this.Controls.Add(this.boxCreation);
            this.Controls.Add(this.labelCreation);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.reset);
            this.Controls.Add(this.fontTitle);
            this.Controls.Add(this.textBoxWarningReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		/// <summary>
		/// Copies the current Config into the controls; called from OptionsLoad after the language
		/// list is filled and the form translated.
		/// </summary>
		private void setDisplayValues()
		{
			myFont = Config.Instance.ChartFont;
			myBigFont = Config.Instance.ChartBigFont;
            myTitleFont = Config.Instance.ChartTitleFont;

            fontItem.Font = ScaleHelper.rescaleFont(myFont);
            fontBig.Font = ScaleHelper.rescaleFont(myBigFont);
            fontTitle.Font = ScaleHelper.rescaleFont(myTitleFont);

            boxCreation.Text = Config.Instance.OffsetCreationConfig.Date;
            boxSecondComing.Text = Config.Instance.OffsetSecondComingConfig.Date;

            comboBoxLanguage.Text = Config.Instance.Language;

            checkBoxPanel.Checked = Config.Instance.ShowPanels;
            checkBoxShowFrame.Checked = Config.Instance.ShowPanelBorders;
            checkBoxTimeScale.Checked = Config.Instance.ShowTimeScale;
            checkBoxTimeScaleOut.Checked = Config.Instance.ShowTimeScaleBeforeCreationAndForFuture;
            // Set explicitly because assigning Checked an unchanged value raises no
            // CheckedChanged; with the box unchecked by default and ShowTimeScale false, the
            // handler would never run.
            checkBoxTimeScaleOut.Enabled = checkBoxTimeScale.Checked;
            labelTimeScaleOut.Enabled = checkBoxTimeScale.Checked;

            // textBoxDefHeight is hidden in the designer, yet its value is still loaded here and
            // written back on OK.
            textBoxDefHeight.Text = Config.Instance.DefaultHeightImageImport.ToString();
            textBoxDefWidth.Text = Config.Instance.DefaultWidthImageImport.ToString();
            textBoxMaxExportSize.Text = Config.Instance.MaxExportSize.ToString();
            checkBoxAutoGroup.Checked = Config.Instance.AutoGroupItems;
		}


		/// <summary>
		/// Fills the controls with default values only; Config stays untouched until OK calls
		/// setConfigValues, and Cancel after Reset keeps the old settings.
		/// </summary>
		private void setDefaultDisplayValues()
        {
            myFont = Config.DefaultChartFont;
            myBigFont = Config.DefaultChartBigFont;
            myTitleFont = Config.DefaultChartTitleFont;

            fontItem.Font = ScaleHelper.rescaleFont(myFont);
            fontBig.Font = ScaleHelper.rescaleFont(myBigFont);
            fontTitle.Font = ScaleHelper.rescaleFont(myTitleFont);

            boxCreation.Text = "";
            boxSecondComing.Text = "";

            comboBoxLanguage.Text = Config.DefaultLanguage;

            checkBoxPanel.Checked = false;
            checkBoxShowFrame.Checked = false;
            checkBoxTimeScale.Checked = true;
            checkBoxTimeScaleOut.Checked = true;
            checkBoxTimeScaleOut.Enabled = checkBoxTimeScale.Checked;
            labelTimeScaleOut.Enabled = checkBoxTimeScale.Checked;

            // The import sizes are not reset; they keep the current Config values.
            textBoxDefHeight.Text = Config.Instance.DefaultHeightImageImport.ToString();
            textBoxDefWidth.Text = Config.Instance.DefaultWidthImageImport.ToString();
            // Entered as text and parsed on OK like any user entry.
            textBoxMaxExportSize.Text = "9216";
            checkBoxAutoGroup.Checked = true;
        }

        /// <summary>
        /// Writes all controls into Config, clamps the import sizes and saves; runs only from
        /// OKClick.
        /// </summary>
        private void setConfigValues()  
        {
            // The fonts are stored unscaled, as they are read. Only the sample boxes show them
            // scaled.
            Config.Instance.ChartFont = myFont;
            Config.Instance.ChartBigFont = myBigFont;
            Config.Instance.ChartTitleFont = myTitleFont;

            // The Current font properties receive the same objects as the stored ones, so both
            // sets match after OK.
            Config.Instance.ChartFontCurrent = Config.Instance.ChartFont;
            Config.Instance.ChartBigFontCurrent = Config.Instance.ChartBigFont;
            Config.Instance.ChartTitleFontCurrent = Config.Instance.ChartTitleFont;

            // Creation text is read with the BetterThanBC calendar and the return text with AD,
            // matching the "vC" and "nC" labels beside the boxes; both are trimmed first.
            Config.Instance.OffsetCreationConfig = new BigDateTime(boxCreation.Text.Trim(), 
                                                                   BigDateTime.CalenderType.BetterThanBC, 
                                                                   BigDateTime.ReliabilityCategory.GuessedMax);
            
            Config.Instance.OffsetSecondComingConfig = new BigDateTime(boxSecondComing.Text.Trim(), 
                                                                       BigDateTime.CalenderType.AD, 
                                                                       BigDateTime.ReliabilityCategory.GuessedMax);


            Config.Instance.Language = comboBoxLanguage.Text;

            Config.Instance.ShowPanels = checkBoxPanel.Checked;
            Config.Instance.ShowPanelBorders = checkBoxShowFrame.Checked;
            Config.Instance.ShowTimeScale = checkBoxTimeScale.Checked;
            Config.Instance.ShowTimeScaleBeforeCreationAndForFuture = checkBoxTimeScaleOut.Checked;

            // The current Config value is passed as ConvertToInt's second argument, in contrast to
            // the Leave handlers, which pass 0.
            Config.Instance.DefaultWidthImageImport = HEConvert.ConvertToInt(textBoxDefWidth.Text, Config.Instance.DefaultWidthImageImport);
            Config.Instance.DefaultHeightImageImport = HEConvert.ConvertToInt(textBoxDefHeight.Text, Config.Instance.DefaultHeightImageImport);
            Config.Instance.MaxExportSize = HEConvert.ConvertToInt(textBoxMaxExportSize.Text, Config.Instance.MaxExportSize);
            Config.Instance.AutoGroupItems = checkBoxAutoGroup.Checked;

            // Enforces the minimum again after conversion, as the Leave handlers fire only when
            // focus leaves a box; e.g. with a minimum of 16 and an entry of 5, 16 is stored.
            // MaxExportSize gets no such bound.
            if (Config.Instance.DefaultWidthImageImport < Config.Instance.MinImageWidthHeight)
            {
                Config.Instance.DefaultWidthImageImport =  Config.Instance.MinImageWidthHeight;
            }
            if (Config.Instance.DefaultHeightImageImport < Config.Instance.MinImageWidthHeight)
            {
                Config.Instance.DefaultHeightImageImport = Config.Instance.MinImageWidthHeight;
            }


            // Persists only after every field above is assigned.
            Config.Instance.save();
        }


        /// <summary>
        /// Closes without writing; font picks live only in the form's fields and are dropped with
        /// it.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Config is written before the form closes, so the values are read from live controls.
        /// </summary>
        private void OKClick(object sender, EventArgs e)
        {
            setConfigValues();
            Close();
        }

        /// <summary>
        /// The shared fontDialog is seeded with the unscaled font; on OK the unscaled choice is
        /// kept and only the sample box gets the rescaled one. Cancel leaves both unchanged.
        /// </summary>
        private void FontClick(object sender, EventArgs e)
        {
            fontDialog.Font = myFont;
            var result = fontDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                myFont = fontDialog.Font;
                fontItem.Font = ScaleHelper.rescaleFont(myFont);
            }
        }          

		/// <summary>
		/// Same flow as FontClick, for the group-label font and its sample box.
		/// </summary>
		private void FontBigClick(object sender, EventArgs e)
		{
			fontDialog.Font = myBigFont;
			var result = fontDialog.ShowDialog();
			
			if (result == DialogResult.OK)
			{
				myBigFont = fontDialog.Font;
				fontBig.Font = ScaleHelper.rescaleFont(myBigFont);
			}
		}

		/// <summary>
		/// Refills the controls with defaults; saving still requires OK.
		/// </summary>
		private void ResetClick(object sender, EventArgs e)
        {
            setDefaultDisplayValues();
		}


        /// <summary>
        /// Same flow as FontClick, for the title font and its sample box.
        /// </summary>
        private void FontTitleClick(object sender, EventArgs e)
        {
            fontDialog.Font = myTitleFont;
            var result = fontDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                myTitleFont = fontDialog.Font;
                fontTitle.Font = ScaleHelper.rescaleFont(myTitleFont);
            }
        }

        /// <summary>
        /// Order matters: the language items are added first, then the form is translated, and only
        /// then are Config values copied into the controls.
        /// </summary>
        private void OptionsLoad(object sender, EventArgs e)
        {
            foreach (string l in Config.Instance.Translator.Languages)
            {
                comboBoxLanguage.Items.Add(l);
            }


            UITranslator uiTranslator = new UITranslator();
            uiTranslator.translateForm(this);      

            setDisplayValues();
        }

        /// <summary>
        /// The text is converted with 0 as the second argument; any result below
        /// MinImageWidthHeight is replaced with the minimum as text. E.g. a value of 3 becomes the
        /// minimum when focus leaves the box.
        /// </summary>
        private void TextBoxDefWidthLeave(object sender, EventArgs e)
        {
            if (HEConvert.ConvertToInt(textBoxDefWidth.Text,0) < Config.Instance.MinImageWidthHeight)
            {
                textBoxDefWidth.Text = Config.Instance.MinImageWidthHeight.ToString();
            }
        }

        /// <summary>
        /// Same rule as the width box, for the hidden height box.
        /// </summary>
        private void TextBoxDefHeightLeave(object sender, EventArgs e)
        {
            if (HEConvert.ConvertToInt(textBoxDefHeight.Text, 0) < Config.Instance.MinImageWidthHeight)
            {
                textBoxDefHeight.Text = Config.Instance.MinImageWidthHeight.ToString();
            }
        }

        /// <summary>
        /// Shows the key dialog modally; its result is ignored and no setting here changes.
        /// </summary>
        private void ButtonLicenseClick(object sender, EventArgs e)
        {
            LicenseKey l = new LicenseKey();
            l.ShowDialog();
        }

        /// <summary>
        /// Keeps the before-creation/future option usable only while the time scale is shown; a
        /// disabled box keeps its checked value, which OK still saves.
        /// </summary>
        private void CheckBoxTimeScaleCheckedChanged(object sender, EventArgs e)
        {
            checkBoxTimeScaleOut.Enabled = checkBoxTimeScale.Checked;
            labelTimeScaleOut.Enabled = checkBoxTimeScale.Checked;
        }
	}
}
