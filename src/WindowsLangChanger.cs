using System.Windows.Forms;
using BraretiaGlobal;

namespace RuTast {
    /// <summary>
    /// Hot key that switches to the next keyboard; the values are those stored in
    /// Settings.SwitchInputLanguage.
    /// </summary>
    public enum KeySequence {
        altShift = 1,
        ctrlShift = 2,
        none = 3
    }

    /// <summary>
    /// Keeps the switcher in step with the input language and, with one input language
    /// installed, switches to the next keyboard on the hot key.
    /// </summary>
    public class WindowsLangChanger {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        public KeySequence keySequence;
        private RuTastKeyboardSwitcher switcher;
        private bool shiftDown;
        private bool modifierDown;
        // Both keys of the sequence are down and no other key came between.
        private bool armed;

        public WindowsLangChanger(RuTastKeyboardSwitcher switcher) {
            this.switcher = switcher;
            keySequence = (KeySequence)Properties.Settings.Default.SwitchInputLanguage;
        }

        /// <summary>
        /// The input language has changed: resynchronise the switcher.
        /// </summary>
        public void CheckLangChange() {
            switcher.SynchronizeWithWindows();
        }

        /// <summary>
        /// Takes a key message (WParam is the virtual key). As Windows does, the key sequence
        /// switches when one of its keys is released; any other key pressed between cancels it.
        /// </summary>
        public void KeyMessage(Message m) {
            bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
            if ((!down && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYUP) || keySequence == KeySequence.none || BraretiaInputLanguage.Count != 1) {
                return;
            }
            Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
            if (key == Keys.ShiftKey || key == Keys.LShiftKey || key == Keys.RShiftKey) {
                shiftDown = down;
            } else if (keySequence == KeySequence.ctrlShift ? (key == Keys.ControlKey || key == Keys.LControlKey || key == Keys.RControlKey) : (key == Keys.Menu || key == Keys.LMenu || key == Keys.RMenu)) {
                modifierDown = down;
            } else {
                if (down) {
                    armed = false;
                }
                return;
            }
            if (down) {
                armed = shiftDown && modifierDown;
            } else if (armed) {
                armed = false;
                switcher.SwitchToNextKeyboard();
            }
        }
    }
}
