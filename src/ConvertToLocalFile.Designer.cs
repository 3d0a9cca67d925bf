namespace HistoryExplorer
{
	partial class ConvertToLocalFile
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonNotConvertAndEdit;
		private System.Windows.Forms.Button buttonConvertAndEdit;
		private System.Windows.Forms.TextBox textBoxConvertLocal;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertToLocalFile));
			this.textBoxConvertLocal = new System.Windows.Forms.TextBox();
			this.buttonConvertAndEdit = new System.Windows.Forms.Button();
			this.buttonNotConvertAndEdit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxConvertLocal
			// 
			this.textBoxConvertLocal.BackColor = System.Drawing.Color.White;
			this.textBoxConvertLocal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxConvertLocal.Location = new System.Drawing.Point(14, 14);
			this.textBoxConvertLocal.Multiline = true;
			this.textBoxConvertLocal.Name = "textBoxConvertLocal";
			this.textBoxConvertLocal.ReadOnly = true;
			this.textBoxConvertLocal.Size = new System.Drawing.Size(383, 115);
			this.textBoxConvertLocal.TabIndex = 0;
			this.textBoxConvertLocal.Text = resources.GetString("textBoxConvertLocal.Text");
			// 
			// buttonConvertAndEdit
			// 
			this.buttonConvertAndEdit.Location = new System.Drawing.Point(14, 135);
			this.buttonConvertAndEdit.Name = "buttonConvertAndEdit";
			this.buttonConvertAndEdit.Size = new System.Drawing.Size(383, 23);
			this.buttonConvertAndEdit.TabIndex = 1;
			this.buttonConvertAndEdit.Text = "Datei in eine lokale Datei umwandeln und editieren";
			this.buttonConvertAndEdit.UseVisualStyleBackColor = true;
			this.buttonConvertAndEdit.Click += new System.EventHandler(this.ButtonConvertAndEditClick);
			// 
			// buttonNotConvertAndEdit
			// 
			this.buttonNotConvertAndEdit.Location = new System.Drawing.Point(14, 164);
			this.buttonNotConvertAndEdit.Name = "buttonNotConvertAndEdit";
			this.buttonNotConvertAndEdit.Size = new System.Drawing.Size(383, 23);
			this.buttonNotConvertAndEdit.TabIndex = 2;
			this.buttonNotConvertAndEdit.Text = "Datei nicht umwandeln und trotzdem editieren";
			this.buttonNotConvertAndEdit.UseVisualStyleBackColor = true;
			this.buttonNotConvertAndEdit.Click += new System.EventHandler(this.ButtonNotConvertAndEditClick);
			// 
			// ConvertToLocalFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.buttonNotConvertAndEdit);
			this.Controls.Add(this.buttonConvertAndEdit);
			this.Controls.Add(this.textBoxConvertLocal);
			this.Name = "ConvertToLocalFile";
			this.Size = new System.Drawing.Size(409, 198);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
