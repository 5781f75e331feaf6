using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormatStripCtrls {
    /// <summary>
    /// Format bar button that toggles a font style on the selection of RichTextBoxCtrl and is
    /// checked while the selection has it.
    /// </summary>
    public class FormatStripButton : ToolStripButton {
        private RichTextBox richTextBoxCtrl;
        private readonly FontStyle fontStyle;

        public FormatStripButton() : this(FontStyle.Regular) {
        }

        protected FormatStripButton(FontStyle fontStyle) {
            this.fontStyle = fontStyle;
        }

        /// <summary>
        /// The editor whose selection the button acts on and follows.
        /// </summary>
        public RichTextBox RichTextBoxCtrl {
            get { return richTextBoxCtrl; }
            set {
                if (richTextBoxCtrl != null) {
                    richTextBoxCtrl.SelectionChanged -= RichTextBoxCtrl_SelectionChanged;
                }
                richTextBoxCtrl = value;
                if (richTextBoxCtrl != null) {
                    richTextBoxCtrl.SelectionChanged += RichTextBoxCtrl_SelectionChanged;
                }
            }
        }

        /// <summary>
        /// Shows the selection's state: Checked while the whole selection has the style.
        /// </summary>
        public virtual void UpdateInterface() {
            Font f = richTextBoxCtrl.SelectionFont;
            Checked = f != null && (f.Style & fontStyle) != 0;
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            Toggle();
            UpdateInterface();
        }

        /// <summary>
        /// Sets the style on the selection, or takes it off when the button is checked. A
        /// selection of mixed fonts (SelectionFont null) gets the editor's font.
        /// </summary>
        protected virtual void Toggle() {
            Font f = richTextBoxCtrl.SelectionFont ?? richTextBoxCtrl.Font;
            FontStyle style = Checked ? f.Style & ~fontStyle : f.Style | fontStyle;
            richTextBoxCtrl.SelectionFont = new Font(FamilyName(f), f.SizeInPoints, style);
        }

        /// <summary>
        /// The family the font was asked for; Mono's Name gives the substitute it drew with.
        /// </summary>
        internal static string FamilyName(Font f) {
            return String.IsNullOrEmpty(f.OriginalFontName) ? f.Name : f.OriginalFontName;
        }

        private void RichTextBoxCtrl_SelectionChanged(object sender, EventArgs e) {
            UpdateInterface();
        }
    }

    public class FormatStripButtonBold : FormatStripButton {
        public FormatStripButtonBold() : base(FontStyle.Bold) {
        }
    }

    public class FormatStripButtonItalic : FormatStripButton {
        public FormatStripButtonItalic() : base(FontStyle.Italic) {
        }
    }

    public class FormatStripButtonUnderline : FormatStripButton {
        public FormatStripButtonUnderline() : base(FontStyle.Underline) {
        }
    }

    /// <summary>
    /// Toggles the bullet of the selected paragraphs; Checked shows SelectionBullet.
    /// </summary>
    public class FormatStripButtonBullet : FormatStripButton {
        public override void UpdateInterface() {
            Checked = RichTextBoxCtrl.SelectionBullet;
        }

        protected override void Toggle() {
            RichTextBoxCtrl.SelectionBullet = !RichTextBoxCtrl.SelectionBullet;
        }
    }
}
