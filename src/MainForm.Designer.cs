namespace HistoryExplorer
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label labelData;
		private System.Windows.Forms.Button buttonSelect;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.Button buttonInfo;
		private System.Windows.Forms.Button buttonDebug;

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
			this.panelMain = new System.Windows.Forms.Panel();
			this.labelData = new System.Windows.Forms.Label();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonOptions = new System.Windows.Forms.Button();
			this.buttonInfo = new System.Windows.Forms.Button();
			this.buttonDebug = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.White;
			this.panelMain.Controls.Add(this.buttonSelect);
			this.panelMain.Controls.Add(this.buttonEdit);
			this.panelMain.Controls.Add(this.buttonPrint);
			this.panelMain.Controls.Add(this.buttonOptions);
			this.panelMain.Controls.Add(this.buttonInfo);
			this.panelMain.Controls.Add(this.buttonDebug);
			this.panelMain.Controls.Add(this.labelData);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			this.panelMain.TabIndex = 0;
			// 
			// buttonSelect
			// 
			this.buttonSelect.Location = new System.Drawing.Point(12, 12);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new System.Drawing.Size(120, 23);
			this.buttonSelect.TabIndex = 0;
			this.buttonSelect.Text = "Daten wählen";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += new System.EventHandler(this.ButtonSelectClick);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(138, 12);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(120, 23);
			this.buttonEdit.TabIndex = 1;
			this.buttonEdit.Text = "Bearbeiten";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(264, 12);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(120, 23);
			this.buttonPrint.TabIndex = 2;
			this.buttonPrint.Text = "Drucken";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.ButtonPrintClick);
			// 
			// buttonOptions
			// 
			this.buttonOptions.Location = new System.Drawing.Point(390, 12);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(120, 23);
			this.buttonOptions.TabIndex = 3;
			this.buttonOptions.Text = "Optionen";
			this.buttonOptions.UseVisualStyleBackColor = true;
			this.buttonOptions.Click += new System.EventHandler(this.ButtonOptionsClick);
			// 
			// buttonInfo
			// 
			this.buttonInfo.Location = new System.Drawing.Point(516, 12);
			this.buttonInfo.Name = "buttonInfo";
			this.buttonInfo.Size = new System.Drawing.Size(120, 23);
			this.buttonInfo.TabIndex = 4;
			this.buttonInfo.Text = "Info";
			this.buttonInfo.UseVisualStyleBackColor = true;
			this.buttonInfo.Click += new System.EventHandler(this.ButtonInfoClick);
			// 
			// buttonDebug
			// 
			this.buttonDebug.Location = new System.Drawing.Point(642, 12);
			this.buttonDebug.Name = "buttonDebug";
			this.buttonDebug.Size = new System.Drawing.Size(120, 23);
			this.buttonDebug.TabIndex = 5;
			this.buttonDebug.Text = "Debug";
			this.buttonDebug.UseVisualStyleBackColor = true;
			this.buttonDebug.Click += new System.EventHandler(this.ButtonDebugClick);
			// 
			// labelData
			// 
			this.labelData.Location = new System.Drawing.Point(12, 50);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(750, 200);
			this.labelData.TabIndex = 6;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.panelMain);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HistoryExplorer";
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
