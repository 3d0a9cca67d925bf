/*
 * Saves the current importer's data as an XML file next to the source. It then puts the new data
 * in place of the old importer and switches the editor to it.
 */
using System;
using System.IO;
using System.Windows.Forms;

using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
	public partial class ConvertXlsToXml : UserControl
	{
		public ConvertXlsToXml()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}
		
		internal EditorPanel.EditorManager EditorManager { get; set; }
		
		void ButtonConvertXlsToXmlClick(object sender, EventArgs e)
		{
			HistoryData.Importer import = EditorManager.Importer;
			// The target keeps the source directory and base name with the extension changed, so
			// data/a.xls becomes data/a.xml.
			HistoryData.XmlData xmlData_to = new HistoryData.XmlData(import, Path.Combine(Path.GetDirectoryName(import.Resource),Path.GetFileNameWithoutExtension(import.Resource) + ".xml"));
			if (File.Exists(xmlData_to.Resource))
			{
				// Cancelling here leaves both the file and the importers unchanged.
				if (MessageBox.Show(Config.Instance.Translator.translate("XmlFileExists", "Die XML Datei existiert bereits. Wollen Sie diese überschreiben?"), Config.Instance.Translator.translate("Warning","Warnung"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					return;
				}
			}
			xmlData_to.save();
			
			// A directory importer swaps the old entry for the new one and rebuilds its lists. A
			// global xlsx importer is replaced outright.
			if (HistoryData.DataManager.Importer is HistoryData.DirectoryImporter)
			{
				HistoryData.DirectoryImporter importer_to = HistoryData.DataManager.Importer as HistoryData.DirectoryImporter;
				importer_to.RemoveImporter(import);
				importer_to.AddImporter(xmlData_to);
				importer_to.rebuildLists();
			}
			
			if (HistoryData.DataManager.Importer is HistoryData.XlsxImporter)
			{
				HistoryData.DataManager.Importer = xmlData_to;
			}
			
			EditorManager.changeToXmlImporter(xmlData_to);
		}
	}
}
