namespace HistoryExplorer
{
	partial class ConvertXlsToXml
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBoxConvertXlsToXml;
		private System.Windows.Forms.Button buttonConvertXlsToXml;
		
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
			this.buttonConvertXlsToXml = new System.Windows.Forms.Button();
			this.textBoxConvertXlsToXml = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// buttonConvertXlsToXml
			// 
			this.buttonConvertXlsToXml.Location = new System.Drawing.Point(14, 85);
			this.buttonConvertXlsToXml.Name = "buttonConvertXlsToXml";
			this.buttonConvertXlsToXml.Size = new System.Drawing.Size(383, 23);
			this.buttonConvertXlsToXml.TabIndex = 4;
			this.buttonConvertXlsToXml.Text = "Datei in Xml Datei umwandeln";
			this.buttonConvertXlsToXml.UseVisualStyleBackColor = true;
			this.buttonConvertXlsToXml.Click += new System.EventHandler(this.ButtonConvertXlsToXmlClick);
			// 
			// textBoxConvertXlsToXml
			// 
			this.textBoxConvertXlsToXml.BackColor = System.Drawing.Color.White;
			this.textBoxConvertXlsToXml.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxConvertXlsToXml.Location = new System.Drawing.Point(14, 14);
			this.textBoxConvertXlsToXml.Multiline = true;
			this.textBoxConvertXlsToXml.Name = "textBoxConvertXlsToXml";
			this.textBoxConvertXlsToXml.ReadOnly = true;
			this.textBoxConvertXlsToXml.Size = new System.Drawing.Size(383, 65);
			this.textBoxConvertXlsToXml.TabIndex = 3;
			this.textBoxConvertXlsToXml.Text = "Die Datendatei liegt im XLS Format vor. Der HistoryExplorer bietet nur das Bearbeiten von XML Dateien an.\r\n\r\nMöchten Sie die Datei jetzt in eine XML Datei konvertieren?";
			// 
			// ConvertXlsToXml
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.buttonConvertXlsToXml);
			this.Controls.Add(this.textBoxConvertXlsToXml);
			this.Name = "ConvertXlsToXml";
			this.Size = new System.Drawing.Size(413, 119);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
