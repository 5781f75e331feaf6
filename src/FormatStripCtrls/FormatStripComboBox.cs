using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormatStripCtrls {
    /// <summary>
    /// Format bar combo box that applies its value to the selection of RichTextBoxCtrl and shows
    /// the selection's value.
    /// </summary>
    public class FormatStripComboBox : ToolStripComboBox, ISupportInitialize {
        private RichTextBox richTextBoxCtrl;
        /// <summary>
        /// Set while the designer fills the box or UpdateInterface shows the selection, when a
        /// change of the selected item is not applied.
        /// </summary>
        private bool updating;
        /// <summary>
        /// The text last shown for the selection; a typed text differing from it is applied.
        /// </summary>
        private string shown;

        /// <summary>
        /// The editor whose selection the box acts on and follows.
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

        public void BeginInit() {
            updating = true;
        }

        public void EndInit() {
            updating = false;
            shown = Text;
        }

        /// <summary>
        /// Shows the selection's value; empty when the selection mixes fonts.
        /// </summary>
        public void UpdateInterface() {
            Font f = richTextBoxCtrl.SelectionFont;
            string value = f == null ? "" : ValueOf(f);
            bool wasUpdating = updating;
            updating = true;
            SelectedIndex = FindStringExact(value);
            if (SelectedIndex < 0) {
                Text = value;
            }
            updating = wasUpdating;
            shown = Text;
        }

        /// <summary>
        /// The value the box shows for the font f.
        /// </summary>
        protected virtual string ValueOf(Font f) {
            return "";
        }

        /// <summary>
        /// The font f changed to the value text, or null when text is not a valid value.
        /// </summary>
        protected virtual Font Change(Font f, string text) {
            return null;
        }

        /// <summary>
        /// Applies the box's text to the selection when it is valid, then shows the selection.
        /// </summary>
        protected void ApplyText() {
            Font f = richTextBoxCtrl.SelectionFont ?? richTextBoxCtrl.Font;
            Font changed = Change(f, Text);
            if (changed != null) {
                richTextBoxCtrl.SelectionFont = changed;
            }
            UpdateInterface();
        }

        /// <summary>
        /// Applies a typed text on Enter or when the box is left.
        /// </summary>
        protected void ApplyTyped() {
            if (Text != shown) {
                ApplyText();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            if (!updating) {
                ApplyText();
            }
        }

        private void RichTextBoxCtrl_SelectionChanged(object sender, EventArgs e) {
            UpdateInterface();
        }
    }

    /// <summary>
    /// Font family of the selection; a chosen family keeps the size and style.
    /// </summary>
    public class ComboBoxFontName : FormatStripComboBox {
        protected override string ValueOf(Font f) {
            return FormatStripButton.FamilyName(f);
        }

        protected override Font Change(Font f, string text) {
            return text.Length == 0 ? null : new Font(text, f.SizeInPoints, f.Style);
        }
    }

    /// <summary>
    /// Font size of the selection in points: chosen from the list, or typed and applied on
    /// Enter or when the box is left. A size that is not a positive number is not applied.
    /// </summary>
    public class ComboBoxFontSize : FormatStripComboBox {
        protected override string ValueOf(Font f) {
            return f.SizeInPoints.ToString();
        }

        protected override Font Change(Font f, string text) {
            float size;
            if (!Single.TryParse(text, out size) || size <= 0) {
                return null;
            }
            return new Font(FormatStripButton.FamilyName(f), size, f.Style);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) {
                ApplyTyped();
            }
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            ApplyTyped();
        }
    }
}
