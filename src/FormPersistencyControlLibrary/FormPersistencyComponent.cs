/*
 * Restores a form's bounds when it loads and records them when it closes, in one comma-separated
 * file under the user's application data folder that all windows share. A window made from
 * LastForm with MoveToNextCascadePosition set is offset from that window instead; with neither
 * source, the designed start position stays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FormPersistencyControlLibrary {
    /// <summary>
    /// Opens HostingForm where the last window closed, or cascaded below LastForm.
    /// </summary>
    public class FormPersistencyComponent : Component, ISupportInitialize {
        public FormPersistencyComponent(IContainer container) {
            container.Add(this);
        }

        public Form HostingForm { get; set; }
        /// <summary>The window this one is made from.</summary>
        public Form LastForm { get; set; }
        /// <summary>Open cascaded below and right of LastForm.</summary>
        public bool MoveToNextCascadePosition { get; set; }

        private static string BoundsFileName {
            get {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RuTast"), "FormBounds.txt");
            }
        }

        public void BeginInit() {
        }

        public void EndInit() {
            HostingForm.Load += HostingForm_Load;
            // FormClosing: Application.Exit under Mono raises no FormClosed.
            HostingForm.FormClosing += HostingForm_FormClosing;
        }

        private void HostingForm_Load(object sender, EventArgs e) {
            Rectangle bounds;
            if (LastForm != null && MoveToNextCascadePosition) {
                bounds = LastForm.Bounds;
                // E.g. a LastForm at (100, 100) with a caption height of 23 opens this form at
                // (123, 123), at the same size.
                bounds.Offset(SystemInformation.CaptionHeight, SystemInformation.CaptionHeight);
            } else if (File.Exists(BoundsFileName)) {
                int[] b = Array.ConvertAll(File.ReadAllText(BoundsFileName).Split(','), int.Parse);
                bounds = new Rectangle(b[0], b[1], b[2], b[3]);
            } else {
                return;
            }
            // Manual is needed, or the form's start position would override the bounds set here.
            HostingForm.StartPosition = FormStartPosition.Manual;
            HostingForm.Bounds = bounds;
        }

        private void HostingForm_FormClosing(object sender, FormClosingEventArgs e) {
            // RestoreBounds holds the normal bounds of a maximized or minimized window, so the
            // next window opens at that size rather than at the maximized size.
            Rectangle b = HostingForm.WindowState == FormWindowState.Normal ? HostingForm.Bounds : HostingForm.RestoreBounds;
            Directory.CreateDirectory(Path.GetDirectoryName(BoundsFileName));
            // Written as "X,Y,Width,Height", the order the load reads back; the window that closes
            // last decides the bounds used next.
            File.WriteAllText(BoundsFileName, b.X + "," + b.Y + "," + b.Width + "," + b.Height);
        }
    }
}
