/*
 * Holds one document's data, file name and modified flag, and pushes changes to the
 * DocViewComponent instances in ViewList. New data reaches the views through UpdateViews, and a
 * change of the modified state makes every view redraw its title.
 */
using System.Collections.Generic;
using System.IO;

namespace DocViewControlLibrary {
    /// <summary>
    /// A document: its data (RTF text), file and modified state, shared by its views.
    /// </summary>
    public class Doc {
        private bool modified;

        public Doc(MultiSDIDocList multiSDIDocList) {
            MultiSDIDocList = multiSDIDocList;
            FileName = "";
        }

        public object Data { get; set; }
        public string FileName { get; set; }
        public List<DocViewComponent> ViewList { get; } = new List<DocViewComponent>();
        public MultiSDIDocList MultiSDIDocList { get; private set; }

        public bool Modified {
            get { return modified; }
            set {
                if (modified != value) {
                    modified = value;
                    UpdateTitles();
                }
            }
        }

        /// <summary>Reads the file and shows it in every view.</summary>
        internal void Load(string fileName) {
            Data = File.ReadAllText(fileName);
            FileName = fileName;
            // Passing null skips no view, so the window that asked for the load shows the text as
            // well.
            UpdateViews(null);
            // The field is set instead of Modified, so the titles refresh exactly once, below,
            // even when the flag was already false.
            modified = false;
            UpdateTitles();
        }

        internal void Save(string fileName) {
            File.WriteAllText(fileName, (string)Data ?? "");
            FileName = fileName;
            modified = false;
            UpdateTitles();
        }

        /// <summary>Raises UpdateView in every view but except.</summary>
        internal void UpdateViews(DocViewComponent except) {
            foreach (DocViewComponent view in ViewList) {
                if (view != except) {
                    view.OnUpdateView(new UpdateViewEventArgs(Data));
                }
            }
        }

        internal void UpdateTitles() {
            foreach (DocViewComponent view in ViewList) {
                view.UpdateTitle();
            }
        }
    }
}
