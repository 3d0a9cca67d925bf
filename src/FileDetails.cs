using System;
using System.Windows.Forms;

using HistoryData;
using HistoryDrawing;

namespace HistoryExplorer
{
	/// <summary>
	/// Shows the meta information of the Importer's file. Title, author and description are
	/// editable; version and archive are shown only.
	/// </summary>
	public partial class FileDetails : Form
	{
		public FileDetails()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		public Importer Importer { get; set; }

		void FileDetailsLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(textBoxTitle);
			translator.doNotTranslate(textBoxAuthor);
			translator.doNotTranslate(textBoxDescription);
			translator.doNotTranslate(textBoxVersion);
			translator.doNotTranslate(textBoxDownloadBase);
			translator.translateForm(this);

			ItemMetaInformation info = Importer.Information;
			textBoxTitle.Text = info.Title;
			textBoxAuthor.Text = info.Author;
			textBoxDescription.Text = info.Description;
			textBoxVersion.Text = info.Version;
			textBoxDownloadBase.Text = info.DownloadBase;
		}

		/// <summary>
		/// Writes the texts back; the file counts as modified only when one of them changed.
		/// </summary>
		void ButtonOKClick(object sender, EventArgs e)
		{
			ItemMetaInformation info = Importer.Information;
			if (textBoxTitle.Text != (info.Title ?? "") || textBoxAuthor.Text != (info.Author ?? "") || textBoxDescription.Text != (info.Description ?? ""))
			{
				info.Title = textBoxTitle.Text;
				info.Author = textBoxAuthor.Text;
				info.Description = textBoxDescription.Text;
				info.Modified = true;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
