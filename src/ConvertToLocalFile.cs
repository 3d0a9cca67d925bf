/*
 * Offers two ways into the editor. Both switch the EditorManager to its editor panel. Converting
 * first clears the importer information's DownloadBase and marks it Modified. EditorManager must
 * be set before either button is clicked.
 */
using System;
using System.Windows.Forms;

using HistoryDrawing;

namespace HistoryExplorer
{
	public partial class ConvertToLocalFile : UserControl
	{
		public ConvertToLocalFile()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}
		
		internal EditorPanel.EditorManager EditorManager { get; set; }
		
		void ButtonConvertAndEditClick(object sender, EventArgs e)
		{
			EditorManager.Importer.Information.DownloadBase = "";
			EditorManager.Importer.Information.Modified = true;
			EditorManager.changeToEditorPanel();
		}
		
		void ButtonNotConvertAndEditClick(object sender, EventArgs e)
		{
			EditorManager.changeToEditorPanel();
		}
	}
}
