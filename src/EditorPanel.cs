/*
 * A user control that holds one tab per file importer of the global DataManager.Importer. Each tab
 * is handled by an EditorManager kept in editorManagers. The parameterless constructor builds and
 * scales the designer controls. The DrawingManager constructor then creates a manager per
 * importer, enables "new file" only for a group importer and disables Save All under a temporary
 * license. Language updates and startEditing are passed on to every manager. The static fields are
 * shared by all panels.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HistoryData;
using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
    public partial class EditorPanel : UserControl
    {
        private IList<EditorManager> editorManagers;

        public EditorPanel()
        {
            this.editorManagers = new List<EditorManager>();
            // The scale handler is attached only while InitializeComponent runs, so only the
            // designer's controls reach sh.controlAdded; tabs added later do not.
            ScaleHelper sh = new ScaleHelper(this);
            this.ControlAdded += sh.controlAdded;
            InitializeComponent();
            this.Scale(ScaleHelper.ScaleFactor);
            this.ControlAdded -= sh.controlAdded;
            sh.rescale();
        }

        /// <summary>
        /// Create EditorPanel
        /// </summary>
        /// <param name="dm">DrawingManager</param>
        public EditorPanel(DrawingManager dm) : this()
        {
            DrawingManager = dm;
            if (DataManager.Importer != null)
            {
                foreach (var imp in DataManager.Importer.FileImporters)
                {
                    EditorManager em = new EditorManager(imp, this);
                    em.DrawingManager = DrawingManager;
                    em.addTabPage();
                    this.editorManagers.Add(em);
                }
            }
            this.buttonNewFile.Enabled = DataManager.Importer.IsGroupImporter;
            if (License.getLicense().IsTemporary) {
            	buttonSaveAll.Enabled = false;
            }
            this.setLanguage();
        }

        public void setLanguage()
        {
            UITranslator translator = new UITranslator();
            // Tab titles are file names, so the tab control is left out of translation; each
            // manager translates its own content afterwards.
            translator.doNotTranslate(tabControlEditors);
            translator.translate(this);
            foreach (EditorManager editorManager in this.editorManagers)
            {
                editorManager.setLanguage();
            }
        }

        public void startEditing()
        {
			// WarnNoSave is static, so the warning appears once per process, not once per panel.
			if (License.getLicense().IsTemporary && !WarnNoSave)
			{
				WarnNoSave = true;
				MessageBox.Show(Config.Instance.Translator.translate("WarnNoSave", "Software will not save modified data!"));
			}
            foreach (EditorManager editorManager in this.editorManagers)
            {
                editorManager.startEditing();
            }
            SelectImage.loadImagesToCache(this.DrawingManager);
        }
        
        public DrawingManager DrawingManager { get; set; }
        
        /// <summary>
        /// Takes the first manager whose file name matches; when none matches, nothing happens.
        /// </summary>
        internal void CloseEditor(string name)
        {
            EditorManager editorManager = null;
            foreach (EditorManager em in editorManagers)
            {
                if (em.Name == name)
                {
                    editorManager = em;
                    break;
                }
            }
            if (editorManager != null)
            {
                editorManager.close();
                this.editorManagers.Remove(editorManager);
            }
        }
        private static bool WarnNoSave = false;
        /// <summary>
        /// Numbers the unnamed new files, e.g. "Neu 1", "Neu 2", across all panels.
        /// </summary>
        private static int newCnt = 1;
    }
}
