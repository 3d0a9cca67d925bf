/*
 * Shows one importer's data on a tab page of the owning EditorPanel and picks which control fills
 * that page. An "xlsx" importer gets a conversion view. An "xml" importer gets a
 * conversion-to-local view when its download base is non-blank, and otherwise the Editor. Calls
 * that only make sense for an editor (close, setValuesToImporter, startEditing, resetting the
 * modified flag) are forwarded only while the hosted control is an Editor. The conversion views
 * call back into changeToEditorPanel or changeToXmlImporter to swap the page's content; the tab
 * page itself is created once and reused.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HistoryData;
using HistoryDrawing;

namespace HistoryExplorer
{
    partial class EditorPanel
    {
        internal class EditorManager
        {
            /// <summary>
            /// The one control currently hosted on the tab page; it is null between removing old
            /// content and adding new content.
            /// </summary>
            private Control currentControl;
            /// <summary>
            /// Created lazily by initTabPage and kept across content swaps, so the tab keeps its
            /// position in the tab control.
            /// </summary>
            private TabPage tabPage;
            private EditorPanel editorPanel;
            public EditorManager(Importer fileImporter, EditorPanel panel)
            {
                this.Importer = fileImporter;
                this.editorPanel = panel;
            }
            public DrawingManager DrawingManager { get; set; }
            public Importer Importer { get; private set; }
            /// <summary>
            /// File-name part of the importer's resource; EditorPanel.CloseEditor matches managers
            /// by this value, so two resources with the same file name in different folders compare
            /// equal.
            /// </summary>
            public string Name
            {
                get {
                    return Path.GetFileName(Importer.Resource);
                }
            }
			internal void close()
			{
				if (this.currentControl is Editor)
                {
                    (this.currentControl as Editor).close();
                }
			}
			public void setValuesToImporter()
            {
                if (this.currentControl is Editor)
                {
                    (this.currentControl as Editor).setValuesToImporter();
                }
            }
            /// <summary>
            /// For an importer type other than "xlsx" or "xml", only the empty tab page is created
            /// and the hosted control stays as it was.
            /// </summary>
            internal void addTabPage()
            {
                initTabPage();
                if (Importer.Type == "xlsx")
                {
                    this.addConvertXlsToXmlTabPage();
                }
                else if (Importer.Type == "xml")
                {
                    // A download base of only spaces trims to empty, so such data opens directly
                    // in the Editor.
                    if (Importer.Information.DownloadBase != null && Importer.Information.DownloadBase.Trim() != "")
                    {
                    	this.addConvertToLocalFileTabPage();
                    }
                    else
                    {
                    	this.addEditorTabPage();
                    }
                }
            }
            private void addEditorTabPage()
            {
                Editor editor = new Editor();
                editor.Width = tabPage.ClientSize.Width;
                editor.Height = tabPage.ClientSize.Height;
                editor.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                editor.DrawingManager = DrawingManager;
                editor.EditorManager = this;
                editor.Importer = Importer;
                // The handler is attached first and then invoked once by hand if the importer is
                // already modified, so the title shows the "*" at once instead of waiting for the
                // next list change.
                editor.ItemBindingListManager.ListChangedEvent += e_ItemBindingListManager_ListChangedEvent;
                if (this.Importer.isModified())
                {
                    this.e_ItemBindingListManager_ListChangedEvent(editor.ItemBindingListManager);
                }
                tabPage.Controls.Add(editor);
                this.currentControl = editor;
                this.setLanguage();
            }
            /// <summary>
            /// The title is rebuilt from Name on each call, so repeated changes give "data.xml*"
            /// and never "data.xml**"; once the flag clears it reverts to "data.xml".
            /// </summary>
            void e_ItemBindingListManager_ListChangedEvent(ItemBindingListManager iblm)
            {
            	string text = Name;
                if (iblm.Modified)
                {
                	text += "*";
                }
                tabPage.Text = text;
            }
            private void addConvertXlsToXmlTabPage()
            {
                ConvertXlsToXml xlsToXml = new ConvertXlsToXml();
                tabPage.Controls.Add(xlsToXml);
                xlsToXml.EditorManager = this;
                this.currentControl = xlsToXml;
                this.setLanguage();
            }	
            private void addConvertToLocalFileTabPage()
            {
                ConvertToLocalFile convertToLocalFile = new ConvertToLocalFile();
                tabPage.Controls.Add(convertToLocalFile);
                convertToLocalFile.EditorManager = this;
                this.currentControl = convertToLocalFile;
                this.setLanguage();
            }
            /// <summary>
            /// Does nothing if the page already exists, so calling addTabPage again after
            /// changeToXmlImporter reuses the same page.
            /// </summary>
            private void initTabPage()
            {
                if (tabPage == null)
                {
                    this.tabPage = new TabPage(Path.GetFileName(Importer.Resource));
                    tabPage.BackColor = Color.White;
                    this.editorPanel.tabControlEditors.Controls.Add(tabPage);
                }
            }
            /// <summary>
            /// Removes the conversion control and puts an Editor for the same importer on the same
            /// tab.
            /// </summary>
            internal void changeToEditorPanel()
            {
                this.tabPage.Controls.Remove(this.currentControl);
                this.currentControl = null;
                this.setLanguage();
                this.addEditorTabPage();
            }
            /// <summary>
            /// First closes any other editor showing a file with the new resource's file name, so
            /// that file isn't open twice. Then it swaps in the new importer, renames the tab and
            /// rebuilds the content through addTabPage, which picks the Editor or the local-file
            /// conversion.
            /// </summary>
            public void changeToXmlImporter(XmlData xout)
            {
                this.editorPanel.CloseEditor(Path.GetFileName(xout.Resource));
                this.tabPage.Controls.Remove(this.currentControl);
                this.currentControl = null;
                this.Importer = xout;
                this.tabPage.Text = Path.GetFileName(this.Importer.Resource);
                this.tabPage.Name = Path.GetFileName(this.Importer.Resource);
                this.setLanguage();
                this.addTabPage();
            }
            /// <summary>
            /// An Editor translates itself; any other control is passed to a fresh UITranslator.
            /// </summary>
            public void setLanguage()
            {
                if (this.currentControl != null)
                {
                    if (this.currentControl is Editor)
                    {
                        (this.currentControl as Editor).setLanguage();
                    }
                    else
                    {
                        UITranslator translator = new UITranslator();
                        translator.translate(this.currentControl);
                    }
                }
            }
            public void changeTabName(string name)
            {
                this.tabPage.Text = name;
                this.tabPage.Name = name;
            }
            /// <summary>
            /// Save All passes true, so a new importer is saved, and gets its filename dialog, even
            /// when it is unmodified. The editor's modified flag is reset only when saveImporter
            /// reports success.
            /// </summary>
            public void save(bool modifiedAndNew=false)
            {
                if (this.Importer.isModified() || (modifiedAndNew && Importer.IsNew))
                {
                    if (EditorPanel.saveImporter(this.Importer) && this.currentControl is Editor)
                    {
                        (this.currentControl as Editor).ItemBindingListManager.resetModifiedFlag();
                    }
                }
            }
            public void startEditing()
            {
                if (this.currentControl is Editor)
                {
                    (this.currentControl as Editor).startEditing();
                }
            }
        }
    }
}
