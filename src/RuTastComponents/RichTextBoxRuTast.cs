using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BraretiaGlobal;

namespace RuTastComponents {
    /// <summary>
    /// Rich text box that types the characters of a translated keyboard layout and prints itself.
    /// </summary>
    public class RichTextBoxRuTast : RichTextBox {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        private const uint MAPVK_VK_TO_VSC = 0;
        /// <summary>
        /// The active layout; keys are translated when it is not auto.
        /// </summary>
        public KeyboardLayoutWithAuto keyboardLayoutWithAuto;
        /// <summary>
        /// The layout's key of the last WM_KEYDOWN, to be typed by the WM_CHAR that follows; null = none.
        /// </summary>
        private KeyboardKey typedKey;
        private static IntPtr display;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern int XkbGetState(IntPtr display, uint deviceSpec, byte[] state);

        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_KEYDOWN) {
                KeyboardLayoutWithAuto layout = keyboardLayoutWithAuto;
                bool translate = layout != null && !layout.auto && (ModifierKeys & (Keys.Control | Keys.Alt)) == 0;
                // Under Mono lParam holds the X keycode, so the scan code comes from the virtual key.
                typedKey = translate ? layout.keyboardLayout[(int)BraretiaAPI.MapVirtualKey((uint)m.WParam.ToInt64(), MAPVK_VK_TO_VSC)] : null;
            } else if (m.Msg == WM_CHAR && typedKey != null) {
                char c = typedKey.character;
                bool shift = (ModifierKeys & Keys.Shift) != 0;
                if (CapsLock() && Char.IsLetter(c) && Char.ToUpper(c) == typedKey.shiftCharacter) {
                    shift = !shift;
                }
                c = shift ? typedKey.shiftCharacter : c;
                if (c != '\0') {
                    m.WParam = (IntPtr)c;
                }
                typedKey = null;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Mono's X11 driver does not report Caps Lock, so there the X server's locked modifiers are read.
        /// </summary>
        private static bool CapsLock() {
            if (Environment.OSVersion.Platform != PlatformID.Unix) {
                return IsKeyLocked(Keys.CapsLock);
            }
            if (display == IntPtr.Zero) {
                display = XOpenDisplay(IntPtr.Zero);
            }
            byte[] state = new byte[32];
            XkbGetState(display, 0x100 /*XkbUseCoreKbd*/, state);
            return (state[9 /*locked_mods*/] & 2 /*LockMask*/) != 0;
        }

        /// <summary>
        /// Draws the text from charFrom that fits in e.MarginBounds, each paragraph in its font if
        /// it has one, else in Font; returns the index of the first character not printed. The
        /// fonts are read from a copy, so that this box's selection stays and raises no events.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e) {
            string text = Text;
            RectangleF page = e.MarginBounds;
            if (e.Graphics.DpiX != 96) {
                // On a printer Mono draws text 100/72 larger than it measures it in Display units;
                // in points both agree. A preview page is a 96 dpi image in hundredths of an inch.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                page = new RectangleF(page.X * 0.72f, page.Y * 0.72f, page.Width * 0.72f, page.Height * 0.72f);
            }
            float y = page.Top;
            int i = charFrom;
            using (RichTextBox copy = new RichTextBox())
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.LineLimit }) {
                copy.Rtf = Rtf;
                while (i < charTo) {
                    int end = text.IndexOf('\n', i, charTo - i);
                    end = end < 0 ? charTo : end;
                    copy.Select(i, end - i);
                    Font font = copy.SelectionFont ?? Font;
                    string paragraph = text.Substring(i, end - i), measured = paragraph.Length == 0 ? " " : paragraph;
                    RectangleF rest = new RectangleF(page.Left, y, page.Width, page.Bottom - y);
                    int fitted, lines;
                    SizeF size = e.Graphics.MeasureString(measured, font, rest.Size, format, out fitted, out lines);
                    // A paragraph that does not fit ends the page, unless nothing fits on a whole page.
                    if (fitted < measured.Length && (fitted > 0 || y > page.Top)) {
                        e.Graphics.DrawString(paragraph.Substring(0, fitted), font, brush, rest, format);
                        i += fitted;
                        break;
                    }
                    e.Graphics.DrawString(paragraph, font, brush, rest, format);
                    y += size.Height;
                    i = Math.Min(end + 1, charTo);
                }
            }
            return i;
        }
    }
}
