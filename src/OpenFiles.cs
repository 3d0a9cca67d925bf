/*
 * Lets the user pick a data source and reports it as an importer kind plus a resource string. A
 * recent entry, the file dialog or the folder browser sets importerType and importerRessource,
 * then closes the form with DialogResult OK. The caller then reads Importer, which builds the
 * importer from those two fields on first access and caches it. Cancel closes with Cancel, the
 * download button with Retry, and the new-file button reports kind "new". The recent list is
 * rebuilt on Load from the configured recent files, skipping entries that no longer exist.
 */
namespace HistoryExplorer
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using HistoryData;
	using HistoryUtils;
	using HistoryDrawing;
	
	public partial class OpenFiles : Form
	{
		/// <summary>
		/// Kind passed to DataManager.GetImporter; the handlers below set "xlsx", "xml", "dir" or
		/// "new".
		/// </summary>
		String importerType;
		String importerRessource;

		public OpenFiles()
		{
			// The handler is attached only while InitializeComponent runs, so the helper sees just
			// the designer's controls before rescale.
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += new ControlEventHandler(scaleHelper.controlAdded);
			InitializeComponent();
			this.ControlAdded -= new ControlEventHandler(scaleHelper.controlAdded);
			scaleHelper.rescale();

			groupBoxRecent.Font = ScaleHelper.DefaultFont;

			// On Unix, macOS or Wine the new-file button is hidden unless the editor option or
			// debug mode is on.
			if ((System.Environment.OSVersion.Platform == PlatformID.Unix)
			    || (System.Environment.OSVersion.Platform == PlatformID.MacOSX)
			    || (Config.Instance.RunsOnWine))
			{
				if (!Config.Instance.ShowEditorForNonWindowsOS && !Config.Instance.IsDebugMode)
				{
					buttonOpenNewFile.Visible = false;
				}
			}

		}
		HistoryData.Importer importer;
		public HistoryData.Importer Importer
		{
			get
			{
				// Once built, the importer is returned as is; later changes to the two fields no
				// longer affect it.
				if (importer != null)
				{
					return importer;
				}
				else
				{
					importer = HistoryData.DataManager.GetImporter(importerType, importerRessource);
					return importer;
				}
			}
		}

		void CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		void OKClick(object sender, EventArgs e)
		{
			// Cleared first, so a call with no selection closes with OK but null type and
			// resource.
			importerType = null;
			importerRessource = null;

			string selectedHistory = null;
			if (listViewHistory.SelectedItems.Count > 0)
			{
				// The tooltip holds the full path set in OpenFilesLoad, while the item text holds
				// only the file name.
				selectedHistory = listViewHistory.SelectedItems[0].ToolTipText;
			}
			if (selectedHistory != null)
			{
				importerRessource = selectedHistory;
				// Any other extension, including none, is taken as a folder; for example
				// "C:\data\runs" gives "dir".
				if (Path.GetExtension(importerRessource).ToLower() == ".xls" || Path.GetExtension(importerRessource).ToLower() == ".xlsx" || Path.GetExtension(importerRessource).ToLower() == ".xlsm")
				{
					importerType = "xlsx";
				}
				else if (Path.GetExtension(importerRessource).ToLower() == ".xml")
				{
					importerType = "xml";
				}
				else
				{
					importerType = "dir";
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		void FileopenClick(object sender, EventArgs e)
		{
			importerType = null;
			importerRessource = null;

			// The form is hidden while the file dialog is open and shown again only if that dialog
			// is cancelled.
			this.Visible = false;
			if (openInputFileDialog.ShowDialog() == DialogResult.OK)
			{
				importerRessource = openInputFileDialog.FileName;
				if (Path.GetExtension(importerRessource).ToLower() == ".xls" || Path.GetExtension(importerRessource).ToLower() == ".xlsx" || Path.GetExtension(importerRessource).ToLower() == ".xlsm")
				{
					importerType = "xlsx";
				}
				if (Path.GetExtension(importerRessource).ToLower() == ".xml")
				{
					importerType = "xml";
				}
				// Reading Importer here builds and caches the importer before the form closes.
				showResources();
				this.DialogResult = DialogResult.OK;
				this.Close();

				return;
			}
			this.Visible = true;
		}
		void FolderopenClick(object sender, EventArgs e)
		{

			importerType = null;
			importerRessource = null;

			// The browser starts in the configured resource when it is a folder, otherwise in the
			// last import path.
			if (Config.Instance.ImporterType == "dir")
			{
				folderBrowserDialog.SelectedPath = Config.Instance.ImporterRessource;
			}
			else
			{
				folderBrowserDialog.SelectedPath = Config.Instance.LastPathForImport;
			}

			this.Visible = false;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				importerRessource = folderBrowserDialog.SelectedPath;
				importerType = "dir";
				showResources();
				// The chosen folder becomes the next start path and is saved to the configuration.
				Config.Instance.LastPathForImport = folderBrowserDialog.SelectedPath;
				Config.Instance.save();

				this.DialogResult = DialogResult.OK;
				this.Close();

				return;
			}
			this.Visible = true;
		}
		void showResources()
		{
			textBoxResources.Text = Importer.ResourceForDisplayLong;
		}
		void OpenFilesLoad(object sender, EventArgs e)
		{
			UITranslator uiTranslator = new UITranslator();
			uiTranslator.doNotTranslate(listViewHistory);
			uiTranslator.translateForm(this);

			if (XlsxImporter.XlsxInterfaceAvailable)
			{
				openInputFileDialog.Filter = Config.Instance.Translator.translate("OpenFilesFilter", "HistoryExplorer Dateien|*.xml;*.xls;*.xlsx;*.xlsm|Alle Dateien|*.*|Excel Worksheets|*.xls;*.xlsx;*.xlsm|XML Dateien|*.xml");
			}
			else
			{
				openInputFileDialog.Filter = Config.Instance.Translator.translate("OpenFilesFilterNoXls","HistoryExplorer Dateien|*.xml|Alle Dateien|*.*|XML Dateien|*.xml");
			}

			this.toolTip.SetToolTip(this.fileopen, Config.Instance.Translator.translate("FileOpen", "Öffnet eine XLS oder XML Datei"));
			this.toolTip.SetToolTip(this.folderopen, Config.Instance.Translator.translate("FolderOpen", "Öffnet alle XLS und XML Dateien in einem Ordner"));


			listViewHistory.Items.Clear();
			bool oneExists = true;
			System.Windows.Forms.ListViewItem item;
			string extension;
			// Icon index 0 marks XML and 1 Excel files; 2 marks anything else, which is checked as
			// a directory.
			foreach (string file in Config.Instance.RecentFiles)
			{
				oneExists = true;
				item = new ListViewItem();
				item.Text = Path.GetFileName(file);
				item.ToolTipText = file;
				extension = Path.GetExtension(file).ToLower();
				if (extension == ".xml")
				{
					oneExists = File.Exists(file);
					item.StateImageIndex = 0;
				}
				else if (extension == ".xls" || extension == ".xlsx" || extension == ".xlsm")
				{
					oneExists = File.Exists(file);
					item.StateImageIndex = 1;
				}
				else
				{
					oneExists = Directory.Exists(file);
					item.StateImageIndex = 2;
				}
				if (oneExists)
				{
					listViewHistory.Items.Add(item);
				}
			}
		}

		void ButtonDownloadClick(object sender, EventArgs e)
		{

			// Retry is how the caller learns that a download was asked for instead of a local
			// source.
			DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.Close();
		}
		void ListViewHistoryDoubleClick(object sender, EventArgs e)
		{
			OKClick(null, null);
		}
		
		void ListViewHistoryItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// OK is enabled only while an item is selected, matching OKClick's use of the first
			// selection.
			OK.Enabled = listViewHistory.SelectedItems.Count>0;
		}
		void ButtonOpenNewFileClick(object sender, EventArgs e)
		{
			// For a new file the resource is the translated label, not a path.
			importerRessource = Config.Instance.Translator.translate("newFile", "Neue Datei");
			importerType = "new";
			
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	
	}
}
