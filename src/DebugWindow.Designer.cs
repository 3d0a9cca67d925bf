namespace HistoryExplorer
{
	partial class DebugWindow
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBoxDebug;
		private TextBoxX textBoxFilter;
		private System.Windows.Forms.Label labelFilter;
		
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
			this.textBoxDebug = new System.Windows.Forms.TextBox();
			this.textBoxFilter = new TextBoxX();
			this.labelFilter = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxDebug
			// 
			this.textBoxDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDebug.Location = new System.Drawing.Point(0, 29);
			this.textBoxDebug.Multiline = true;
			this.textBoxDebug.Name = "textBoxDebug";
			this.textBoxDebug.ReadOnly = true;
			this.textBoxDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxDebug.Size = new System.Drawing.Size(284, 232);
			this.textBoxDebug.TabIndex = 0;
			this.textBoxDebug.WordWrap = false;
			// 
			// textBoxFilter
			// 
			this.textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFilter.Location = new System.Drawing.Point(42, 3);
			this.textBoxFilter.Name = "textBoxFilter";
			this.textBoxFilter.Size = new System.Drawing.Size(239, 20);
			this.textBoxFilter.TabIndex = 1;
			this.textBoxFilter.TextChanged += new System.EventHandler(this.TextBoxFilterTextChanged);
			this.textBoxFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxFilterKeyPress);
			// 
			// labelFilter
			// 
			this.labelFilter.Location = new System.Drawing.Point(3, 3);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Size = new System.Drawing.Size(33, 20);
			this.labelFilter.TabIndex = 2;
			this.labelFilter.Text = "Filter";
			// 
			// DebugWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Controls.Add(this.labelFilter);
			this.Controls.Add(this.textBoxFilter);
			this.Controls.Add(this.textBoxDebug);
			this.Name = "DebugWindow";
			this.Text = "DebugWindow";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
