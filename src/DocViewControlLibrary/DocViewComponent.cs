/*
 * Connects one window to a shared Doc. EndInit wires the File and Window menu items, the toolbar
 * buttons and the hosting form's closing events, so the designer must set those properties before
 * EndInit runs. New documents and windows come from the Doc's MultiSDIDocList. Opening and saving
 * go through Doc.Load and Doc.Save and record the file with MruManager. Data set here is passed on
 * to the document's other views.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using MruLibrary;

namespace DocViewControlLibrary {
    /// <summary>
    /// One window's view of a Doc: wires the File and Window menu items it is given, keeps the
    /// title, asks to save when the document's last view closes.
    /// </summary>
    public class DocViewComponent : Component, ISupportInitialize {
        /// <summary>
        /// Null until the Doc setter runs; Data, Modified, UpdateTitle and the click handlers read
        /// it without a check, so a Doc must be attached before any of them is used.
        /// </summary>
        private Doc doc;
        /// <summary>
        /// The caption the form was designed with, taken in EndInit; UpdateTitle appends it after
        /// the document name.
        /// </summary>
        private string title;

        public DocViewComponent(IContainer container) {
            container.Add(this);
        }

        /// <summary>Save without asking when the last view of a modified document closes.</summary>
        public bool AutosaveOnClosing { get; set; }
        public Form HostingForm { get; set; }
        public MruManager MruManager { get; set; }
        public ToolStripMenuItem FileNewMenuItem { get; set; }
        public ToolStripMenuItem FileOpenMenuItem { get; set; }
        public ToolStripMenuItem FileSaveMenuItem { get; set; }
        public ToolStripMenuItem FileSaveAsMenuItem { get; set; }
        public ToolStripMenuItem WindowDocumentMenuItem { get; set; }
        public ToolStripMenuItem WindowNewWindowsMenuItem { get; set; }
        public ToolStripButton FileNewToolStripButton { get; set; }
        public ToolStripButton FileOpenToolStripButton { get; set; }
        public ToolStripButton FileSaveToolStripButton { get; set; }

        /// <summary>Raised with UpdateViewEventArgs when the view must show new data.</summary>
        public event EventHandler UpdateView;

        /// <summary>The document; setting it registers this view in its ViewList.</summary>
        public Doc Doc {
            get { return doc; }
            set {
                // Leaving the old document first makes its remaining views renumber their titles.
                if (doc != null) {
                    doc.ViewList.Remove(this);
                    doc.UpdateTitles();
                }
                doc = value;
                if (doc != null) {
                    // The view is added before UpdateTitles, so its index counts in the ":n"
                    // suffixes of all views of the document.
                    doc.ViewList.Add(this);
                    doc.UpdateTitles();
                }
            }
        }

        /// <summary>The document's file; "" while unnamed. The designer sets it before there is a Doc.</summary>
        public string FileName {
            get { return doc == null ? "" : doc.FileName; }
            set {
                // Before a Doc exists the value is dropped.
                if (doc != null) {
                    doc.FileName = value;
                    doc.UpdateTitles();
                }
            }
        }

        /// <summary>The document's data; setting it updates the document's other views.</summary>
        public object Data {
            get { return doc.Data; }
            set {
                doc.Data = value;
                // Passing this as except keeps the view that produced the change from being
                // reloaded with its own data.
                doc.UpdateViews(this);
            }
        }

        public bool Modified {
            get { return doc.Modified; }
            set { doc.Modified = value; }
        }

        public void BeginInit() {
        }

        public void EndInit() {
            // Every property used here must be non-null when EndInit runs; a menu item and its
            // toolbar button share one handler.
            FileNewMenuItem.Click += FileNew_Click;
            FileNewToolStripButton.Click += FileNew_Click;
            FileOpenMenuItem.Click += FileOpen_Click;
            FileOpenToolStripButton.Click += FileOpen_Click;
            FileSaveMenuItem.Click += FileSave_Click;
            FileSaveToolStripButton.Click += FileSave_Click;
            FileSaveAsMenuItem.Click += FileSaveAs_Click;
            WindowNewWindowsMenuItem.Click += WindowNewWindow_Click;
            // A menu item without items does not open, so the list is also made when its menu opens.
            WindowDocumentMenuItem.DropDownOpening += WindowDocument_DropDownOpening;
            ((ToolStripMenuItem)WindowDocumentMenuItem.OwnerItem).DropDownOpening += WindowDocument_DropDownOpening;
            HostingForm.FormClosing += HostingForm_FormClosing;
            HostingForm.FormClosed += HostingForm_FormClosed;
            title = HostingForm.Text;
        }

        /// <summary>
        /// Opens the file in this window while it holds a new, unmodified document, else in a new
        /// window.
        /// </summary>
        public void FileOpen(string fileName) {
            // The full path keeps the title and the MRU entry correct for a relative name, such as
            // one given on the command line.
            fileName = Path.GetFullPath(fileName);
            DocViewComponent view = this;
            // This window is reused only while its document is unnamed and unmodified; otherwise a
            // new document and window are made from this view.
            if (Modified || FileName != "") {
                view = doc.MultiSDIDocList.NewDocument(this);
            }
            // Load fills every view of the target document before a new window is shown.
            view.doc.Load(fileName);
            MruManager.AddFile(fileName);
            // A reused window is already visible or is shown by its caller, as OnCreateMainForm
            // does after FileOpen, so only a new one is shown here.
            if (view != this) {
                view.HostingForm.Show();
            }
        }

        internal void OnUpdateView(UpdateViewEventArgs e) {
            if (UpdateView != null) {
                UpdateView(this, e);
            }
        }

        private string DocName {
            get { return FileName == "" ? "Untitled" : Path.GetFileName(FileName); }
        }

        internal void UpdateTitle() {
            string name = DocName;
            // With more than one view, the 1-based position in ViewList is appended: the second of
            // two windows of a modified a.rtf reads "a.rtf:2 * - " followed by title.
            if (doc.ViewList.Count > 1) {
                name += ":" + (doc.ViewList.IndexOf(this) + 1);
            }
            HostingForm.Text = name + (Modified ? " *" : "") + " - " + title;
        }

        private void FileNew_Click(object sender, EventArgs e) {
            doc.MultiSDIDocList.NewDocument(this).HostingForm.Show();
        }

        private void FileOpen_Click(object sender, EventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = doc.MultiSDIDocList.FileFilter;
                if (dialog.ShowDialog(HostingForm) == DialogResult.OK) {
                    FileOpen(dialog.FileName);
                }
            }
        }

        private void FileSave_Click(object sender, EventArgs e) {
            // An unnamed document asks for a name like Save As; a named one is written in place.
            Save(FileName == "");
        }

        private void FileSaveAs_Click(object sender, EventArgs e) {
            Save(true);
        }

        /// <summary>Saves, asking for a name when askName; false if the dialog was cancelled.</summary>
        private bool Save(bool askName) {
            string fileName = FileName;
            if (askName) {
                using (SaveFileDialog dialog = new SaveFileDialog()) {
                    dialog.Filter = doc.MultiSDIDocList.FileFilter;
                    // Only the file part is proposed, which is empty for an unnamed document.
                    dialog.FileName = Path.GetFileName(fileName);
                    if (dialog.ShowDialog(HostingForm) != DialogResult.OK) {
                        return false;
                    }
                    fileName = dialog.FileName;
                }
            }
            doc.Save(fileName);
            MruManager.AddFile(fileName);
            return true;
        }

        private void WindowNewWindow_Click(object sender, EventArgs e) {
            // The new view shares doc, so the Doc setter gives all its views ":n" title suffixes.
            DocViewComponent view = doc.MultiSDIDocList.NewView(doc, this);
            // NewView attaches the document but sends the window no data, so it is filled here;
            // null data leaves it empty.
            if (Data != null) {
                view.OnUpdateView(new UpdateViewEventArgs(Data));
            }
            view.HostingForm.Show();
        }

        private void WindowDocument_DropDownOpening(object sender, EventArgs e) {
            // The list is rebuilt at each opening from every view of every document, with this
            // window's entry checked.
            WindowDocumentMenuItem.DropDownItems.Clear();
            foreach (Doc d in doc.MultiSDIDocList.Items) {
                foreach (DocViewComponent view in d.ViewList) {
                    // form is captured per item, so each click activates its own window.
                    Form form = view.HostingForm;
                    ToolStripMenuItem item = new ToolStripMenuItem(form.Text);
                    item.Checked = view == this;
                    item.Click += delegate {
                        // A minimized window is restored first so that it comes into view when
                        // activated.
                        if (form.WindowState == FormWindowState.Minimized) {
                            form.WindowState = FormWindowState.Normal;
                        }
                        form.BringToFront();
                        form.Activate();
                    };
                    WindowDocumentMenuItem.DropDownItems.Add(item);
                }
            }
        }

        private void HostingForm_FormClosing(object sender, FormClosingEventArgs e) {
            // On exit all views close at once: the document's first view asks.
            bool last = e.CloseReason == CloseReason.ApplicationExitCall ? doc.ViewList[0] == this : doc.ViewList.Count == 1;
            // Outside application exit, only the document's last open view asks, e.g. closing one
            // of two windows of a modified document closes silently.
            if (!last || !Modified) {
                return;
            }
            if (!AutosaveOnClosing) {
                DialogResult answer = MessageBox.Show(HostingForm, "Save changes to " + DocName + "?", title,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // The window closes without saving and the changes are dropped.
                if (answer == DialogResult.No) {
                    return;
                }
                if (answer == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                }
            }
            // Save returns false when its dialog is cancelled, so the window stays open until the
            // document is saved or discarded.
            e.Cancel = !Save(FileName == "");
        }

        private void HostingForm_FormClosed(object sender, FormClosedEventArgs e) {
            // The view is removed before the count is checked, so the document leaves the list
            // together with its last window; the remaining views then renumber their titles.
            doc.ViewList.Remove(this);
            if (doc.ViewList.Count == 0) {
                doc.MultiSDIDocList.Items.Remove(doc);
            }
            doc.UpdateTitles();
        }
    }

    public class UpdateViewEventArgs : EventArgs {
        public UpdateViewEventArgs(object data) {
            Data = data;
        }

        /// <summary>The data the view shows (the RTF text).</summary>
        public object Data;
    }
}
