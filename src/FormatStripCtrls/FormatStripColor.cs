using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormatStripCtrls {
    /// <summary>
    /// Format bar button that lets the user pick a colour and raises ColorPick with it.
    /// </summary>
    public class FormatStripColor : ToolStripSplitButton {
        public delegate void ColorPickDelegate(object sender, ColorPickArgs e);

        /// <summary>
        /// Raised with the colour the user confirmed in the colour dialog.
        /// </summary>
        public event ColorPickDelegate ColorPick;

        private readonly ColorDialog colorDialog = new ColorDialog();
        private readonly int arrowWidth;

        public FormatStripColor() {
            arrowWidth = DropDownButtonWidth;
        }

        /// <summary>
        /// Whether the drop-down arrow part of the button is shown.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowDropDownArrow {
            get { return DropDownButtonWidth != 0; }
            set { DropDownButtonWidth = value ? arrowWidth : 0; }
        }

        protected override void OnButtonClick(EventArgs e) {
            base.OnButtonClick(e);
            if (colorDialog.ShowDialog() == DialogResult.OK && ColorPick != null) {
                ColorPick(this, new ColorPickArgs(colorDialog.Color));
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                colorDialog.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The colour picked with FormatStripColor.
    /// </summary>
    public class ColorPickArgs : EventArgs {
        public Color clr;

        public ColorPickArgs(Color clr) {
            this.clr = clr;
        }
    }
}
