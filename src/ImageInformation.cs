using System;
using System.Drawing;
using System.Windows.Forms;

using HistoryDrawing;

namespace HistoryExplorer
{
	/// <summary>
	/// Shows and edits the author, licence and source of one image of the image cache.
	/// </summary>
	public partial class ImageInformation : Form
	{
		public ImageInformation()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		public DrawingManager DrawingManager { get; set; }
		/// <summary>
		/// The full path of the image in the image cache.
		/// </summary>
		public string ImageName { get; set; }

		void ImageInformationLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(textBoxAuthor);
			translator.doNotTranslate(textBoxLicense);
			translator.doNotTranslate(textBoxSource);
			translator.translateForm(this);

			// The file is released at once, so OK can write it.
			using (Image image = Image.FromFile(ImageName))
			{
				string author, license, source;
				DrawingManager.getImageInformation(image, out author, out license, out source);
				textBoxAuthor.Text = author;
				textBoxLicense.Text = license;
				textBoxSource.Text = source;
			}
		}

		void ButtonOKClick(object sender, EventArgs e)
		{
			DrawingManager.setImageInformation(ImageName, textBoxAuthor.Text, textBoxLicense.Text, textBoxSource.Text);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
