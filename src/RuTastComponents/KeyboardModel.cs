using System;
using System.Collections.Generic;

namespace RuTastComponents {
    /// <summary>
    /// One key of a layout; '\0' means the layout has no character for it.
    /// </summary>
    [Serializable]
    public class KeyboardKey {
        public int scanCode;
        public char character;
        public char shiftCharacter;
    }

    /// <summary>
    /// A keyboard layout of one language, indexed by scan code.
    /// </summary>
    [Serializable]
    public class KeyboardLayout {
        public int lcid;
        private Dictionary<int, KeyboardKey> keys = new Dictionary<int, KeyboardKey>();

        internal KeyboardLayout(int lcid) {
            this.lcid = lcid;
        }

        internal void Add(KeyboardKey key) {
            keys[key.scanCode] = key;
        }

        /// <summary>
        /// Never null: a key the layout has no character for carries only its scan code.
        /// </summary>
        public KeyboardKey this[int scanCode] {
            get {
                KeyboardKey key;
                return keys.TryGetValue(scanCode, out key) ? key : new KeyboardKey { scanCode = scanCode };
            }
        }
    }

    /// <summary>
    /// A layout, and whether the operating system's input language types it (auto) or
    /// RichTextBoxRuTast translates the keys.
    /// </summary>
    [Serializable]
    public class KeyboardLayoutWithAuto {
        public KeyboardLayout keyboardLayout;
        public bool auto;
    }

    public enum ActiveKeyboardLayout { first, second }

    /// <summary>
    /// Two layouts the user switches between, indexed by ActiveKeyboardLayout.
    /// </summary>
    [Serializable]
    public class KeyboardPair {
        public string displayName;
        public KeyboardLayoutWithAuto[] keyboardLayouts = new KeyboardLayoutWithAuto[2];
    }

    [Serializable]
    public class KeyboardSettings {
        public List<KeyboardPair> keyboardPairList = new List<KeyboardPair>();

        /// <summary>
        /// A new list holding the same pairs.
        /// </summary>
        public KeyboardSettings Clone() {
            KeyboardSettings ks = new KeyboardSettings();
            ks.keyboardPairList.AddRange(keyboardPairList);
            return ks;
        }
    }
}
