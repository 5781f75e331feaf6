/*
 * Holds the program's MultiSDIDocList, whose file dialogs offer RTF and all files and which raises
 * CreateView whenever it needs a view; each view is the docViewComponent of a new TopLevelForm.
 */
using System.ComponentModel;
using DocViewControlLibrary;

namespace RuTast {
    /// <summary>
    /// The program's document list; its views are TopLevelForm windows.
    /// </summary>
    public class ProgComp : Component {
        private System.ComponentModel.IContainer components;
        internal DocViewControlLibrary.MultiSDIDocList multiSDIDocList;

        public ProgComp() {
            InitializeComponent();
        }

        public ProgComp(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            // The container owns multiSDIDocList, so disposing it disposes the list as well.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.multiSDIDocList = new DocViewControlLibrary.MultiSDIDocList(this.components);
            // 
            // multiSDIDocList
            // 
            this.multiSDIDocList.FileFilter = "RTF files (*.rtf)|*.rtf|All files (*.*)|*.*";
            this.multiSDIDocList.CreateView += new DocViewControlLibrary.CreateViewEventHandler(this.multiSDIDocList_CreateView);
        }

        private void multiSDIDocList_CreateView(object sender, CreateViewEventArgs e) {
            TopLevelForm form = new TopLevelForm();
            // A window made from another one opens cascaded below it.
            if (e.Source != null) {
                form.formPersistencyComponent.LastForm = e.Source.HostingForm;
                form.formPersistencyComponent.MoveToNextCascadePosition = true;
            }
            e.View = form.docViewComponent;
        }
    }
}
