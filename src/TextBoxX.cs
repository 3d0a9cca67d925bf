/*
 * Paints a gray "x" near the right edge of a TextBox while it holds text and has focus or the
 * mouse, and empties the box when that glyph is clicked. Event handlers keep three flags up to
 * date. WndProc reads them after every message, draws the glyph into the window DC and stores its
 * measured size in lastSize. Click and MouseMove hit-test against that size, so they do nothing
 * until a draw has set it. Clearing raises Cleared.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace HistoryExplorer
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            // Handlers are attached only on Windows outside Wine. Elsewhere the flags stay false
            // and WndProc skips drawing entirely.
            if (Environment.OSVersion.Platform != PlatformID.Unix && 
                Environment.OSVersion.Platform != PlatformID.MacOSX &&
                !HistoryUtils.Config.Instance.RunsOnWine)
            {
                TextChanged += new EventHandler(TextBoxEx_TextChanged);
                GotFocus += new EventHandler(TextBoxEx_GotFocus);
                LostFocus += new EventHandler(TextBoxEx_LostFocus);
                MouseEnter += new EventHandler(TextBoxEx_MouseEnter);
                MouseLeave += new EventHandler(TextBoxEx_MouseLeave);
                MouseMove += new MouseEventHandler(TextBoxEx_MouseMove);
                Click += new EventHandler(TextBoxEx_Click);
            }
        }

        void TextBoxEx_Click(object sender, EventArgs e)
        {
            MouseEventArgs mea = e as MouseEventArgs;
            // An empty lastSize means no glyph is currently drawn. The hit box is full height,
            // lastSize.Width wide, and ends 3 pixels before the right edge. For example, with
            // Width 100 and glyph width 8, X runs from 89 to 97.
            if (mea != null && lastSize != SizeF.Empty)
            {
                RectangleF rect = new RectangleF(Width - lastSize.Width - 3, 0, lastSize.Width, Height);
                if (rect.Contains(mea.X, mea.Y))
                {
                    // Setting Text fires TextChanged, which clears haveText, so later messages
                    // reset lastSize instead of drawing.
                    Text = "";
                    if (Cleared != null)
                        Cleared(this, new EventArgs());
                }
            }
        }

        void TextBoxEx_MouseMove(object sender, EventArgs e)
        {
            haveMouse = true;
            MouseEventArgs mea = e as MouseEventArgs;
            if (mea != null && lastSize != SizeF.Empty)
            {
                // This uses the same rectangle as the click test, so the arrow cursor marks
                // exactly the clickable area.
                RectangleF rect = new RectangleF(Width - lastSize.Width - 3, 0, lastSize.Width, Height);
                if (rect.Contains(mea.X, mea.Y))
                    setCursor(Cursors.Arrow);
                else
                    setCursor(Cursors.IBeam);
            }
            else
            {
                setCursor(Cursors.IBeam);
            }
            
        }

        private void setCursor(Cursor c)
        {
            // The cursor is assigned only when it changes, rather than on every mouse move.
            if (Cursor != c)
                Cursor = c;
        }

        void TextBoxEx_MouseLeave(object sender, EventArgs e)
        {
            haveMouse = false;
        }

        void TextBoxEx_MouseEnter(object sender, EventArgs e)
        {
            haveMouse = true;;
        }

        void TextBoxEx_LostFocus(object sender, EventArgs e)
        {
            haveFocus = false;
        }

        void TextBoxEx_GotFocus(object sender, EventArgs e)
        {
            haveFocus = true;
        }

        void TextBoxEx_TextChanged(object sender, EventArgs e)
        {
            haveText = Text != "";
        }

        bool haveMouse = false;
        bool haveFocus = false;
        bool haveText = false;

        [DllImport("user32", EntryPoint = "GetWindowDC")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the glyph lands on top of whatever the message
            // painted.
            base.WndProc(ref m);
            if (Environment.OSVersion.Platform != PlatformID.Unix && 
                Environment.OSVersion.Platform != PlatformID.MacOSX &&
                !HistoryUtils.Config.Instance.RunsOnWine)
            {
                if (haveMouse || haveFocus)
                {
                    if (haveText)
                    {
                        // A window DC covers the whole window, border included, so the drawing
                        // coordinates are window-relative.
                        IntPtr dc = GetWindowDC(Handle);
                        try
                        {
                            using (Graphics g = Graphics.FromHdc(dc))
                            {
                                lastSize = g.MeasureString("x", Font);
                                g.DrawString("x", Font, Brushes.Gray, Width - lastSize.Width - 3, Height / 2 - lastSize.Height / 2);
                            }
                        }
                        finally
                        {
                            // Runs even if drawing throws, so the DC is always returned.
                            ReleaseDC(Handle, dc);
                        }
                    }
                    else
                        lastSize = SizeF.Empty;
                }
                else
                    lastSize = SizeF.Empty;
            }
        }
        public event EventHandler Cleared;
        /// <summary>
        /// WndProc writes this field, and Click and MouseMove read it to locate the glyph.
        /// </summary>
        SizeF lastSize = SizeF.Empty;
    }
}
