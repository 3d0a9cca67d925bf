using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HistoryDrawing
{
	/// <summary>
	/// DPI scaling of forms and controls. The factor is the screen DPI divided by 96, the DPI the
	/// designer files were made for.
	/// </summary>
	public class ScaleHelper
	{
		private static SizeF scaleFactor = SizeF.Empty;
		private static readonly Font defaultFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

		private readonly List<Control> controls = new List<Control>();

		/// <summary>
		/// The control whose designer code is watched; only what controlAdded reports is kept.
		/// </summary>
		public ScaleHelper(Control control)
		{
		}

		/// <summary>
		/// Screen DPI / 96, read once. Falls back to 1 when the screen can't be asked.
		/// </summary>
		public static SizeF ScaleFactor
		{
			get
			{
				if (scaleFactor.IsEmpty)
				{
					try
					{
						using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
						{
							scaleFactor = new SizeF(g.DpiX / 96F, g.DpiY / 96F);
						}
					}
					catch (Exception)
					{
						scaleFactor = new SizeF(1F, 1F);
					}
				}
				return scaleFactor;
			}
		}

		/// <summary>
		/// The designer font, unscaled.
		/// </summary>
		public static Font DefaultFont
		{
			get { return defaultFont; }
		}

		public static Font DefaultFontScaled
		{
			get { return rescaleFont(defaultFont); }
		}

		public static Font rescaleFont(Font font)
		{
			if (ScaleFactor.Height == 1F)
			{
				return font;
			}
			return new Font(font.FontFamily, font.Size * ScaleFactor.Height, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
		}

		public static int rescaleWidth(int width)
		{
			return (int)Math.Round(width * ScaleFactor.Width);
		}

		public static int rescaleHeight(int height)
		{
			return (int)Math.Round(height * ScaleFactor.Height);
		}

		/// <summary>
		/// Hook to ControlAdded of the control while its designer code runs.
		/// </summary>
		public void controlAdded(object sender, ControlEventArgs e)
		{
			controls.Add(e.Control);
		}

		/// <summary>
		/// Rescales the fonts of the remembered controls and of those of their children that set
		/// a font of their own (the others inherit the rescaled one).
		/// </summary>
		public void rescale()
		{
			if (ScaleFactor.Height == 1F)
			{
				return;
			}
			foreach (Control c in controls)
			{
				rescale(c, true);
			}
		}

		private void rescale(Control c, bool remembered)
		{
			if (remembered || c.Parent == null || c.Font != c.Parent.Font)
			{
				c.Font = rescaleFont(c.Font);
			}
			foreach (Control child in c.Controls)
			{
				rescale(child, false);
			}
		}
	}
}
