/*
 * Makes a form accept files dragged onto it. EndInit must run after HostingForm is set; it turns
 * on AllowDrop and hooks DragEnter and DragDrop. Only drags carrying a file list are accepted, as
 * copies, and the dropped names are handed to FileDropped subscribers in one array.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DragAndDropFileControlLibrary {
    /// <summary>
    /// Lets HostingForm accept files dropped on it and raises FileDropped with their names.
    /// </summary>
    public class DragAndDropFileComponent : Component, ISupportInitialize {
        public DragAndDropFileComponent(IContainer container) {
            container.Add(this);
        }

        public Form HostingForm { get; set; }

        public event FileDroppedEventHandler FileDropped;

        public void BeginInit() {
        }

        public void EndInit() {
            HostingForm.AllowDrop = true;
            HostingForm.DragEnter += HostingForm_DragEnter;
            HostingForm.DragDrop += HostingForm_DragDrop;
        }

        private void HostingForm_DragEnter(object sender, DragEventArgs e) {
            // Any other data gets the no-drop effect, so no drop takes place for it.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void HostingForm_DragDrop(object sender, DragEventArgs e) {
            string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // With no subscriber the dropped files are ignored.
            if (filenames != null && FileDropped != null) {
                FileDropped(this, new FileDroppedEventArgs(filenames));
            }
        }
    }

    public class FileDroppedEventArgs : EventArgs {
        public FileDroppedEventArgs(string[] filenames) {
            Filenames = filenames;
        }

        public string[] Filenames { get; private set; }
    }

    public delegate void FileDroppedEventHandler(object sender, FileDroppedEventArgs e);
}
