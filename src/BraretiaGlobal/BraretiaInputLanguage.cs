using System.Windows.Forms;

namespace BraretiaGlobal {
    /// <summary>
    /// The operating system's input languages, as the keyboard switcher reads them.
    /// </summary>
    public class BraretiaInputLanguage {
        /// <summary>
        /// Number of installed input languages (1 under Mono).
        /// </summary>
        public static int Count {
            get { return InputLanguage.InstalledInputLanguages.Count; }
        }

        /// <summary>
        /// LCID of the current input language (the invariant culture, 127, under Mono).
        /// </summary>
        public static int Lcid {
            get { return InputLanguage.CurrentInputLanguage.Culture.LCID; }
        }
    }
}
