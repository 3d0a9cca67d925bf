namespace HistoryExplorer
{
	partial class ViewImage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label labelInformation;
		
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
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelInformation = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(624, 401);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.Resize += new System.EventHandler(this.PictureBoxResize);
			// 
			// labelInformation
			// 
			this.labelInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelInformation.Location = new System.Drawing.Point(0, 401);
			this.labelInformation.Name = "labelInformation";
			this.labelInformation.Padding = new System.Windows.Forms.Padding(3);
			this.labelInformation.Size = new System.Drawing.Size(624, 60);
			this.labelInformation.TabIndex = 1;
			// 
			// ViewImage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(624, 461);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.labelInformation);
			this.Name = "ViewImage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bild";
			this.Load += new System.EventHandler(this.ViewImageLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewImageFormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
