/*
 * Draws the main block of a PC keyboard as child key controls built from the rows table, each
 * holding its scan code. Positions are kept in quarter-key units in each key's cell and turned
 * into pixels by PlaceKeys whenever the key size, gap or offset changes. Keys paint themselves by
 * asking their parent for the characters of the active and passive layout of KeyboardPair, so the
 * display setters only invalidate the keys. Key clicks and double clicks are passed on through the
 * control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RuTastComponents {
    /// <summary>
    /// The main block of a PC keyboard; each key shows the characters of both layouts of a pair.
    /// </summary>
    public class KeyboardControl : UserControl {
        // One string per row: hex scan code, ":width" in quarter keys if not 4; "-n" is a gap of n quarters.
        private static readonly string[] rows = {
            "29 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E:8",
            "0F:6 10 11 12 13 14 15 16 17 18 19 1A 1B 2B:6",
            "-7 1E 1F 20 21 22 23 24 25 26 27 28 1C:9",
            "-9 2C 2D 2E 2F 30 31 32 33 34 35",
            "-15 39:25" };
        private Size keySize = new Size(33, 33);
        private Size keyIndent;
        private Point offset = new Point(3, 3);
        private ActiveKeyboardLayout activeText;
        private Color activeColor = Color.Blue;
        private Font activeFont;
        private Color passiveColor = Color.Black;
        private Font passiveFont;
        private ContextMenuStrip contextMenuStripKey;
        private KeyboardPair keyboardPair;

        public event EventHandler KeyClick;
        public event EventHandler DoubleKeyClick;

        public KeyboardControl() {
            SetStyle(ControlStyles.Selectable, false);
            for (int row = 0; row < rows.Length; row++) {
                int x = 0;
                foreach (string token in rows[row].Split(' ')) {
                    // A gap token is negative, so subtracting it moves x right; e.g. "-7" parses
                    // to -7 and x goes from 0 to 7 quarters.
                    if (token[0] == '-') {
                        x -= int.Parse(token);
                        continue;
                    }
                    string[] part = token.Split(':');
                    // A width of 4 quarters is a normal key, so ":8" is twice as wide.
                    int width = part.Length > 1 ? int.Parse(part[1]) : 4;
                    KeyboardKeyControl key = new KeyboardKeyControl();
                    key.Scancode = Convert.ToInt32(part[0], 16);
                    // Only Backspace, Tab and Enter carry a name; other keys show only layout
                    // characters.
                    key.Text = key.Scancode == 0x0E ? "Backspace" : key.Scancode == 0x0F ? "Tab" : key.Scancode == 0x1C ? "Enter" : "";
                    key.cell = new Rectangle(x, row, width, 1);
                    // The events are tested at click time, so subscribers added after construction
                    // are reached; sender is the key control.
                    key.Click += delegate(object sender, EventArgs e) { if (KeyClick != null) KeyClick(sender, e); };
                    key.DoubleClick += delegate(object sender, EventArgs e) { if (DoubleKeyClick != null) DoubleKeyClick(sender, e); };
                    Controls.Add(key);
                    x += width;
                }
            }
            PlaceKeys();
            // Fifteen keys wide because the widest rows add up to 60 quarters, e.g. 13 keys of 4
            // plus Backspace's 8; the size is set only here and leaves out KeyIndent.
            Size = new Size(offset.X * 2 + keySize.Width * 15, offset.Y * 2 + keySize.Height * rows.Length);
        }

        public Size KeySize { get { return keySize; } set { keySize = value; PlaceKeys(); } }
        /// <summary>Gap between keys.</summary>
        public Size KeyIndent { get { return keyIndent; } set { keyIndent = value; PlaceKeys(); } }
        /// <summary>Position of the first key.</summary>
        public Point Offset { get { return offset; } set { offset = value; PlaceKeys(); } }
        /// <summary>The layout of KeyboardPair shown in ActiveFont and ActiveColor.</summary>
        public ActiveKeyboardLayout ActiveText { get { return activeText; } set { activeText = value; RepaintKeys(); } }
        public Color ActiveColor { get { return activeColor; } set { activeColor = value; RepaintKeys(); } }
        /// <summary>
        /// Without a font of its own the control's Font is used.
        /// </summary>
        public Font ActiveFont { get { return activeFont ?? Font; } set { activeFont = value; RepaintKeys(); } }
        public Color PassiveColor { get { return passiveColor; } set { passiveColor = value; RepaintKeys(); } }
        public Font PassiveFont { get { return passiveFont ?? Font; } set { passiveFont = value; RepaintKeys(); } }
        /// <summary>The pair shown; null shows keys without characters.</summary>
        public KeyboardPair KeyboardPair { get { return keyboardPair; } set { keyboardPair = value; RepaintKeys(); } }

        /// <summary>The context menu of every key.</summary>
        public ContextMenuStrip ContextMenuStripKey {
            get { return contextMenuStripKey; }
            set {
                contextMenuStripKey = value;
                // All keys exist from the constructor on, so each gets the menu.
                foreach (Control key in Controls) {
                    key.ContextMenuStrip = value;
                }
            }
        }

        private void PlaceKeys() {
            // One step is a key plus its gap; with 33-pixel keys and no gap, a key at cell X 8
            // starts at 3 + 8*33/4 = 69, and Tab's 6 quarters give 6*33/4 = 49 pixels, as integer
            // division rounds down.
            int stepX = keySize.Width + keyIndent.Width, stepY = keySize.Height + keyIndent.Height;
            foreach (KeyboardKeyControl key in Controls) {
                Rectangle cell = key.cell;
                // Subtracting the gap from the width leaves the gap free between neighbours; each
                // row lies one step below the last.
                key.Bounds = new Rectangle(offset.X + cell.X * stepX / 4, offset.Y + cell.Y * stepY,
                    cell.Width * stepX / 4 - keyIndent.Width, keySize.Height);
            }
        }

        private void RepaintKeys() {
            foreach (Control key in Controls) {
                key.Invalidate();
            }
        }

        /// <summary>
        /// The character a key shows for the active or the passive layout; capitals for letters.
        /// </summary>
        internal string Label(int scanCode, bool active) {
            // The passive layout is read at 1 minus the active index, the other of the two; a null
            // pair or layout gives an empty label.
            KeyboardLayoutWithAuto layout = keyboardPair == null ? null : keyboardPair.keyboardLayouts[active ? (int)activeText : 1 - (int)activeText];
            if (layout == null) {
                return "";
            }
            KeyboardKey key = layout.keyboardLayout[scanCode];
            // Shows the shift character when it is the capital of the plain one, so q/Q shows Q
            // while 1/! shows 1; a '\0' character gives an empty label.
            char c = Char.ToUpper(key.character) == key.shiftCharacter ? key.shiftCharacter : key.character;
            return c == '\0' ? "" : c.ToString();
        }
    }

    /// <summary>
    /// A key of KeyboardControl; it takes no focus, so clicking it leaves the focus in the editor.
    /// </summary>
    public class KeyboardKeyControl : Control {
        /// <summary>Column, row and width in quarter keys.</summary>
        internal Rectangle cell;

        public KeyboardKeyControl() {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public int Scancode { get; set; }

        protected override void OnPaint(PaintEventArgs e) {
            // The button face is drawn first so the text lies on top; outside a KeyboardControl
            // only the blank face is drawn.
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, ButtonState.Normal);
            KeyboardControl keyboard = Parent as KeyboardControl;
            if (keyboard == null) {
                return;
            }
            // The active character goes top left, the passive one bottom right and the key name in
            // the centre, inside a small margin.
            Rectangle r = Rectangle.Inflate(ClientRectangle, -3, -2);
            using (Brush active = new SolidBrush(keyboard.ActiveColor), passive = new SolidBrush(keyboard.PassiveColor))
            using (StringFormat far = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) {
                e.Graphics.DrawString(keyboard.Label(Scancode, true), keyboard.ActiveFont, active, r);
                e.Graphics.DrawString(keyboard.Label(Scancode, false), keyboard.PassiveFont, passive, r, far);
                e.Graphics.DrawString(Text, keyboard.PassiveFont, passive, r, center);
            }
        }
    }
}
