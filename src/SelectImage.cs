/*
 * Lets the user choose an image for one or more items in an Editor, either from the images that
 * DrawingManager lists or from a new file. Existing images appear six at a time in the itemImage
 * picture boxes, paged by the horizontal scroll bar; loadImages rebuilds that strip on load, on
 * scrolling, on size changes and after the info dialog. A new file is previewed, then copied into
 * the image cache with its source, author and license text before it is applied. Every apply or
 * delete button calls one of Editor's setImageFor methods and closes the dialog with OK, so Editor
 * and DrawingManager must be set before the dialog is shown. The maximum width and height text
 * boxes, their track bars and two static fields keep the size limit in step across edits and
 * across dialog instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using HistoryData;
using HistoryExplorerUpdate;
using HistoryUtils;
using HistoryDrawing;
using System.Threading;

namespace HistoryExplorer
{
	public partial class SelectImage : Form
	{
        /// <summary>
        /// Shared by all instances so the next dialog starts with the last used limits; -1 means no
        /// limit has been read yet and Load falls back to the Config defaults. Only the size
        /// getters below write these fields.
        /// </summary>
        private static int lastMaxWidth = -1;
        private static int lastMaxHeight = -1;

		/// <summary>
		/// Sets neither DrawingManager nor the UI language; loadImagesToCache uses this constructor
		/// to build an instance that is never shown. The ScaleHelper handler is attached only while
		/// InitializeComponent adds the controls, and rescale runs after it is detached.
		/// </summary>
		public SelectImage()
		{
            firstTime = true;
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
            ScaleHelper scaleHelper = new ScaleHelper(this);
            this.ControlAdded += new ControlEventHandler(scaleHelper.controlAdded);
			InitializeComponent();
            this.ControlAdded -= new ControlEventHandler(scaleHelper.controlAdded);
            scaleHelper.rescale();
            // Assigned after rescale, so these are the last font settings for these labels and
            // text boxes.
            labelImgSource.Font = ScaleHelper.DefaultFont;
            labelImgAuthor.Font = ScaleHelper.DefaultFont;
            labelImgLicense.Font = ScaleHelper.DefaultFont;

            textBoxImgSource.Font = ScaleHelper.DefaultFontScaled;
            textBoxImgAuthor.Font = ScaleHelper.DefaultFontScaled;
            textBoxImgLicense.Font = ScaleHelper.DefaultFontScaled;

            textBoxMaxHeight.Font = ScaleHelper.DefaultFontScaled;
            textBoxMaxWidth.Font = ScaleHelper.DefaultFontScaled;
		}

        /// <summary>
        /// Each apply and delete button calls into this, so it must be set before any of them can
        /// be clicked.
        /// </summary>
        public Editor Editor { get; set; }
        /// <summary>
        /// Set on load from ItemImageName, when a tile is clicked, or to the cache file name
        /// returned after a new file is saved.
        /// </summary>
        private string SelectedImageName { get; set; }
        /// <summary>
        /// Path from the open dialog; while it is non-null, height changes refresh the preview and
        /// saving copies this file into the cache.
        /// </summary>
        private string SelectedFile { get; set; }
        /// <summary>
        /// Converted with Item.ToImageFileName on load; a null result leaves no image preselected.
        /// </summary>
        public string ItemImageName { get; set; }

        public SelectImage(DrawingManager dm)
        {
            firstTime = true;
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            ScaleHelper scaleHelper = new ScaleHelper(this);
            this.ControlAdded += new ControlEventHandler(scaleHelper.controlAdded);

            DrawingManager = dm;
            InitializeComponent();
            this.ControlAdded -= new ControlEventHandler(scaleHelper.controlAdded);
            scaleHelper.rescale();
            labelImgSource.Font = ScaleHelper.DefaultFont;
            labelImgAuthor.Font = ScaleHelper.DefaultFont;
            labelImgLicense.Font = ScaleHelper.DefaultFont;

            textBoxImgSource.Font = ScaleHelper.DefaultFontScaled;
            textBoxImgAuthor.Font = ScaleHelper.DefaultFontScaled;
            textBoxImgLicense.Font = ScaleHelper.DefaultFontScaled;

            textBoxMaxHeight.Font = ScaleHelper.DefaultFontScaled;
            textBoxMaxWidth.Font = ScaleHelper.DefaultFontScaled;
            // Only this constructor translates the form.
            setLanguage();
        }

        private void setLanguage()
        {
            // The three metadata boxes are excluded so their contents stay as entered or as read
            // from the image.
            UITranslator translator = new UITranslator();
            translator.doNotTranslate(textBoxImgAuthor);
            translator.doNotTranslate(textBoxImgSource);
            translator.doNotTranslate(textBoxImgLicense);

            translator.translateForm(this);
        }
        public DrawingManager DrawingManager { get; set; }

        void ButtonCancelClick(object sender, EventArgs e)
        {
            // Nothing is passed to Editor on this path.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void SelectImageLoad(object sender, EventArgs e)
        {
            string maxImageWidth = "";
            string maxImageHeight = "";
            // Remembered limits win over the Config defaults. Assigning the texts below fires
            // their TextChanged handlers, which move the track bars and can already trigger
            // loadImages.
            if (lastMaxHeight == -1)
            {
                maxImageHeight = Config.Instance.DefaultHeightImageImport.ToString();
            }
            else
            {
                maxImageHeight = lastMaxHeight.ToString();
            }
            if (lastMaxWidth == -1)
            {
                maxImageWidth = Config.Instance.DefaultWidthImageImport.ToString();
            }
            else
            {
                maxImageWidth = lastMaxWidth.ToString();
            }
            textBoxMaxHeight.Text = maxImageHeight;
            textBoxMaxWidth.Text = maxImageWidth;

            // Runs after the text assignments, so any loadImages call those assignments triggered
            // ran before this preselection was stored.
            string selected = Item.ToImageFileName(ItemImageName);
            if (selected != null)
            {
                SelectedImageName = selected;
            }
            loadImages();
        }

        /// <summary>
        /// Text that is not a number falls back to the config default. The value is scaled to
        /// display pixels and clamped to the scaled minimum. Reading it also updates
        /// lastMaxHeight, with the unscaled value.
        /// </summary>
        private int MaxHeight
        {
            get
            {
                int i = HEConvert.ConvertToInt(textBoxMaxHeight.Text, Config.Instance.DefaultHeightImageImport);
                i = ScaleHelper.rescaleHeight(i);
                int minHeight = ScaleHelper.rescaleHeight(Config.Instance.MinImageWidthHeight);
                if (i < minHeight)
                {
                    i = minHeight;
                }
                // MaxHeightUnscaled parses the text again and stores its own clamped value, so
                // lastMaxHeight always holds the value before scaling.
                lastMaxHeight = MaxHeightUnscaled;
                return i;
            }
        }
        /// <summary>
        /// Same rules as MaxHeight for the width text; the result is in display pixels and is used
        /// to shrink thumbnails.
        /// </summary>
        private int MaxWidth
        {
            get
            {
                int i = HEConvert.ConvertToInt(textBoxMaxWidth.Text, Config.Instance.DefaultWidthImageImport);
                i = ScaleHelper.rescaleWidth(i);
                int minWidth = ScaleHelper.rescaleWidth(Config.Instance.MinImageWidthHeight);
                if (i < minWidth)
                {
                    i = minWidth;
                }
                lastMaxWidth = MaxWidthUnscaled;
                return i;
            }
        }
        /// <summary>
        /// The limit in config units handed to Editor and to copyImageToCache. Text that is not a
        /// number falls back to the default; with a minimum of 10, text "5" yields 10.
        /// </summary>
        private int MaxHeightUnscaled
        {
            get
            {
                int i = HEConvert.ConvertToInt(textBoxMaxHeight.Text, Config.Instance.DefaultHeightImageImport);
                int minHeight = Config.Instance.MinImageWidthHeight;
                if (i < minHeight)
                {
                    i = minHeight;
                }
                lastMaxHeight = i;
                return i;
            }
        }
        /// <summary>
        /// Width counterpart of MaxHeightUnscaled, also recording the clamped value in
        /// lastMaxWidth.
        /// </summary>
        private int MaxWidthUnscaled
        {
            get
            {
                int i = HEConvert.ConvertToInt(textBoxMaxWidth.Text, Config.Instance.DefaultWidthImageImport);
                int minWidth = Config.Instance.MinImageWidthHeight;
                if (i < minWidth)
                {
                    i = minWidth;
                }
                lastMaxWidth = i;
                return i;
            }
        }

        /// <summary>
        /// Returns at once; the thread is a foreground thread by default, so process exit waits for
        /// all images to load. The instance only serves as a holder for DrawingManager and the
        /// loadImage helpers.
        /// </summary>
        public static void loadImagesToCache(DrawingManager dm)
        {
            SelectImage si = new SelectImage();
            si.DrawingManager = dm;
            Thread t = new Thread(new ThreadStart(si.loadImagesToCacheInThread));
            t.Start();
        }
        void loadImagesToCacheInThread()
        {
            // Each image is loaded at tile size with the same key the thumbnail strip uses, so the
            // work matches what loadImages requests later.
            IList<string> images = DrawingManager.getAllImageFileNames();
            foreach (string image in images)
            {
                loadImage(image);
            }
        }

        /// <summary>
        /// The first call sets up the scroll range, the start position and the tile event handlers;
        /// later calls just page from the current scroll value. Either way the six tiles are
        /// refilled from images[start] onward, and tiles past the end of the list are hidden.
        /// </summary>
        void loadImages()
        {
            IList<string> images = DrawingManager.getAllImageFileNames();
            int count = 0;
            PictureBox pb = null;
            int start = 0;
            if (firstTime)
            {
                firstTime = false;
                // With 10 images Maximum is 8; with LargeChange 5 the user can scroll to at most
                // 4, which shows images 4 to 9.
                int maximum = images.Count - 2;
                if (maximum < 0)
                {
                    maximum = 0;
                }
                hScrollBarItemImage.Maximum = maximum;
                start = 0;
                if (SelectedImageName != null)
                {
                    count = 0;
                    foreach (string image in images)
                    {
                        if (image == SelectedImageName)
                        {
                            start = count;
                            break;
                        }
                        count++;
                    }
                }

                // If the preselected image is at index 9 of 10, start 9 is clamped to 8, so tiles
                // 0 and 1 show images 8 and 9 and the rest stay hidden.
                if (start > hScrollBarItemImage.Maximum)
                {
                    start = hScrollBarItemImage.Maximum;
                }
                hScrollBarItemImage.Value = start;

                // Handlers are attached only in this branch, so repeated reloads never subscribe a
                // tile twice.
                foreach (Control control in panelImages.Controls)
                {
                    pb = control as PictureBox;
                    if (pb != null)
                    {
                        pb.Click += new EventHandler(pb_Click);
                        pb.DoubleClick += new EventHandler(pb_DoubleClick);
                        pb.MouseEnter += new EventHandler(pb_MouseEnter);
                        pb.MouseLeave += new EventHandler(pb_MouseLeave);
                        pb.Paint += new PaintEventHandler(pb_Paint);
                        pb.Visible = false;
                        pb.BackColor = Color.Transparent;
                        pb.BorderStyle = BorderStyle.FixedSingle;
                        pb.Padding = new System.Windows.Forms.Padding(2);
                    }
                }

            }
            else
            {
                start = hScrollBarItemImage.Value;
            }
            // Reading these getters also updates the static last limits.
            int maxHeight = MaxHeight;
            int maxWidth = MaxWidth;
            toolTipImages.RemoveAll();
            for (count = 0; count < 6; count++)
            {
                // Tiles are found by their designer names itemImage0 to itemImage5, so renaming
                // one breaks the mapping from slot to box.
                foreach (Control control in panelImages.Controls)
                {
                    if (control.Name == "itemImage" + count)
                    {
                        pb = control as PictureBox;
                    }

                }
                if (start + count < images.Count)
                {
                    string image = images[start + count];
                    int width, height;
                    Image im = loadImage(image, out width, out height);
                    im = DrawingManager.resizeImage(im, maxWidth, maxHeight);
                    pb.Visible = true;
                    pb.Image = im;
                    pb.SizeMode = DrawingManager.getSizeMode(pb, im);
                    // The index is one-based and is what pb_Paint draws in the tile corner.
                    pb.Tag = new ImageTag(start + count + 1, image);
                    // Keeps the highlight when paging, and pb_Click enables the apply buttons for
                    // the preselected image.
                    if (image == SelectedImageName)
                    {
                        pb.BackColor = Color.FromArgb(195, 218, 242);
                        pb_Click(pb, null);
                    }
                    else
                    {
                        pb.BackColor = Color.Transparent;
                    }
                    string additional = "";
                    // Only JPG files get the extra metadata lines in the tooltip; empty
                    // information adds nothing.
                    if (DrawingManager.isJpgImage(image))
                    {
                        additional = DrawingManager.getImageInformation(im);
                        if (additional != null && additional != "")
                        {
                            additional = "\r\n\r\n" + additional;
                        }
                    }
                    toolTipImages.SetToolTip(pb, Path.GetFileName(image) + "\r\n" +
                        Config.Instance.Translator.translate("ViewSize","Anzeigegröße") +
                        ": " + im.Width + " x " + im.Height +
                        "\r\n" + Config.Instance.Translator.translate("OriginalSize", "Bildgröße") + ": " +
                        width + " x " + height +
                        additional);
                }
                else
                {
                    pb.Visible = false;
                }
            }
        }
        /// <summary>
        /// Draws the tile's one-based position in the lower-left corner, over a half-transparent
        /// white box sized to the measured text.
        /// </summary>
        void pb_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            ImageTag tag = (pb.Tag as ImageTag);
            string text = tag.Index;
            Font f = ScaleHelper.DefaultFont;
            SizeF s = e.Graphics.MeasureString(text, f);
            e.Graphics.FillRectangle(
                new SolidBrush(Color.FromArgb(100, 255, 255, 255)),
                0, pb.Height - (int)s.Height - 1, (int)s.Width + 1, (int)s.Height + 1);
            e.Graphics.DrawString(
                text,
                f, 
                new SolidBrush(Color.FromArgb(100, 0, 0, 0)), 
                0, pb.Height - (int)s.Height - 1);
        }
        /// <summary>
        /// Reapplies the current size limits after the hover view shown by pb_MouseEnter.
        /// </summary>
        void pb_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            ImageTag tag = (pb.Tag as ImageTag);
            string image = tag.ImageFile;
            Image im = loadImage(image);
            im = DrawingManager.resizeImage(im, MaxWidth, MaxHeight);
            pb.Image = im;
        }

        /// <summary>
        /// While hovered, the tile shows the image as loaded at tile size, without the maximum
        /// width and height limits.
        /// </summary>
        void pb_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            ImageTag tag = (pb.Tag as ImageTag);
            string image = tag.ImageFile;
            Image im = loadImage(image);
            pb.Image = im;
        }
        private Image loadImage(string img)
        {
            int width, height;
            return loadImage(img, out width, out height);
        }
        /// <summary>
        /// Every tile is requested at the size of itemImage0, and the key combines path and size;
        /// the out values are the image's original dimensions, which the tooltip shows.
        /// </summary>
        private Image loadImage(string img, out int owidth, out int oheight)
        {
            int width = itemImage0.Width;
            int height = itemImage0.Height;
            return DrawingManager.loadImage(
                img, width, height,
                img + "|" + width + "x" + height,
                out owidth, out oheight);
        }

        /// <summary>
        /// Opens the image in a modal ViewImage dialog without changing the selection.
        /// </summary>
        void pb_DoubleClick(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            ImageTag tag = (pb.Tag as ImageTag);
            string image = tag.ImageFile;

            ViewImage vi = new ViewImage();
            vi.DrawingManager = DrawingManager;
            vi.ImageName = image;
            vi.ShowDialog();
        }

        /// <summary>
        /// The panel holds only the six picture boxes, so each cast succeeds; all highlights are
        /// cleared before the clicked tile is marked.
        /// </summary>
        void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb = null;
            foreach (Control control in panelImages.Controls)
            {
                pb = control as PictureBox;
                pb.BackColor = Color.Transparent;
            }
            pb = sender as PictureBox;
            pb.BackColor = Color.FromArgb(195, 218, 242);

            ImageTag tag = (pb.Tag as ImageTag);
            SelectedImageName = tag.ImageFile;
            // These buttons start disabled in the designer, so an existing image cannot be applied
            // until a tile is chosen.
            buttonSelectExistingImage.Enabled = true;
            buttonSelectForSelected.Enabled = true;
            buttonSelectForAll.Enabled = true;
            buttonImgInfo.Enabled = true;
        }

        void ButtonSelectImageClick(object sender, EventArgs e)
        {
            // Editor receives the limits in config units, not display pixels.
            Editor.setImageForCurrent(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonNoImageClick(object sender, EventArgs e)
        {
            // A null name with zero limits removes the image from the current item.
            Editor.setImageForCurrent(null, 0, 0);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonSelectForSelectedClick(object sender, EventArgs e)
        {
            Editor.setImageForSelected(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonSelectForAllClick(object sender, EventArgs e)
        {
            Editor.setImageForVisible(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonSearchClick(object sender, EventArgs e)
        {
            // A cancelled dialog leaves any earlier file and preview in place.
            if (openFileDialogNewImage.ShowDialog() == DialogResult.OK)
            {
                SelectedFile = openFileDialogNewImage.FileName;
                setNewImage();
            }            
        }

        /// <summary>
        /// Shows the resized preview and enables the new-image buttons; for JPG files the source,
        /// author and license boxes are filled from the image information, while other formats
        /// leave them unchanged.
        /// </summary>
        private void setNewImage()
        {
            Image im = loadAndResizeImage(SelectedFile);
            pictureBoxNew.SizeMode = DrawingManager.getSizeMode(pictureBoxNew, im);
            pictureBoxNew.Image = im;
            buttonSelectNewForAll.Enabled = true;
            buttonSelectNewForSelected.Enabled = true;
            buttonSelectNewImage.Enabled = true;

            if (DrawingManager.isJpgImage(SelectedFile))
            {
                string author, license, source;
                DrawingManager.getImageInformation(im, out author, out license, out source);

                textBoxImgAuthor.Text = author;
                textBoxImgLicense.Text = license;
                textBoxImgSource.Text = source;
            }  
        }

        /// <summary>
        /// Applies the same fallback and minimum as the Unscaled getters without touching the
        /// static fields, then scales to display pixels for the preview.
        /// </summary>
        private Image loadAndResizeImage(string filename)
        {
            Image im = Image.FromFile(filename);
            int maxHeight = HEConvert.ConvertToInt(textBoxMaxHeight.Text, Config.Instance.DefaultHeightImageImport);
            int maxWidth = HEConvert.ConvertToInt(textBoxMaxWidth.Text, Config.Instance.DefaultWidthImageImport);
            if (maxHeight < Config.Instance.MinImageWidthHeight)
            {
                maxHeight = Config.Instance.MinImageWidthHeight;
            }
            if (maxWidth < Config.Instance.MinImageWidthHeight)
            {
                maxWidth = Config.Instance.MinImageWidthHeight;
            }
            im = DrawingManager.resizeImage(im, ScaleHelper.rescaleWidth(maxWidth), ScaleHelper.rescaleHeight(maxHeight));
            return im;
        }
        /// <summary>
        /// The checkbox decides whether copyImageToCache applies the size limits to the stored
        /// copy. The returned cache name replaces SelectedImageName, so Editor receives the cached
        /// file rather than the original path.
        /// </summary>
        private void saveImageToImageCache()
        {
            if (SelectedFile != null)
            {
                string filename = DrawingManager.copyImageToCache(SelectedFile, 
                    textBoxImgSource.Text, textBoxImgAuthor.Text, textBoxImgLicense.Text,
                    MaxWidthUnscaled, MaxHeightUnscaled, checkBoxUseMaxSize.Checked);
                SelectedImageName = filename;
            }
        }
        void ButtonSelectNewImageClick(object sender, EventArgs e)
        {
            // The file must be saved first so that SelectedImageName holds the cache name.
            saveImageToImageCache();
            Editor.setImageForCurrent(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonSelectNewForSelectedClick(object sender, EventArgs e)
        {
            saveImageToImageCache();
            Editor.setImageForSelected(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonSelectNewForAllClick(object sender, EventArgs e)
        {
            saveImageToImageCache();
            Editor.setImageForVisible(SelectedImageName, MaxWidthUnscaled, MaxHeightUnscaled);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        void ButtonDelForSelectionClick(object sender, EventArgs e)
        {
            // Null with zero limits removes the image from every selected item.
            Editor.setImageForSelected(null, 0, 0);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ButtonDelForAllClick(object sender, EventArgs e)
        {
            Editor.setImageForVisible(null, 0, 0);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        void TextBoxMaxWidthTextChanged(object sender, EventArgs e)
        {
            // Every width edit is copied into the height box, which fires its TextChanged handler
            // and so refreshes the preview and the height track bar too.
            textBoxMaxHeight.Text = textBoxMaxWidth.Text;
            setTrackBar(textBoxMaxWidth, trackBarWidth);
        }

        void TextBoxMaxHeightTextChanged(object sender, EventArgs e)
        {
            // Re-previews a chosen file with the new limit.
            if (SelectedFile != null)
            {
                setNewImage();
            }
            setTrackBar(textBoxMaxHeight, trackBarHeight);
        }

        void TextBoxMaxWidthLeave(object sender, EventArgs e)
        {
            // Text that is not a number converts to 0 and is replaced by the minimum; setting the
            // text fires the TextChanged chain before the strip reloads.
            if (HEConvert.ConvertToInt(textBoxMaxWidth.Text, 0) < Config.Instance.MinImageWidthHeight)
            {
                textBoxMaxWidth.Text = Config.Instance.MinImageWidthHeight.ToString();
            }
            loadImages();
        }

        void TextBoxMaxHeightLeave(object sender, EventArgs e)
        {
            if (HEConvert.ConvertToInt(textBoxMaxHeight.Text, 0) < Config.Instance.MinImageWidthHeight)
            {
                textBoxMaxHeight.Text = Config.Instance.MinImageWidthHeight.ToString();
            }
            loadImages();
        }

        void ButtonOpenCacheClick(object sender, EventArgs e)
        {
            // Creates the cache folder if needed before opening it; any exception from either step
            // is ignored and the dialog stays open.
            String s = DrawingManager.getImageCacheLocation();
            try
            {
                if (!Directory.Exists(s))
                {
                    Directory.CreateDirectory(s);
                }
                HistoryUtils.Shell.open(s);
            }
            catch
            {
            }
        }
        void EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in either size box applies the typed value to the thumbnails at once.
            if (e.KeyChar == '\r')
            {
                loadImages();
            }
        }
        /// <summary>
        /// Ten steps, one for each track bar position from 0 to Maximum 9; the position is used as
        /// an index here.
        /// </summary>
        static int[] ImageSizeSteps = new int[] {
            10, 15, 20, 40, 60, 80, 100, 140, 200, 256};
        /// <summary>
        /// loadImages runs even when setTextBox returns early, so a track bar moved by setTrackBar
        /// still reloads the strip.
        /// </summary>
        void TrackBarWidthValueChanged(object sender, EventArgs e)
        {
            setTextBox(trackBarWidth, textBoxMaxWidth);
            loadImages();
        }

        void TrackBarHeightValueChanged(object sender, EventArgs e)
        {
            setTextBox(trackBarHeight, textBoxMaxHeight);
            loadImages();
        }
        /// <summary>
        /// The inUpdate guard stops the text-to-bar-to-text loop; moving a bar to position 6 sets
        /// the text to "100".
        /// </summary>
        private void setTextBox(TrackBar bar, TextBox box)
        {
            if (inUpdate)
            {
                return;
            }
            inUpdate = true;
            box.Text = ImageSizeSteps[bar.Value].ToString();
            inUpdate = false;
        }

        /// <summary>
        /// Picks the first step at or above the typed value: 50 selects index 4 (60), 300 runs past
        /// the table to 10 and is clamped to 9 (256), and text that is not a number gives 0 and
        /// index 0.
        /// </summary>
        private void setTrackBar(TextBox box, TrackBar bar)
        {
            if (inUpdate)
            {
                return;
            }
            inUpdate = true;
            int i = HEConvert.ConvertToInt(box.Text, 0);
            int j = 0;
            while (j < ImageSizeSteps.Length && i > ImageSizeSteps[j])
            {
                j++;
            }
            if (j > bar.Maximum)
            {
                j = bar.Maximum;
            }
            // This fires ValueChanged; setTextBox then returns early because inUpdate is still
            // set.
            bar.Value = j;
            inUpdate = false;
        }
        /// <summary>
        /// Stored in each tile's Tag; Index is kept as text for painting and is one-based.
        /// </summary>
        public class ImageTag
        {
            public ImageTag(int i, string s)
            {
                this.Index = i.ToString();
                this.ImageFile = s;
            }
            public string Index { get; private set; }
            public string ImageFile { get; private set; }
        }

        void ButtonImgInfoClick(object sender, EventArgs e)
        {
            ImageInformation ii = new ImageInformation();
            ii.DrawingManager = DrawingManager;
            ii.ImageName = SelectedImageName;
            ii.ShowDialog();
            // Thumbnails and tooltips are rebuilt after the information dialog closes.
            loadImages();
        }
        /// <summary>
        /// Set by both constructors and cleared by the first loadImages call, whichever handler
        /// makes it.
        /// </summary>
        private bool firstTime;
        /// <summary>
        /// True while setTextBox or setTrackBar is writing the other control.
        /// </summary>
        private bool inUpdate;

        void HScrollBarItemImageScroll(object sender, ScrollEventArgs e)
        {
            // Each scroll event refills all six tiles from the new scroll value.
            loadImages();
        }
    }
}
