using System;
using BraretiaGlobal;
using RuTastComponents;

namespace RuTast {
    /// <summary>
    /// Holds the current keyboard pair and its active layout, shows them on keyboardControl and
    /// raises KeyboardSwitchEvent with the active KeyboardLayoutWithAuto as sender.
    /// </summary>
    public class RuTastKeyboardSwitcher {
        public KeyboardControl keyboardControl;
        public KeyboardPair currentKeyboardPair;
        public event EventHandler KeyboardSwitchEvent;

        private KeyboardSettings keyboardSettings;
        private ActiveKeyboardLayout activeKeyboardLayout = ActiveKeyboardLayout.first;

        /// <summary>
        /// The pairs to choose from; SynchronizeWithWindows applies a new value.
        /// </summary>
        public KeyboardSettings KeyboardSettings {
            get { return keyboardSettings; }
            set { keyboardSettings = value; }
        }

        /// <summary>
        /// Keeps the current pair if it is still in the settings, else takes the first one (none
        /// for an empty list); the active side follows the current input language.
        /// </summary>
        public void SynchronizeWithWindows() {
            if (!keyboardSettings.keyboardPairList.Contains(currentKeyboardPair)) {
                currentKeyboardPair = keyboardSettings.keyboardPairList.Count > 0 ? keyboardSettings.keyboardPairList[0] : null;
            }
            FollowInputLanguage();
            Show();
        }

        /// <summary>
        /// Switches to the other layout of the current pair (F12, toolbar, hot key).
        /// </summary>
        public void SwitchToNextKeyboard() {
            if (currentKeyboardPair == null) {
                return;
            }
            activeKeyboardLayout = activeKeyboardLayout == ActiveKeyboardLayout.first ? ActiveKeyboardLayout.second : ActiveKeyboardLayout.first;
            Show();
        }

        /// <summary>
        /// Makes pair the current pair (language combo). The current pair again changes nothing,
        /// so the combo's echo of KeyboardSwitchEvent does not switch back.
        /// </summary>
        public void SwitchToNextKeyboard(KeyboardPair pair) {
            if (pair == currentKeyboardPair) {
                return;
            }
            currentKeyboardPair = pair;
            FollowInputLanguage();
            Show();
        }

        // The layout whose language is the input language's becomes active; with no such layout
        // the active side stays.
        private void FollowInputLanguage() {
            if (currentKeyboardPair == null) {
                return;
            }
            int language = BraretiaInputLanguage.Lcid & 0x3FF;
            for (int i = 0; i < currentKeyboardPair.keyboardLayouts.Length; i++) {
                if ((currentKeyboardPair.keyboardLayouts[i].keyboardLayout.lcid & 0x3FF) == language) {
                    activeKeyboardLayout = (ActiveKeyboardLayout)i;
                    return;
                }
            }
        }

        private void Show() {
            KeyboardLayoutWithAuto active = null;
            if (currentKeyboardPair != null) {
                active = currentKeyboardPair.keyboardLayouts[(int)activeKeyboardLayout];
            }
            keyboardControl.ActiveText = activeKeyboardLayout;
            keyboardControl.KeyboardPair = currentKeyboardPair;
            if (KeyboardSwitchEvent != null) {
                KeyboardSwitchEvent(active, EventArgs.Empty);
            }
        }
    }
}
