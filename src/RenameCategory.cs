/*
 * A fixed dialog with a read-only box for the old name and an editable box for the new one; on
 * load both boxes are left out of translation and the rest of the form is translated.
 */
using System;
using System.Windows.Forms;

using HistoryDrawing;

namespace HistoryExplorer
{
	/// <summary>
	/// Asks for the new name of an area. OK returns DialogResult.OK; the caller renames.
	/// </summary>
	public partial class RenameCategory : Form
	{
		public RenameCategory()
		{
			// The helper listens to ControlAdded only while InitializeComponent adds the controls,
			// then rescales the ones it saw.
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		public string OldName
		{
			get { return textBoxOldName.Text; }
			set { textBoxOldName.Text = value; }
		}

		public string NewName
		{
			get { return textBoxNewName.Text; }
			set { textBoxNewName.Text = value; }
		}

		void RenameCategoryLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(textBoxOldName);
			translator.doNotTranslate(textBoxNewName);
			translator.translateForm(this);
		}
	}
}
