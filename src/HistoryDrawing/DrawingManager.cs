using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HistoryData;
using HistoryUtils;

namespace HistoryDrawing
{
    /// <summary>
    /// The image side of the program: the image cache of the open file, loading and resizing of
    /// pictures, and their author, licence and source, kept in the EXIF tags of JPEGs.
    /// </summary>
    public class DrawingManager
    {
        // EXIF tags of IFD0 (ascending, as a TIFF directory needs them).
        private const int TagSource = 0x010E;   // ImageDescription
        private const int TagAuthor = 0x013B;   // Artist
        private const int TagLicence = 0x8298;  // Copyright

        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Loaded images by key. Guarded by itself: SelectImage preloads on a background thread.
        /// </summary>
        private readonly Dictionary<string, LoadedImage> loadedImages = new Dictionary<string, LoadedImage>();

        /// <summary>
        /// Author, licence and source of an image, carried in Image.Tag, because a resized bitmap
        /// has no PropertyItems under libgdiplus.
        /// </summary>
        private class ImageInfo
        {
            public string Author = "", Licence = "", Source = "";
        }

        private class LoadedImage
        {
            public Image Image;
            public int OriginalWidth, OriginalHeight;
        }

        /// <summary>
        /// The image folder of the data in use (for a folder of files: the folder's "images"), null
        /// when nothing is open or a new file has no path yet.
        /// </summary>
        public string getImageCacheLocation()
        {
            return DataManager.Importer?.Information?.ImageBase;
        }

        /// <summary>
        /// Full paths of the pictures in the image cache, sorted by name.
        /// </summary>
        public IList<string> getAllImageFileNames()
        {
            string cache = getImageCacheLocation();
            if (cache == null || !Directory.Exists(cache))
            {
                return new List<string>();
            }
            return Directory.GetFiles(cache)
                .Where(file => ImageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public bool isJpgImage(string name)
        {
            string ext = Path.GetExtension(name ?? "").ToLowerInvariant();
            return ext == ".jpg" || ext == ".jpeg";
        }

        /// <summary>
        /// The item's image string with its file part made a full path in the image cache, so
        /// Item.ToImageFileName gives the cached file. Null when the item has no image.
        /// </summary>
        public string getImageFileName(Item item)
        {
            if (item == null || string.IsNullOrEmpty(item.Image))
            {
                return null;
            }
            string cache = item.Information?.ImageBase ?? getImageCacheLocation();
            if (cache == null)
            {
                return null;
            }
            string[] parts = item.Image.Split('|');
            parts[0] = Path.Combine(cache, parts[0]);
            return string.Join("|", parts);
        }

        /// <summary>
        /// The item's picture from the cache, at the size its image string gives (scaled to the
        /// screen), or at full size for bigImage. Null when there is none or the file is missing.
        /// </summary>
        public Image getImageForItem(Item item, bool bigImage)
        {
            string name = getImageFileName(item);
            string file = Item.ToImageFileName(name);
            if (file == null || !File.Exists(file))
            {
                return null;
            }
            int width = 0, height = 0, originalWidth, originalHeight;
            string[] parts = name.Split('|');
            if (!bigImage && parts.Length >= 3)
            {
                width = ScaleHelper.rescaleWidth(HEConvert.ConvertToInt(parts[1], 0));
                height = ScaleHelper.rescaleHeight(HEConvert.ConvertToInt(parts[2], 0));
            }
            return loadImage(file, width, height, file + "|" + width + "x" + height,
                out originalWidth, out originalHeight);
        }

        /// <summary>
        /// Loads a picture, shrunk to fit width x height (0 = full size), and keeps it by key. The
        /// file is not kept open. A file that can't be read gives an empty 1x1 bitmap (original
        /// size 0 x 0), which is not kept.
        /// </summary>
        public Image loadImage(string name, int width, int height, string key, out int originalWidth, out int originalHeight)
        {
            lock (loadedImages)
            {
                LoadedImage loaded;
                if (!loadedImages.TryGetValue(key, out loaded))
                {
                    Bitmap full;
                    try
                    {
                        // libgdiplus reads EXIF only from files, not from streams: a copy is taken
                        // and the file closed at once.
                        using (Image original = Image.FromFile(name))
                        {
                            full = new Bitmap(original);
                            full.Tag = readInfo(original);
                        }
                    }
                    catch (Exception)
                    {
                        originalWidth = originalHeight = 0;
                        return new Bitmap(1, 1);
                    }
                    loaded = new LoadedImage { OriginalWidth = full.Width, OriginalHeight = full.Height,
                        Image = resizeImage(full, width, height) };
                    if (loaded.Image != full)
                    {
                        full.Dispose();
                    }
                    loadedImages[key] = loaded;
                }
                originalWidth = loaded.OriginalWidth;
                originalHeight = loaded.OriginalHeight;
                return loaded.Image;
            }
        }

        /// <summary>
        /// Forgets the loaded images of a file (keys start with the file's full path and "|").
        /// </summary>
        private void forgetLoadedImages(string file)
        {
            lock (loadedImages)
            {
                foreach (string key in new List<string>(loadedImages.Keys))
                {
                    if (key.StartsWith(file + "|", StringComparison.Ordinal))
                    {
                        loadedImages.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Shrinks an image to fit maxWidth x maxHeight, keeping its aspect; never enlarges (the
        /// image itself is returned when it fits). The result carries author, licence and source.
        /// </summary>
        public Image resizeImage(Image im, int maxWidth, int maxHeight)
        {
            if (im == null)
            {
                return null;
            }
            ImageInfo info = readInfo(im);
            if (maxWidth <= 0 || maxHeight <= 0 || (im.Width <= maxWidth && im.Height <= maxHeight))
            {
                im.Tag = info;
                return im;
            }
            double scale = Math.Min((double)maxWidth / im.Width, (double)maxHeight / im.Height);
            Bitmap result = new Bitmap(Math.Max(1, (int)Math.Round(im.Width * scale)), Math.Max(1, (int)Math.Round(im.Height * scale)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(im, 0, 0, result.Width, result.Height);
            }
            result.Tag = info;
            return result;
        }

        /// <summary>
        /// CenterImage when the image fits into the box, else Zoom.
        /// </summary>
        public PictureBoxSizeMode getSizeMode(PictureBox box, Image image)
        {
            if (image != null && image.Width <= box.ClientSize.Width && image.Height <= box.ClientSize.Height)
            {
                return PictureBoxSizeMode.CenterImage;
            }
            return PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Author, licence and source of an image as display lines; "" when there are none.
        /// </summary>
        public string getImageInformation(Image image)
        {
            string author, licence, source;
            getImageInformation(image, out author, out licence, out source);
            Translator translator = Config.Instance.Translator;
            return string.Join("\r\n", new[] {
                author == "" ? null : translator.translate("labelImgAuthor", "Autor:") + " " + author,
                licence == "" ? null : translator.translate("labelImgLicense", "Lizenz:") + " " + licence,
                source == "" ? null : translator.translate("labelImgSource", "Quelle:") + " " + source
            }.Where(line => line != null));
        }

        public void getImageInformation(Image image, out string author, out string licence, out string source)
        {
            ImageInfo info = image == null ? new ImageInfo() : readInfo(image);
            author = info.Author;
            licence = info.Licence;
            source = info.Source;
        }

        /// <summary>
        /// The information carried in Tag (set by resizeImage), else the EXIF tags of the image.
        /// </summary>
        private static ImageInfo readInfo(Image image)
        {
            return image.Tag as ImageInfo ?? new ImageInfo {
                Author = readTag(image, TagAuthor), Licence = readTag(image, TagLicence), Source = readTag(image, TagSource) };
        }

        private static string readTag(Image image, int id)
        {
            try
            {
                return image.PropertyIdList.Contains(id)
                    ? Encoding.UTF8.GetString(image.GetPropertyItem(id).Value).TrimEnd('\0').Trim() : "";
            }
            catch (Exception)
            {
                // Images without readable properties have no information.
                return "";
            }
        }

        /// <summary>
        /// Copies a picture into the image cache (shrunk to maxWidth x maxHeight when useMaxSize),
        /// with author, licence and source in the EXIF tags of a JPEG. A different file of the same
        /// name is kept: the copy then gets a number. Returns the full path of the cached file.
        /// </summary>
        public string copyImageToCache(string file, string source, string author, string licence, int maxWidth, int maxHeight, bool useMaxSize)
        {
            string cache = getImageCacheLocation();
            Directory.CreateDirectory(cache);
            byte[] data = File.ReadAllBytes(file);
            if (useMaxSize)
            {
                using (Image im = Image.FromStream(new MemoryStream(data)))
                {
                    Image small = resizeImage(im, maxWidth, maxHeight);
                    if (small != im)
                    {
                        MemoryStream ms = new MemoryStream();
                        small.Save(ms, im.RawFormat);
                        small.Dispose();
                        data = ms.ToArray();
                    }
                }
            }
            if (isJpgImage(file))
            {
                data = setExif(data, author, licence, source);
            }
            string target = Path.Combine(cache, Path.GetFileName(file));
            string baseName = Path.GetFileNameWithoutExtension(file);
            string ext = Path.GetExtension(file);
            bool sameFile = string.Equals(Path.GetFullPath(file), Path.GetFullPath(target), StringComparison.Ordinal);
            for (int i = 1; !sameFile && File.Exists(target); i++)
            {
                if (File.ReadAllBytes(target).SequenceEqual(data))
                {
                    return target;
                }
                target = Path.Combine(cache, baseName + "_" + i + ext);
            }
            File.WriteAllBytes(target, data);
            forgetLoadedImages(target);
            return target;
        }

        /// <summary>
        /// Stores edited author, licence and source in a cached JPEG (other files are left as they
        /// are).
        /// </summary>
        public void setImageInformation(string imageFile, string author, string licence, string source)
        {
            if (!isJpgImage(imageFile))
            {
                return;
            }
            File.WriteAllBytes(imageFile, setExif(File.ReadAllBytes(imageFile), author, licence, source));
            forgetLoadedImages(imageFile);
        }

        /// <summary>
        /// The JPEG with its Exif APP1 segment replaced by one holding the three tags (placed right
        /// after SOI; none when all are empty). Data that is not a JPEG is returned unchanged.
        /// </summary>
        private static byte[] setExif(byte[] jpeg, string author, string licence, string source)
        {
            if (jpeg.Length < 4 || jpeg[0] != 0xFF || jpeg[1] != 0xD8)
            {
                return jpeg;
            }
            MemoryStream result = new MemoryStream();
            result.Write(jpeg, 0, 2);
            byte[] exif = buildExifSegment(author, licence, source);
            result.Write(exif, 0, exif.Length);
            int p = 2;
            // Header segments up to the start of scan; an old Exif segment is left out.
            while (p + 4 <= jpeg.Length && jpeg[p] == 0xFF && jpeg[p + 1] != 0xDA)
            {
                int length = 2 + (jpeg[p + 2] << 8 | jpeg[p + 3]);
                bool isExif = jpeg[p + 1] == 0xE1 && length >= 10 && Encoding.ASCII.GetString(jpeg, p + 4, 4) == "Exif";
                if (!isExif)
                {
                    result.Write(jpeg, p, Math.Min(length, jpeg.Length - p));
                }
                p += length;
            }
            if (p < jpeg.Length)
            {
                result.Write(jpeg, p, jpeg.Length - p);
            }
            return result.ToArray();
        }

        /// <summary>
        /// An APP1 segment: "Exif\0\0", a little-endian TIFF header and IFD0 with the three tags as
        /// ASCII entries (UTF-8 text). Empty when all three are empty.
        /// </summary>
        private static byte[] buildExifSegment(string author, string licence, string source)
        {
            int[] ids = { TagSource, TagAuthor, TagLicence };
            byte[][] values = Array.ConvertAll(new[] { source, author, licence }, v => Encoding.UTF8.GetBytes((v ?? "") + "\0"));
            if (values.All(v => v.Length == 1))
            {
                return new byte[0];
            }
            MemoryStream tiff = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tiff);  // little endian
            w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0 });
            w.Write((short)ids.Length);
            int dataOffset = 8 + 2 + ids.Length * 12 + 4;
            for (int i = 0; i < ids.Length; i++)
            {
                w.Write((short)ids[i]);
                w.Write((short)2);  // ASCII
                w.Write(values[i].Length);
                // Up to four bytes stand in the entry itself, longer values after the directory.
                w.Write(values[i].Length <= 4 ? values[i].Concat(new byte[4 - values[i].Length]).ToArray() : BitConverter.GetBytes(dataOffset));
                dataOffset += values[i].Length <= 4 ? 0 : values[i].Length;
            }
            w.Write(0);  // no next IFD
            foreach (byte[] value in values.Where(v => v.Length > 4))
            {
                w.Write(value);
            }
            w.Flush();
            int length = 2 + 6 + (int)tiff.Length;
            byte[] header = { 0xFF, 0xE1, (byte)(length >> 8), (byte)length, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0 };
            return header.Concat(tiff.ToArray()).ToArray();
        }
    }
}
