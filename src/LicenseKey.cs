using System;
using System.Windows.Forms;

using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
	/// <summary>
	/// Takes a licence key and has the licence server check it.
	/// </summary>
	public partial class LicenseKey : Form
	{
		public LicenseKey()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		void LicenseKeyLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(textBoxKey);
			translator.translateForm(this);
			textBoxKey.Text = Config.Instance.LicenseKey;
		}

		/// <summary>
		/// A refused key leaves the dialog open for another try.
		/// </summary>
		void ButtonOKClick(object sender, EventArgs e)
		{
			if (License.getLicense().check(textBoxKey.Text.Trim()))
			{
				MessageBox.Show(Config.Instance.Translator.translate("LicenseAccepted", "Der Lizenzschlüssel wurde angenommen."));
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				MessageBox.Show(Config.Instance.Translator.translate("LicenseRefused", "Der Lizenzschlüssel wurde abgelehnt."));
			}
		}
	}
}
