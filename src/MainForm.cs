using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using HistoryData;
using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
	/// <summary>
	/// The main window: holds the DrawingManager and the data in use (DataManager.Importer), and
	/// starts each job: select data, edit, options, info, print and, in debug mode, the debug window.
	/// </summary>
	public partial class MainForm : Form
	{
		private EditorPanel editorPanel;
		private int printedItems;

		public MainForm()
		{
			ScaleHelper sh = new ScaleHelper(this);
			this.ControlAdded += sh.controlAdded;
			InitializeComponent();
			this.ControlAdded -= sh.controlAdded;
			sh.rescale();

			DrawingManager = new DrawingManager();
			buttonDebug.Visible = Config.Instance.IsDebugMode;
			setLanguage();

			// Reopens the data of the last session.
			if (Config.Instance.ImporterType != null && Config.Instance.ImporterRessource != null)
			{
				Importer importer = openImporter(Config.Instance.ImporterType, Config.Instance.ImporterRessource);
				if (importer != null)
				{
					DataManager.Importer = importer;
				}
			}
			setImporter(DataManager.Importer, false, true, true);
		}

		public DrawingManager DrawingManager { get; private set; }

		/// <summary>Null, with a message, when the data can't be read.</summary>
		private static Importer openImporter(string type, string resource)
		{
			try
			{
				return DataManager.GetImporter(type, resource);
			}
			catch (Exception)
			{
				MessageBox.Show(Config.Instance.Translator.translate("LoadError", "Die Daten konnten nicht geladen werden.") + " (" + resource + ")");
				return null;
			}
		}

		public void setLanguage()
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(labelData);
			// The editor panel translates itself.
			if (editorPanel != null)
			{
				translator.doNotTranslate(editorPanel);
			}
			translator.translateForm(this);
			setImporter(DataManager.Importer, false, true, false);
		}

		/// <summary>
		/// Shows importer as the data in use. remember stores it in the settings to be reopened at
		/// start (not for a new file), showData updates the window's title and data line,
		/// enableButtons switches the edit and print buttons to whether there is data.
		/// </summary>
		public void setImporter(Importer importer, bool remember, bool showData, bool enableButtons)
		{
			if (remember && importer != null && !importer.IsNew)
			{
				Config.Instance.ImporterType = importer.Type;
				Config.Instance.ImporterRessource = importer.Resource;
				Config.Instance.addEntryToRecentFilesList(importer.Resource);
				Config.Instance.save();
			}
			if (showData)
			{
				this.Text = "HistoryExplorer" + (importer == null ? "" : " - " + importer.ResourceForDisplayShort);
				labelData.Text = importer == null
					? Config.Instance.Translator.translate("NoData", "Keine Daten gewählt")
					: importer.ResourceForDisplayLong + "\r\n" + importer.AllItems.Count + " " + Config.Instance.Translator.translate("Entries", "Einträge");
			}
			if (enableButtons)
			{
				buttonPrint.Enabled = importer != null;
			}
		}

		/// <summary>Releases the data in use.</summary>
		public static void closeImporter()
		{
			DataManager.Importer = null;
		}

		/// <summary>Opens OpenFiles (its Retry opens DownloadMore); true when data was chosen.</summary>
		public bool selectFileClick()
		{
			OpenFiles openFiles = new OpenFiles();
			DialogResult result = openFiles.ShowDialog(this);
			Importer importer = null;
			if (result == DialogResult.Retry)
			{
				DownloadMore downloadMore = new DownloadMore();
				downloadMore.ShowDialog(this);
				importer = downloadMore.Importer;
			}
			else if (result == DialogResult.OK)
			{
				try
				{
					importer = openFiles.Importer;
				}
				catch (Exception)
				{
					MessageBox.Show(Config.Instance.Translator.translate("LoadError", "Die Daten konnten nicht geladen werden."));
				}
			}
			if (importer == null)
			{
				return false;
			}
			closeImporter();
			DataManager.Importer = importer;
			setImporter(importer, true, true, true);
			return true;
		}

		void ButtonSelectClick(object sender, EventArgs e)
		{
			selectFileClick();
		}

		/// <summary>Opens the editor panel over the whole window, after asking for data if there is none.</summary>
		public void ButtonEditClick(object sender, EventArgs e)
		{
			if (DataManager.Importer == null && !selectFileClick())
			{
				return;
			}
			editorPanel = new EditorPanel(DrawingManager);
			editorPanel.Dock = DockStyle.Fill;
			panelMain.Visible = false;
			this.Controls.Add(editorPanel);
			editorPanel.BringToFront();
			editorPanel.startEditing();
		}

		/// <summary>
		/// Called by the editor panel when it goes back to the main window. The data in use may have
		/// changed there (a new or converted file), so it is remembered again.
		/// </summary>
		public void editorClosing()
		{
			editorPanel = null;
			panelMain.Visible = true;
			setImporter(DataManager.Importer, true, true, true);
		}

		/// <summary>Saves the modified data, unless the licence is temporary.</summary>
		public void saveData()
		{
			if (editorPanel != null)
			{
				editorPanel.setValuesToImporters();
			}
			if (DataManager.Importer != null && DataManager.Importer.isModified() && !License.getLicense().IsTemporary)
			{
				foreach (Importer importer in DataManager.Importer.FileImporters)
				{
					if (importer.isModified() || importer.IsNew)
					{
						EditorPanel.saveImporter(importer);
					}
				}
			}
		}

		void ButtonOptionsClick(object sender, EventArgs e)
		{
			string language = Config.Instance.Language;
			Options options = new Options();
			options.ShowDialog(this);
			if (language != Config.Instance.Language)
			{
				setLanguage();
			}
		}

		void ButtonInfoClick(object sender, EventArgs e)
		{
			Info info = new Info();
			info.MainForm = this;
			info.ShowDialog(this);
		}

		void ButtonDebugClick(object sender, EventArgs e)
		{
			new DebugWindow().Show(this);
		}

		/// <summary>A print preview of the loaded entries, one DisplayText a line.</summary>
		void ButtonPrintClick(object sender, EventArgs e)
		{
			PrintDocument document = new PrintDocument();
			document.DocumentName = DataManager.Importer.ResourceForDisplayShort;
			document.BeginPrint += delegate { printedItems = 0; };
			document.PrintPage += DocumentPrintPage;
			HePrintPreviewDialog dialog = new HePrintPreviewDialog();
			dialog.Document = document;
			dialog.init();
			dialog.ShowDialog(this);
		}

		void DocumentPrintPage(object sender, PrintPageEventArgs e)
		{
			Font font = Config.Instance.ChartFontCurrent;
			float y = e.MarginBounds.Top;
			while (printedItems < DataManager.Importer.AllItems.Count && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(DataManager.Importer.AllItems[printedItems].DisplayText, font, Brushes.Black, e.MarginBounds.Left, y);
				y += font.GetHeight(e.Graphics);
				printedItems++;
			}
			e.HasMorePages = printedItems < DataManager.Importer.AllItems.Count;
		}
	}
}
