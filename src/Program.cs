using System;
using System.Windows.Forms;

namespace RuTast {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Key messages reach the hot key of the window in use (see ChangeLanguageMessageFilter).
            Application.AddMessageFilter(new ChangeLanguageMessageFilter());
            MultiSDIApplication.Application.Run(args);
        }
    }
}
