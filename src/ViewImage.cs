using System;
using System.Drawing;
using System.Windows.Forms;

using HistoryData;
using HistoryDrawing;

namespace HistoryExplorer
{
	/// <summary>
	/// Shows one image large, with its author, licence and source. Either ImageName (the full path
	/// of a file in the image cache) or Item is set before ShowDialog.
	/// </summary>
	public partial class ViewImage : Form
	{
		public ViewImage()
		{
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
		}

		public DrawingManager DrawingManager { get; set; }
		public string ImageName { get; set; }
		public Item Item { get; set; }
		public MainForm MainForm { get; set; }

		void ViewImageLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			translator.doNotTranslate(labelInformation);
			translator.translateForm(this);

			Image image;
			if (Item != null)
			{
				image = DrawingManager.getImageForItem(Item, true);
			}
			else
			{
				image = Image.FromFile(ImageName);
			}
			if (image != null)
			{
				pictureBox.Image = image;
				pictureBox.SizeMode = DrawingManager.getSizeMode(pictureBox, image);
				labelInformation.Text = DrawingManager.getImageInformation(image);
			}
		}

		void PictureBoxResize(object sender, EventArgs e)
		{
			if (pictureBox.Image != null)
			{
				pictureBox.SizeMode = DrawingManager.getSizeMode(pictureBox, pictureBox.Image);
			}
		}

		/// <summary>
		/// An image read from the cache here is released, so the file can be written again.
		/// </summary>
		void ViewImageFormClosed(object sender, FormClosedEventArgs e)
		{
			if (Item == null && pictureBox.Image != null)
			{
				pictureBox.Image.Dispose();
			}
		}
	}
}
