/*
 * Builds KeyboardSettings with one pair from a language identifier: the first layout comes from
 * the shipped table with the same two-letter language, the second from the table for 1049. Only
 * keys that the given KeyboardControl shows are loaded. The tables are embedded resources read
 * line by line, and Process throws when no shipped language matches.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace RuTastComponents {
    /// <summary>
    /// Makes keyboard settings from a language: its shipped layout paired with Russian.
    /// </summary>
    public class AutomaticKeyboardSettings {
        private const int russian = 1049;
        private static readonly int[] shippedLcids = { 1033, 1031, russian };
        private int lcid;
        private bool auto;
        private KeyboardControl keyboardControl;

        public AutomaticKeyboardSettings(int lcid, bool auto, KeyboardControl keyboardControl) {
            this.lcid = lcid;
            this.auto = auto;
            this.keyboardControl = keyboardControl;
        }

        /// <summary>
        /// Languages with a shipped layout table.
        /// </summary>
        public static int[] ShippedLcids {
            // Returns a copy so callers cannot change the internal array.
            get { return (int[])shippedLcids.Clone(); }
        }

        /// <summary>
        /// One pair: first the layout of lcid's language (auto as given), second Russian
        /// (translated), filled for the keys of keyboardControl.
        /// </summary>
        public KeyboardSettings Process() {
            string language = new CultureInfo(lcid).TwoLetterISOLanguageName;
            // Any lcid whose two-letter language equals that of a shipped entry maps to the first
            // such entry; Array.Find returns 0 when none matches, and no entry is 0, hence the
            // check below.
            int shipped = Array.Find(shippedLcids, l => new CultureInfo(l).TwoLetterISOLanguageName == language);
            if (shipped == 0) {
                throw new NotSupportedException(String.Format(
                    "No keyboard layout is available for the language \"{0}\". The keyboard settings stay empty.",
                    new CultureInfo(lcid).EnglishName));
            }
            KeyboardPair pair = new KeyboardPair();
            // Both names are the English names of the cultures' parents, joined with a dash.
            pair.displayName = LanguageName(shipped) + " - " + LanguageName(russian);
            pair.keyboardLayouts[(int)ActiveKeyboardLayout.first] = new KeyboardLayoutWithAuto { keyboardLayout = Load(shipped), auto = auto };
            // The second layout has auto off whatever auto was given.
            pair.keyboardLayouts[(int)ActiveKeyboardLayout.second] = new KeyboardLayoutWithAuto { keyboardLayout = Load(russian), auto = false };
            KeyboardSettings settings = new KeyboardSettings();
            settings.keyboardPairList.Add(pair);
            return settings;
        }

        private static string LanguageName(int lcid) {
            return new CultureInfo(lcid).Parent.EnglishName;
        }

        /// <summary>
        /// Reads a table with lines "SC cs": hex scan code, character, shift character.
        /// </summary>
        private KeyboardLayout Load(int layoutLcid) {
            KeyboardLayout layout = new KeyboardLayout(layoutLcid);
            // Each shipped culture needs an embedded table whose name is built from its culture
            // name.
            string name = "RuTastComponents.Layouts." + new CultureInfo(layoutLcid).Name + ".txt";
            using (StreamReader reader = new StreamReader(typeof(KeyboardLayout).Assembly.GetManifestResourceStream(name), Encoding.UTF8)) {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    // In a line such as "10 qQ" the first two characters are hex (0x10 = 16), the
                    // character is the fourth and the shift character the fifth.
                    int scanCode = Convert.ToInt32(line.Substring(0, 2), 16);
                    // Scan codes with no key in keyboardControl are skipped.
                    if (keyboardControl.Controls.OfType<KeyboardKeyControl>().Any(k => k.Scancode == scanCode)) {
                        layout.Add(new KeyboardKey { scanCode = scanCode, character = line[3], shiftCharacter = line[4] });
                    }
                }
            }
            return layout;
        }
    }
}
