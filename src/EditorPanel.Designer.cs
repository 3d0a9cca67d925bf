namespace HistoryExplorer
{
    partial class EditorPanel
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button info;
        private System.Windows.Forms.Button options;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button selectFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCloseAndNew;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonSaveAll;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonNewFile;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TabControl tabControlEditors;
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorPanel));
            this.tabControlEditors = new System.Windows.Forms.TabControl();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNewFile = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.info = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.options = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.selectFile = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonSaveAll = new System.Windows.Forms.Button();
            this.buttonCloseAndNew = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEditors
            // 
            this.tabControlEditors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControlEditors.Location = new System.Drawing.Point(0, 47);
            this.tabControlEditors.Name = "tabControlEditors";
            this.tabControlEditors.SelectedIndex = 0;
            this.tabControlEditors.Size = new System.Drawing.Size(804, 582);
            this.tabControlEditors.TabIndex = 1;
            this.tabControlEditors.SelectedIndexChanged += new System.EventHandler(this.TabControlEditorsSelectedIndexChanged);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(7, 3);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(113, 23);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "graphische Ansicht";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.Location = new System.Drawing.Point(248, 3);
            this.buttonNewFile.Name = "buttonNewFile";
            this.buttonNewFile.Size = new System.Drawing.Size(135, 23);
            this.buttonNewFile.TabIndex = 3;
            this.buttonNewFile.Text = "neue Datei hinzufügen";
            this.buttonNewFile.UseVisualStyleBackColor = true;
            this.buttonNewFile.Click += new System.EventHandler(this.ButtonNewFileClick);
            // 
            // panelTop
            // 
            this.panelTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTop.Controls.Add(this.info);
            this.panelTop.Controls.Add(this.panel3);
            this.panelTop.Controls.Add(this.options);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Controls.Add(this.selectFile);
            this.panelTop.Controls.Add(this.panel2);
            this.panelTop.Controls.Add(this.buttonSaveAll);
            this.panelTop.Controls.Add(this.buttonBack);
            this.panelTop.Controls.Add(this.buttonNewFile);
            this.panelTop.Controls.Add(this.buttonCloseAndNew);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(804, 29);
            this.panelTop.TabIndex = 1;
            // 
            // info
            // 
            this.info.ForeColor = System.Drawing.Color.Black;
            this.info.Location = new System.Drawing.Point(586, 3);
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(95, 23);
            this.info.TabIndex = 27;
            this.info.Text = "Info";
            this.info.UseVisualStyleBackColor = true;
            this.info.Click += new System.EventHandler(this.InfoClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Location = new System.Drawing.Point(478, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 23);
            this.panel3.TabIndex = 25;
            // 
            // options
            // 
            this.options.ForeColor = System.Drawing.Color.Black;
            this.options.Location = new System.Drawing.Point(485, 3);
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(95, 23);
            this.options.TabIndex = 26;
            this.options.Text = "Optionen";
            this.options.UseVisualStyleBackColor = true;
            this.options.Click += new System.EventHandler(this.OptionsClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Location = new System.Drawing.Point(241, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 23);
            this.panel1.TabIndex = 24;
            // 
            // selectFile
            // 
            this.selectFile.Location = new System.Drawing.Point(132, 3);
            this.selectFile.Name = "selectFile";
            this.selectFile.Size = new System.Drawing.Size(103, 23);
            this.selectFile.TabIndex = 25;
            this.selectFile.Text = "Daten auswählen";
            this.selectFile.UseVisualStyleBackColor = true;
            this.selectFile.Click += new System.EventHandler(this.SelectFileClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Location = new System.Drawing.Point(125, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 23);
            this.panel2.TabIndex = 23;
            // 
            // buttonSaveAll
            // 
            this.buttonSaveAll.BackColor = System.Drawing.Color.Transparent;
            this.buttonSaveAll.Location = new System.Drawing.Point(389, 3);
            this.buttonSaveAll.Name = "buttonSaveAll";
            this.buttonSaveAll.Size = new System.Drawing.Size(83, 23);
            this.buttonSaveAll.TabIndex = 4;
            this.buttonSaveAll.Text = "alle speichern";
            this.buttonSaveAll.UseVisualStyleBackColor = false;
            this.buttonSaveAll.Click += new System.EventHandler(this.ButtonSaveAllClick);
            // 
            // buttonCloseAndNew
            // 
            this.buttonCloseAndNew.Location = new System.Drawing.Point(248, 3);
            this.buttonCloseAndNew.Name = "buttonCloseAndNew";
            this.buttonCloseAndNew.Size = new System.Drawing.Size(198, 23);
            this.buttonCloseAndNew.TabIndex = 24;
            this.buttonCloseAndNew.Text = "Dateien schließen und Neue öffnen";
            this.buttonCloseAndNew.UseVisualStyleBackColor = true;
            this.buttonCloseAndNew.Visible = false;
            this.buttonCloseAndNew.Click += new System.EventHandler(this.ButtonCloseAndNewClick);
            // 
            // EditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.tabControlEditors);
            this.Name = "EditorPanel";
            this.Size = new System.Drawing.Size(804, 629);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
