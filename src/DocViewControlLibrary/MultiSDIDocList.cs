using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DocViewControlLibrary {
    /// <summary>
    /// The open documents of the program. Windows are made by the CreateView handler.
    /// </summary>
    public class MultiSDIDocList : Component {
        public MultiSDIDocList(IContainer container) {
            container.Add(this);
        }

        public List<Doc> Items { get; } = new List<Doc>();

        /// <summary>Filter of the open and save dialogs.</summary>
        public string FileFilter { get; set; }

        /// <summary>Asks for a new view window; the handler sets e.View.</summary>
        public event CreateViewEventHandler CreateView;

        /// <summary>
        /// A new document in a new window, with the file named first on the command line; the
        /// window is registered before it is shown.
        /// </summary>
        public Form OnCreateMainForm(ReadOnlyCollection<string> commandLine) {
            DocViewComponent view = NewDocument(null);
            if (commandLine.Count > 0) {
                view.FileOpen(commandLine[0]);
            }
            view.HostingForm.Show();
            return view.HostingForm;
        }

        /// <summary>A new empty document with one view, made from source (or null).</summary>
        internal DocViewComponent NewDocument(DocViewComponent source) {
            Doc doc = new Doc(this);
            Items.Add(doc);
            return NewView(doc, source);
        }

        internal DocViewComponent NewView(Doc doc, DocViewComponent source) {
            CreateViewEventArgs e = new CreateViewEventArgs(source);
            CreateView(this, e);
            e.View.Doc = doc;
            return e.View;
        }
    }

    public class CreateViewEventArgs : EventArgs {
        public CreateViewEventArgs(DocViewComponent source) {
            Source = source;
        }

        /// <summary>The view the new window is made from, or null.</summary>
        public DocViewComponent Source { get; private set; }
        /// <summary>Set by the handler: the new window's view.</summary>
        public DocViewComponent View { get; set; }
    }

    public delegate void CreateViewEventHandler(object sender, CreateViewEventArgs e);
}
