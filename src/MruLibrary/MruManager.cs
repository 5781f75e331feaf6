/*
 * Keeps up to eight recently used file paths in a text file under the user's application data
 * folder, one path per line, and shows them as numbered items of MruListMenu. Every change reads
 * the file, edits the list and writes it back through Write, which also refills the menu, so the
 * file is the one list shared by all windows. EndInit must run after MruListMenu is set and placed
 * in the drop-down of another menu item. Clicks are reported through one of two events, depending
 * on whether the clicked file still exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MruLibrary {
    /// <summary>
    /// The recently used files as items of MruListMenu, kept in a file shared by all windows.
    /// </summary>
    public class MruManager : Component, ISupportInitialize {
        private const int maxFiles = 8;

        public MruManager(IContainer container) {
            container.Add(this);
        }

        public ToolStripMenuItem MruListMenu { get; set; }

        /// <summary>An item of an existing file was clicked.</summary>
        public event MruMenuItemClickEventHandler MruMenuItemClick;
        /// <summary>An item of a file that no longer exists was clicked.</summary>
        public event MruMenuItemFileMissingEventHandler MruMenuItemFileMissing;

        private static string ListFileName {
            get {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RuTast"), "Mru.txt");
            }
        }

        public void BeginInit() {
        }

        public void EndInit() {
            // Other windows may have changed the list, so it is read again when the menu opens.
            ((ToolStripMenuItem)MruListMenu.OwnerItem).DropDownOpening += delegate { Fill(Read()); };
            Fill(Read());
        }

        /// <summary>Puts the file first in the list.</summary>
        public void AddFile(string fileName) {
            List<string> files = Read();
            // Remove drops the first equal entry, so reinserting at 0 moves a listed file to the
            // top instead of listing it twice; e.g. [a, b, c] with b added gives [b, a, c].
            files.Remove(fileName);
            files.Insert(0, fileName);
            // Take keeps the first eight, so adding a ninth file drops the oldest.
            Write(files.Take(maxFiles).ToList());
        }

        private void RemoveFile(string fileName) {
            List<string> files = Read();
            files.Remove(fileName);
            Write(files);
        }

        private static List<string> Read() {
            // A missing list file reads as an empty list.
            return File.Exists(ListFileName) ? File.ReadAllLines(ListFileName).ToList() : new List<string>();
        }

        private void Write(List<string> files) {
            // Creates the folder on first use; an existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(ListFileName));
            File.WriteAllLines(ListFileName, files.ToArray());
            Fill(files);
        }

        private void Fill(List<string> files) {
            MruListMenu.DropDownItems.Clear();
            for (int i = 0; i < files.Count; i++) {
                // The number from 1 follows an ampersand so it becomes the item's access key; the
                // Tag holds the bare path for MruItem_Click.
                ToolStripMenuItem item = new ToolStripMenuItem("&" + (i + 1) + " " + files[i]);
                item.Tag = files[i];
                item.Click += MruItem_Click;
                MruListMenu.DropDownItems.Add(item);
            }
            // An empty list disables the menu.
            MruListMenu.Enabled = files.Count > 0;
        }

        private void MruItem_Click(object sender, EventArgs e) {
            string fileName = (string)((ToolStripItem)sender).Tag;
            if (File.Exists(fileName)) {
                if (MruMenuItemClick != null) {
                    MruMenuItemClick(this, new MruMenuItemClickEventArgs(fileName));
                }
                return;
            }
            MruMenuItemFileMissingEventArgs args = new MruMenuItemFileMissingEventArgs(fileName);
            if (MruMenuItemFileMissing != null) {
                MruMenuItemFileMissing(this, args);
            }
            // RemoveFromMru starts false, so the entry stays unless a handler sets it, and stays
            // too when nobody handles the event.
            if (args.RemoveFromMru) {
                RemoveFile(fileName);
            }
        }
    }

    public class MruMenuItemClickEventArgs : EventArgs {
        public MruMenuItemClickEventArgs(string filename) {
            Filename = filename;
        }

        public string Filename { get; private set; }
    }

    public class MruMenuItemFileMissingEventArgs : EventArgs {
        public MruMenuItemFileMissingEventArgs(string filename) {
            Filename = filename;
        }

        public string Filename { get; private set; }
        /// <summary>Set true by the handler to drop the file from the list.</summary>
        public bool RemoveFromMru { get; set; }
    }

    public delegate void MruMenuItemClickEventHandler(object sender, MruMenuItemClickEventArgs e);
    public delegate void MruMenuItemFileMissingEventHandler(object sender, MruMenuItemFileMissingEventArgs e);
}
