/*
 * Lets the user edit a working list of the configured user-defined archives, each with a name and
 * a download URL, and writes that list back to the configuration and saves it when OK is pressed.
 * The constructor copies the configured archives into userArchives. Each edit handler changes that
 * list and then calls setArchives to rebuild the combo box. Changing the selection copies the
 * chosen archive's fields into the text boxes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using HistoryUtils;
using HistoryData;
using HistoryDrawing;

namespace HistoryExplorer
{
	public partial class EditArchives : Form
	{
		/// <summary>
		/// Combo box items are added in the same order as this list, so
		/// comboBoxArchives.SelectedIndex is used directly as an index into it.
		/// </summary>
		private List<Config.Archive> userArchives;
		
		public EditArchives()
		{
			userArchives = new List<Config.Archive>();
			
			ScaleHelper tmpScale = new ScaleHelper(this);
			// The scaler is attached only while InitializeComponent runs, so it sees just the
			// controls the designer adds.
			ControlAdded += tmpScale.controlAdded;
			InitializeComponent();
			ControlAdded -= tmpScale.controlAdded;
			
			// redo device-units control-size corrections to real size
			tmpScale.rescale();
			
			foreach(Config.Archive archive in Config.Instance.UserDefindedArchives)
			{
				userArchives.Add(archive);
			}
			
			setArchives();
			setLanguage();
		}

		private void setLanguage()
		{
			UITranslator translater = new UITranslator();
			translater.translateForm(this);
		}
		
		void ButtonCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		
		void ButtonNewArchiveClick(object sender, EventArgs e)
		{
			userArchives.Add(new Config.Archive(Config.Instance.Translator.translate("NewArchive","<neues Archiv>"),"",false));
			setArchives();
			// The new archive was appended, so it is the last item.
			comboBoxArchives.SelectedIndex = comboBoxArchives.Items.Count-1;
		}

		private void setArchives()
		{
			comboBoxArchives.Items.Clear();
			
			textBoxArchiveName.Text = "";
			
			textBoxArchiveURL.Text = "";
			foreach(Config.Archive archive in userArchives)
			{
				comboBoxArchives.Items.Add(archive);
			}
			
			if(comboBoxArchives.Items.Count > 0)
			{
				comboBoxArchives.SelectedIndex = 0;
				textBoxArchiveName.Enabled = true;
				textBoxArchiveURL.Enabled = true;
				buttonArchiveDelete.Enabled = true;
			}
			else
			{
				textBoxArchiveName.Enabled = false;
				textBoxArchiveURL.Enabled = false;
				buttonArchiveDelete.Enabled = false;
			}
		}
		
		void TextBoxArchiveNameLeave(object sender, EventArgs e)
		{
			// '$' and '|' are replaced with spaces, so "a|b" is stored as "a b".
			userArchives[comboBoxArchives.SelectedIndex].Name = textBoxArchiveName.Text.Replace("$"," ").Replace("|"," ");
			// setArchives resets the selection to index 0, so the current index is saved and
			// restored.
			int tmpIndex = comboBoxArchives.SelectedIndex;
			setArchives();
			comboBoxArchives.SelectedIndex = tmpIndex;
		}
		
		void TextBoxArchiveURLLeave(object sender, EventArgs e)
		{
			userArchives[comboBoxArchives.SelectedIndex].DownloadBase = textBoxArchiveURL.Text.Replace("$"," ").Replace("|"," ");
			int tmpIndex = comboBoxArchives.SelectedIndex;
			setArchives();
			comboBoxArchives.SelectedIndex = tmpIndex;
		}
		
		void ButtonArchiveDeleteClick(object sender, EventArgs e)
		{
			// setArchives then selects the first remaining archive, or disables the fields when
			// none are left.
			userArchives.RemoveAt(comboBoxArchives.SelectedIndex);
			setArchives();
		}
		
		void ComboBoxArchivesSelectedIndexChanged(object sender, EventArgs e)
		{
			textBoxArchiveName.Text = userArchives[comboBoxArchives.SelectedIndex].Name;
			textBoxArchiveURL.Text = userArchives[comboBoxArchives.SelectedIndex].DownloadBase;
		}
		
		void ButtonOkClick(object sender, EventArgs e)
		{
			Config.Instance.UserDefindedArchives = userArchives;
			//apply
			Config.Instance.save();
			Close();
		}
	}
}
