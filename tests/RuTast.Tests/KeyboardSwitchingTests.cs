/*
 * Checks language switching through the main form: the switch command and button, the language
 * combo, the keyboard settings dialog and the hot-key filter. Before and after each test, Clean
 * deletes the saved KeyboardSettings.bin under application data and resets SwitchInputLanguage to
 * 1, so the form opens with automatic settings. The properties fetch the switcher, pair list,
 * combo and the editor's active layout on every use, so they see objects the form replaces. Each
 * dialog is answered by a WhenShown handler that is registered before the menu click that opens
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BraretiaGlobal;
using NUnit.Framework;
using RuTast.Properties;
using RuTastComponents;

namespace RuTast.Tests {
    /// <summary>F12/toolbar, the language combo, the keyboard settings dialog and the hot key, through TopLevelForm.</summary>
    [TestFixture]
    public class KeyboardSwitchingTests {
        TopLevelForm form;

        [SetUp]
        public void OpenWithAutomaticSettings() {
            // Running the cleanup before opening means a file or setting left by an earlier run
            // cannot change the starting state.
            Clean();
            form = TestSupport.OpenMainForm();
        }

        [TearDown]
        public void Clean() {
            TestSupport.CloseAll();
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RuTast", "KeyboardSettings.bin");
            if (File.Exists(file)) {
                File.Delete(file);
            }
            // 1 is the stored default, which the hot-key dialog test expects to show as Alt+Shift.
            Settings.Default.SwitchInputLanguage = 1;
            Settings.Default.Save();
        }

        RuTastKeyboardSwitcher Switcher { get { return TestSupport.Field<RuTastKeyboardSwitcher>(form, "keyboardSwitcher"); } }
        /// <summary>
        /// Fetched on each use: the tests compare list identity, so a cached list would hide
        /// whether OK replaced it.
        /// </summary>
        List<KeyboardPair> Pairs { get { return TestSupport.Field<KeyboardSettings>(form, "keyboardSettings").keyboardPairList; } }
        ToolStripComboBox Combo { get { return TestSupport.Field<ToolStripComboBox>(form, "languageToolStripComboBox"); } }
        KeyboardLayoutWithAuto Active { get { return TestSupport.Field<RichTextBoxRuTast>(form, "richTextBox").keyboardLayoutWithAuto; } }

        void Click(string item) {
            TestSupport.Field<ToolStripItem>(form, item).PerformClick();
        }

        // Opens Tools > Keyboard settings..., picks German to add and clicks the buttons.
        void EditPairs(params string[] buttons) {
            // The handler selects German in the dialog by its index in ShippedLcids and clicks the
            // buttons in the given order. The last button must be OK or Cancel so the dialog
            // closes and the click below returns.
            TestSupport.WhenShown(f => f is KeyboardSettingsDlg, f => {
                ((ComboBox)f.Controls.Find("languageComboBox", true)[0]).SelectedIndex = Array.IndexOf(AutomaticKeyboardSettings.ShippedLcids, 1031);
                foreach (string b in buttons) {
                    ((Button)f.Controls.Find(b, true)[0]).PerformClick();
                }
            });
            Click("toolsKeyboardSettingsToolStripMenuItem");
        }

        [Test]
        public void F12AndToolbarSwitchToTheOtherLayoutOfThePair() {
            KeyboardPair pair = Switcher.currentKeyboardPair;
            // The form starts on the first layout of the switcher's current pair.
            Assert.AreSame(pair.keyboardLayouts[0], Active);
            // The menu item moves to the second layout, 1049, and the keyboard control shows that
            // side; the toolbar button switches back.
            Click("toolsSwitchToNextKeyboardToolStripMenuItem");
            Assert.AreSame(pair.keyboardLayouts[1], Active);
            Assert.AreEqual(1049, Active.keyboardLayout.lcid);
            Assert.AreEqual(ActiveKeyboardLayout.second, TestSupport.Field<KeyboardControl>(form, "keyboardControl").ActiveText);
            Click("toolsSwitchToNextKeyboardToolStripButton");
            Assert.AreSame(pair.keyboardLayouts[0], Active);
        }

        [Test]
        public void SettingsDialogCancelChangesNothingOkRefillsTheCombo() {
            List<KeyboardPair> before = Pairs;
            // Cancel must keep the same list object, with one pair in both the list and the combo.
            EditPairs("addBtn", "cancelBtn");
            Assert.AreSame(before, Pairs);
            Assert.AreEqual(1, before.Count);
            Assert.AreEqual(1, Combo.Items.Count);

            KeyboardPair current = Switcher.currentKeyboardPair;
            // German is added and moved up, so it comes first. The current pair stays the same
            // object, so the combo selection follows it to index 1.
            EditPairs("addBtn", "upBtn", "okBtn");
            Assert.AreEqual(2, Combo.Items.Count);
            Assert.AreEqual(Pairs[0].displayName, Combo.Items[0]);
            Assert.AreEqual(1031, Pairs[0].keyboardLayouts[0].keyboardLayout.lcid);
            // After OK, the form and the switcher share one list.
            Assert.AreSame(Pairs, Switcher.KeyboardSettings.keyboardPairList);
            Assert.AreSame(current, Switcher.currentKeyboardPair);
            Assert.AreEqual(1, Combo.SelectedIndex);
            // Adding and then removing a pair cancel out, so the count stays 2 whatever downBtn
            // moves.
            EditPairs("addBtn", "removeBtn", "downBtn", "okBtn");
            Assert.AreEqual(2, Combo.Items.Count);
        }

        [Test]
        public void ComboChoosesThePairAndFollowsTheSwitcher() {
            EditPairs("addBtn", "okBtn");
            KeyboardPair german = Pairs[1];
            // Setting the combo index chooses the pair and puts one of its layouts in the editor.
            Combo.SelectedIndex = 1;
            Assert.AreSame(german, Switcher.currentKeyboardPair);
            Assert.Contains(Active, german.keyboardLayouts);
            KeyboardLayoutWithAuto chosen = Active;
            // The switch sets the combo, whose echo must not switch back.
            Click("toolsSwitchToNextKeyboardToolStripMenuItem");
            Assert.AreNotSame(chosen, Active);
            Assert.Contains(Active, german.keyboardLayouts);
            // Switching within the pair leaves the combo on index 1.
            Assert.AreEqual(1, Combo.SelectedIndex);

            // Synchronising keeps a pair still listed, else falls back to the first.
            Switcher.SynchronizeWithWindows();
            Assert.AreSame(german, Switcher.currentKeyboardPair);
            // Once the current pair is removed from the live list, the next sync falls back to the
            // first pair and to combo index 0.
            Pairs.Remove(german);
            Switcher.SynchronizeWithWindows();
            Assert.AreSame(Pairs[0], Switcher.currentKeyboardPair);
            Assert.Contains(Active, Pairs[0].keyboardLayouts);
            Assert.AreEqual(0, Combo.SelectedIndex);
            // With no pairs the current pair becomes null, and SwitchToNextKeyboard must then
            // return without throwing.
            Pairs.Clear();
            Switcher.SynchronizeWithWindows();
            Assert.IsNull(Switcher.currentKeyboardPair);
            Switcher.SwitchToNextKeyboard();
        }

        [TestCase(KeySequence.altShift, true, Keys.Menu, Keys.ShiftKey)]
        [TestCase(KeySequence.altShift, true, Keys.ShiftKey, Keys.Menu)]
        [TestCase(KeySequence.altShift, false, Keys.ControlKey, Keys.ShiftKey)]
        [TestCase(KeySequence.altShift, false, Keys.Menu, Keys.ShiftKey, Keys.A)]
        [TestCase(KeySequence.ctrlShift, true, Keys.ControlKey, Keys.ShiftKey)]
        [TestCase(KeySequence.ctrlShift, false, Keys.Menu, Keys.ShiftKey)]
        [TestCase(KeySequence.ctrlShift, false, Keys.ControlKey, Keys.ShiftKey, Keys.Z)]
        [TestCase(KeySequence.none, false, Keys.Menu, Keys.ShiftKey)]
        [TestCase(KeySequence.none, false, Keys.ControlKey, Keys.ShiftKey)]
        public void HotKeySwitchesOnTheChosenSequenceOnly(KeySequence sequence, bool switches, params Keys[] keys) {
            // The filter is tested only with one input language installed; otherwise the test is
            // inconclusive rather than failed.
            Assume.That(BraretiaInputLanguage.Count, Is.EqualTo(1));
            form.windowsLangChanger.keySequence = sequence;
            // The filter reaches the form through a static field, which is set here before any
            // message passes through it.
            ChangeLanguageMessageFilter.form = form;
            IMessageFilter filter = new ChangeLanguageMessageFilter();
            KeyboardLayoutWithAuto before = Active;
            // Pressed in order, released in reverse; with Alt held Mono sends WM_SYSKEY* (0x104/0x105).
            for (int i = 0; i < 2 * keys.Length; i++) {
                // For keys A, B the order is A, B down, then B, A up. With three keys, for
                // example, i = 3 gives index 2 and i = 5 gives index 0.
                Keys key = keys[i < keys.Length ? i : 2 * keys.Length - 1 - i];
                // 0x100 is a key press and 0x101 a release, each plus 4 when Alt is among the
                // keys.
                int msg = (i < keys.Length ? 0x100 : 0x101) + (Array.IndexOf(keys, Keys.Menu) >= 0 ? 4 : 0);
                Message m = Message.Create(form.Handle, msg, (IntPtr)(int)key, IntPtr.Zero);
                // PreFilterMessage must return false for every message, so the keys still reach
                // the form.
                Assert.IsFalse(filter.PreFilterMessage(ref m));
            }
            // Compared by reference: a switch puts a different layout object in the editor.
            Assert.AreEqual(switches, before != Active);
        }

        [Test]
        public void HotKeyDialogStoresTheSequenceTheChangerReads() {
            Assume.That(BraretiaInputLanguage.Count, Is.EqualTo(1));
            // The stored default is the string "1", which the form's changer reads as Alt+Shift.
            Assert.AreEqual("1", Settings.Default.Properties["SwitchInputLanguage"].DefaultValue);
            Assert.AreEqual(KeySequence.altShift, form.windowsLangChanger.keySequence);
            bool shownAltShift = false;
            // The handler records whether Alt+Shift was preselected, picks Ctrl+Shift and accepts
            // the dialog.
            TestSupport.WhenShown(f => f is SwitchInputLanguageDlg, f => {
                SwitchInputLanguageDlg dlg = (SwitchInputLanguageDlg)f;
                shownAltShift = dlg.altShiftRadioButton.Checked;
                dlg.ctrlShiftRadioButton.Checked = true;
                dlg.AcceptButton.PerformClick();
            });
            Click("switchInputLanguagesSettingsToolStripMenuItem");
            Assert.IsTrue(shownAltShift);
            Assert.AreEqual(KeySequence.ctrlShift, form.windowsLangChanger.keySequence);
            // OK stores 2 in the settings, and a WindowsLangChanger built afterwards reads
            // Ctrl+Shift.
            Assert.AreEqual(2, Settings.Default.SwitchInputLanguage);
            Assert.AreEqual(KeySequence.ctrlShift, new WindowsLangChanger(Switcher).keySequence);
        }
    }
}
