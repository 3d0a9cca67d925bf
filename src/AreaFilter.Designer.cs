namespace HistoryExplorer
{
	partial class AreaFilter
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonNone;
		private System.Windows.Forms.Button buttonAll;
		private System.Windows.Forms.ToolStripMenuItem menuSelectSuper;
		private System.Windows.Forms.ToolStripMenuItem menuDeselectSuper;
		private System.Windows.Forms.ToolStripMenuItem menuSelectSub;
		private System.Windows.Forms.ToolStripMenuItem menuExpandSub;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.TreeView areaView;
		private System.Windows.Forms.Button areaCancel;
		private System.Windows.Forms.Button areaOk;
		private System.Windows.Forms.ToolStripMenuItem menuDeselectSub;
		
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
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuSelectSub = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDeselectSub = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExpandSub = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSelectSuper = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDeselectSuper = new System.Windows.Forms.ToolStripMenuItem();
			this.areaOk = new System.Windows.Forms.Button();
			this.areaCancel = new System.Windows.Forms.Button();
			this.areaView = new System.Windows.Forms.TreeView();
			this.buttonAll = new System.Windows.Forms.Button();
			this.buttonNone = new System.Windows.Forms.Button();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuSelectSub,
									this.menuDeselectSub,
									this.menuExpandSub,
									this.menuSelectSuper,
									this.menuDeselectSuper});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.Size = new System.Drawing.Size(234, 136);
			// 
			// menuSelectSub
			// 
			this.menuSelectSub.Name = "menuSelectSub";
			this.menuSelectSub.Size = new System.Drawing.Size(233, 22);
			this.menuSelectSub.Text = "+   Untergeordnete auswählen";
			this.menuSelectSub.Click += new System.EventHandler(this.MenuSelectSubClick);
			// 
			// menuDeselectSub
			// 
			this.menuDeselectSub.Name = "menuDeselectSub";
			this.menuDeselectSub.Size = new System.Drawing.Size(233, 22);
			this.menuDeselectSub.Text = "-   Untergeordnete entfernen";
			this.menuDeselectSub.Click += new System.EventHandler(this.MenuDeselectSubClick);
			// 
			// menuExpandSub
			// 
			this.menuExpandSub.Name = "menuExpandSub";
			this.menuExpandSub.Size = new System.Drawing.Size(233, 22);
			this.menuExpandSub.Text = "X   Untergeordnete erweitern";
			this.menuExpandSub.Click += new System.EventHandler(this.MenuExpandSubClick);
			// 
			// menuSelectSuper
			// 
			this.menuSelectSuper.Name = "menuSelectSuper";
			this.menuSelectSuper.Size = new System.Drawing.Size(233, 22);
			this.menuSelectSuper.Text = "+   Übergeordnete auswählen";
			this.menuSelectSuper.Click += new System.EventHandler(this.MenuSelectSuperClick);
			// 
			// menuDeselectSuper
			// 
			this.menuDeselectSuper.Name = "menuDeselectSuper";
			this.menuDeselectSuper.Size = new System.Drawing.Size(233, 22);
			this.menuDeselectSuper.Text = "-   Übergeordnete entfernen";
			this.menuDeselectSuper.Click += new System.EventHandler(this.MenuDeselectSuperClick);
			// 
			// areaOk
			// 
			this.areaOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.areaOk.Location = new System.Drawing.Point(311, 227);
			this.areaOk.Name = "areaOk";
			this.areaOk.Size = new System.Drawing.Size(75, 23);
			this.areaOk.TabIndex = 1;
			this.areaOk.Text = "OK";
			this.areaOk.UseVisualStyleBackColor = true;
			this.areaOk.Click += new System.EventHandler(this.AreaOkClick);
			// 
			// areaCancel
			// 
			this.areaCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.areaCancel.Location = new System.Drawing.Point(230, 227);
			this.areaCancel.Name = "areaCancel";
			this.areaCancel.Size = new System.Drawing.Size(75, 23);
			this.areaCancel.TabIndex = 2;
			this.areaCancel.Text = "Abbrechen";
			this.areaCancel.UseVisualStyleBackColor = true;
			this.areaCancel.Click += new System.EventHandler(this.AreaCancelClick);
			// 
			// areaView
			// 
			this.areaView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.areaView.CheckBoxes = true;
			this.areaView.Location = new System.Drawing.Point(12, 13);
			this.areaView.Name = "areaView";
			this.areaView.Size = new System.Drawing.Size(374, 208);
			this.areaView.TabIndex = 3;
			this.areaView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.AreaViewAfterCheck);
			this.areaView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AreaViewMouseDown);
			// 
			// buttonAll
			// 
			this.buttonAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAll.Location = new System.Drawing.Point(12, 227);
			this.buttonAll.MinimumSize = new System.Drawing.Size(75, 23);
			this.buttonAll.Name = "buttonAll";
			this.buttonAll.Size = new System.Drawing.Size(75, 23);
			this.buttonAll.TabIndex = 4;
			this.buttonAll.Text = "Alle";
			this.buttonAll.UseVisualStyleBackColor = true;
			this.buttonAll.Click += new System.EventHandler(this.ButtonAllClick);
			// 
			// buttonNone
			// 
			this.buttonNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNone.Location = new System.Drawing.Point(93, 227);
			this.buttonNone.Name = "buttonNone";
			this.buttonNone.Size = new System.Drawing.Size(75, 23);
			this.buttonNone.TabIndex = 5;
			this.buttonNone.Text = "Keinen";
			this.buttonNone.UseVisualStyleBackColor = true;
			this.buttonNone.Click += new System.EventHandler(this.ButtonNoneClick);
			// 
			// AreaFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(398, 262);
			this.Controls.Add(this.buttonNone);
			this.Controls.Add(this.buttonAll);
			this.Controls.Add(this.areaView);
			this.Controls.Add(this.areaCancel);
			this.Controls.Add(this.areaOk);
			this.MinimumSize = new System.Drawing.Size(414, 300);
			this.Name = "AreaFilter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bereichsfilter";
			this.Load += new System.EventHandler(this.AreaFilterLoad);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
