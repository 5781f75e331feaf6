using System.Windows.Forms;

namespace RuTast {
    /// <summary>
    /// Hands the application's messages to the hot key of the window in use, which takes the key
    /// messages; all messages go on unchanged.
    /// </summary>
    internal class ChangeLanguageMessageFilter : IMessageFilter {
        /// <summary>
        /// The window in use, set by MultiSDIApplication.SetMainForm.
        /// </summary>
        internal static TopLevelForm form;

        public bool PreFilterMessage(ref Message m) {
            if (form != null) {
                form.windowsLangChanger.KeyMessage(m);
            }
            return false;
        }
    }
}
