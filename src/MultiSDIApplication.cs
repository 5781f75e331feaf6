/*
 * Single-instance host on the Visual Basic application framework. Every launch, the first or a
 * later one, gets its main form from progComp's document list, built from that launch's
 * command-line arguments.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms;
using VikComponents;

namespace RuTast {
	/// <summary>
	/// Summary description for MultiSDIApplication.
	/// </summary>
	internal class MultiSDIApplication:WindowsFormsApplicationBase {

        private static MultiSDIApplication application;

        /// <summary>
        /// Created on first access, and every later read returns that same instance.
        /// </summary>
        internal static MultiSDIApplication Application {
            get {
                if (application == null) {
                    application = new MultiSDIApplication();
                }
                return application;
            }
        }

        private ProgComp progComp = new ProgComp();
        
        public MultiSDIApplication() 
			: base() {
            IsSingleInstance = true;
            ShutdownStyle = ShutdownMode.AfterAllFormsClose;
		}

		protected override void OnCreateMainForm() {
			this.MainForm = progComp.multiSDIDocList.OnCreateMainForm(this.CommandLineArgs);
		}

		public Form GetMainForm() {
			return this.MainForm;
		}

		public void SetMainForm(Form mainForm) {
            // The cast throws if the form is not a TopLevelForm, and it does so before MainForm
            // changes.
            ChangeLanguageMessageFilter.form = (TopLevelForm) mainForm;
			this.MainForm = mainForm;
		}

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs) {
            // A later launch forwards its arguments here in the first process. Replacing MainForm
            // does not end the application, because shutdown waits until every form has closed.
            this.MainForm = progComp.multiSDIDocList.OnCreateMainForm(eventArgs.CommandLine);
        }
    }
}
