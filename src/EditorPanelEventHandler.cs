/*
 * Button and tab events of EditorPanel. Going back closes every editor, rebuilds the importer's
 * lists, notifies the MainForm and removes the panel from its parent. Select-file and
 * close-and-new both reuse that path and then reopen editing through the MainForm. saveImporter is
 * static and is shared with EditorManager.save. It asks for a file name for a new importer, saves,
 * and turns any exception into a message box.
 */
using System;
using System.Windows.Forms;
using HistoryData;
using HistoryUtils;

namespace HistoryExplorer
{
    partial class EditorPanel
    {
        /// <summary>
        /// The parent is cast to MainForm, so this panel must be hosted directly in the main form.
        /// </summary>
        private void ButtonBackClick(object sender, EventArgs e)
        {
            foreach (EditorManager editorManager in this.editorManagers)
            {
                editorManager.close();
            }
            if (DataManager.Importer != null)
            {
                DataManager.Importer.rebuildLists();
            }
            MainForm mainForm = (MainForm)this.Parent;
            mainForm.editorClosing();
            this.Parent.Controls.Remove(this);
        }
        /// <summary>
        /// With newCnt at 3, the translated "new" text gives a name like "Neu 3" and the counter
        /// becomes 4. A group importer takes the new file in; otherwise it replaces the current
        /// global importer.
        /// </summary>
        void ButtonNewFileClick(object sender, EventArgs e)
        {
            XmlData importer = new XmlData(Config.Instance.Translator.translate("new", "Neu") + " " + newCnt.ToString());
            ++newCnt;
            importer.IsNew = true;
            if (DataManager.Importer.IsGroupImporter)
            {
                DirectoryImporter groupImporter = DataManager.Importer as DirectoryImporter;
                groupImporter.AddImporter(importer);
            } else {
                MainForm.closeImporter();
                DataManager.Importer = importer;
            }

            EditorManager editorManager = new EditorManager(importer, this);
            editorManager.DrawingManager = this.DrawingManager;
            editorManager.addTabPage();
            this.editorManagers.Add(editorManager);
        }
        /// <summary>
        /// A group importer's working directory is fixed in the dialog. Otherwise the last import
        /// path is offered if it still exists, else the user folder, and the user may change it.
        /// Cancelling returns false without saving. For a non-group importer the chosen file is
        /// also written to the config and recent-file list.
        /// </summary>
        public static bool saveImporter(Importer imp)
        {
            try
            {
                if (imp.IsNew)
                {
                    string filename = null;
                    NewFile frmFilename = new NewFile();
                    if (DataManager.Importer.WorkingDirectory != null)
                    {
                        frmFilename.Text = imp.Resource;
                        frmFilename.Directory = DataManager.Importer.WorkingDirectory;
                        frmFilename.MayChangeDirectory = false;
                    }
                    else
                    {
                        frmFilename.Text = imp.Resource;
                        if (System.IO.Directory.Exists(Config.Instance.LastPathForImport))
                        {
                            frmFilename.Directory = Config.Instance.LastPathForImport;
                        }
                        else frmFilename.Directory = Config.Instance.UserFolder;
                        frmFilename.MayChangeDirectory = true;
                    }
                    if (frmFilename.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        filename = frmFilename.Resource;
                        imp.setResource(filename);
                        if (!DataManager.Importer.IsGroupImporter)
                        {
                            Config.Instance.ImporterType = DataManager.Importer.Type;
                            Config.Instance.ImporterRessource = DataManager.Importer.Resource;
                            Config.Instance.addEntryToRecentFilesList(filename);
                            Config.Instance.save();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                imp.save();
                return true;
            }
            catch
            {
                MessageBox.Show(imp.ResourceForDisplayShort + ": " + Config.Instance.Translator.translate("SaveError", "Fehler beim Speichern!"));
            }
            return false;
        }
        public void ButtonSaveAllClick (object sender, EventArgs e) 
        {
            // The editors' current values are pushed into their importers before any save, so
            // edits still held in the editors are included.
            this.setValuesToImporters();
            foreach (EditorManager editorManager in editorManagers)
            {
                editorManager.save(true);
            }
        }
        /// <summary>
        /// The MainForm is captured before ButtonBackClick removes this panel, since Parent is null
        /// once the panel is removed from its parent's controls.
        /// </summary>
        void ButtonCloseAndNewClick(object sender, EventArgs e)
        {
            XmlData importer = new XmlData(Config.Instance.Translator.translate("new", "Neu") + " " + newCnt.ToString());
            ++newCnt;
            importer.IsNew = true;
            
            MainForm mf = this.Parent as MainForm;
            
            this.ButtonBackClick(null, null);
            MainForm.closeImporter();
            DataManager.Importer = importer;
            mf.setImporter(importer, false, true, true);
            mf.ButtonEditClick(null, null);
        }
        public void setValuesToImporters()
        {
            foreach (EditorManager editorManager in editorManagers)
            {
                editorManager.setValuesToImporter();
            }
        }

        /// <summary>
        /// Editor values and lists are flushed before the MainForm's file selection. Only when that
        /// selection returns true is this panel closed and editing reopened.
        /// </summary>
        void SelectFileClick(object sender, EventArgs e)
        {
            this.setValuesToImporters();
            if (DataManager.Importer != null)
            {
                DataManager.Importer.rebuildLists();
            }
            MainForm mainForm = this.Parent as MainForm;
            if (mainForm.selectFileClick())
            {
                this.ButtonBackClick(null, null);
                mainForm.ButtonEditClick(null, null);
            }
        }

        /// <summary>
        /// The language is compared before and after the dialog, so retranslation happens only when
        /// it actually changed.
        /// </summary>
        void OptionsClick(object sender, EventArgs e)
        {
            string language = Config.Instance.Language;
            Options o = new Options();
            o.ShowDialog();
            if (language != Config.Instance.Language) 
            {
                MainForm mainForm = this.Parent as MainForm;
                mainForm.setLanguage();
                this.setLanguage();
            }
        }

        void InfoClick(object sender, EventArgs e)
        {
            Info i = new Info();
            i.MainForm = (MainForm)this.ParentForm;
            i.ShowDialog();
        }
        
        /// <summary>
        /// The first control of a tab is an Editor only when that tab shows an editor; conversion
        /// views are skipped.
        /// </summary>
        void TabControlEditorsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlEditors.SelectedTab != null && tabControlEditors.SelectedTab.Controls.Count > 0)
            {
                Editor editor = tabControlEditors.SelectedTab.Controls[0] as Editor;
                if (editor != null)
                {
                    editor.selected();
                }
            }
        }
    }
}
