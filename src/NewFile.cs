using System;
using System.IO;
using System.Windows.Forms;

using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
	/// <summary>
	/// Asks for the name and folder of a file to save.
	/// </summary>
	public partial class NewFile : Form
	{
		public NewFile()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		/// <summary>
		/// Callers hand the suggested file name as Text or as Name; both set the name box. The
		/// form's own name and title are base.Name and base.Text (see InitializeComponent).
		/// </summary>
		public new string Text
		{
			get { return textBoxName.Text; }
			set { textBoxName.Text = value; }
		}

		public new string Name
		{
			get { return textBoxName.Text; }
			set { textBoxName.Text = value; }
		}

		public string Directory
		{
			get { return textBoxDirectory.Text; }
			set { textBoxDirectory.Text = value; }
		}

		public bool MayChangeDirectory
		{
			get { return buttonDirectory.Enabled; }
			set { buttonDirectory.Enabled = value; }
		}

		/// <summary>
		/// The chosen full path; ".xml" is appended when the name lacks it.
		/// </summary>
		public string Resource
		{
			get
			{
				string name = textBoxName.Text.Trim();
				if (!name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				{
					name += ".xml";
				}
				return Path.Combine(Directory, name);
			}
		}

		void ButtonDirectoryClick(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = Directory;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				Directory = folderBrowserDialog.SelectedPath;
			}
		}

		void ButtonOKClick(object sender, EventArgs e)
		{
			if (textBoxName.Text.Trim() == "")
			{
				MessageBox.Show(Config.Instance.Translator.translate("NoFileName", "Bitte einen Dateinamen eingeben."));
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		void NewFileLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			// The name box holds the caller's suggestion, not a designer text.
			translator.doNotTranslate(textBoxName);
			translator.doNotTranslate(textBoxDirectory);
			translator.translateForm(this);
		}
	}
}
