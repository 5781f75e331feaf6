/*
 * Exercises keyboard components apart from the switching logic: typing into the editor with a
 * chosen layout, building and serialising automatic keyboard settings, and paging
 * RichTextBoxRuTast.Print. The typing test sends real input. ClickOn moves the mouse with xdotool
 * and Key injects key events through BraretiaAPI, so that test needs a display with xdotool
 * available. Typed reads the box and then clears it, so each assertion sees only the keys sent
 * since the previous one.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BraretiaGlobal;
using NUnit.Framework;
using RuTastComponents;

namespace RuTast.Tests {
    [TestFixture]
    public class KeyboardComponentsTests {
        [TearDown]
        public void TearDown() {
            TestSupport.CloseAll();
        }

        static void ClickOn(Control control) {
            // Aims 8 pixels in from the control's top-left corner in screen coordinates, then
            // spends 300 ms on events so the click and the focus change are handled before
            // returning.
            Point p = control.PointToScreen(new Point(8, 8));
            Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1").WaitForExit();
            TestSupport.DoEvents(300);
        }

        /// <summary>Presses (and releases) a key through the user32 stand-in, as an on-screen key does.</summary>
        static void Key(int scanCode, bool down = true, bool up = true) {
            // MapVirtualKey with mode 1 gives the virtual key for the scan code. keybd_event then
            // gets flag 0 for the press and flag 2 for the release. Passing up: false or down:
            // false keeps a key held across other presses.
            byte vk = (byte)BraretiaAPI.MapVirtualKey((uint)scanCode, 1);
            if (down) BraretiaAPI.keybd_event(vk, (byte)scanCode, 0, UIntPtr.Zero);
            if (up) BraretiaAPI.keybd_event(vk, (byte)scanCode, 2, UIntPtr.Zero);
        }

        static string Typed(RichTextBoxRuTast box) {
            // Gives the injected keys 400 ms to reach the box before reading it; clearing it
            // afterwards gives the next check an empty start.
            TestSupport.DoEvents(400);
            string text = box.Text;
            box.Clear();
            return text;
        }

        [Test]
        public void TypingTranslatesTheRussianLayoutWithShiftAndCapsLockButNotAutoLayouts() {
            TopLevelForm form = TestSupport.OpenMainForm();
            RichTextBoxRuTast box = form.richTextBox;
            KeyboardControl keyboard = TestSupport.Field<KeyboardControl>(form, "keyboardControl");
            // The first pair built for 1033 with the flag set supplies both layouts. The second is
            // typed with first; the first is the auto layout checked at the end.
            KeyboardPair pair = new AutomaticKeyboardSettings(1033, true, keyboard).Process().keyboardPairList[0];
            ClickOn(box);
            box.Clear();
            box.keyboardLayoutWithAuto = pair.keyboardLayouts[(int)ActiveKeyboardLayout.second];
            // Three keys are pressed alone, then the first and last again while the held key is
            // down. The expected text holds those shifted forms after the plain ones.
            Key(0x10); Key(0x27); Key(0x02);
            Key(0x2A, up: false); Key(0x10); Key(0x02); Key(0x2A, down: false);
            Assert.AreEqual("йж1Й!", Typed(box));
            // Toggles Caps Lock for this block; the finally toggles it back, so a failed assertion
            // leaves it off for later tests.
            Key(0x3A);
            try {
                Key(0x10); Key(0x27); Key(0x02);
                Key(0x2A, up: false); Key(0x10); Key(0x2A, down: false);
                Assert.AreEqual("ЙЖ1й", Typed(box), "Caps Lock acts on letters only, Shift undoes it");
            } finally {
                Key(0x3A);
            }
            box.Text = "abc";
            // A chord with the held key must select all three characters instead of typing a
            // letter.
            Key(0x1D, up: false); Key(0x1E); Key(0x1D, down: false);
            TestSupport.DoEvents(300);
            Assert.AreEqual(3, box.SelectionLength, "Ctrl+A stays a shortcut");
            Key(0x39); Key(0x1C);
            Assert.AreEqual(" \n", Typed(box), "keys the layout has no character for are typed as they are");
            // The on-screen key is found by scan code 0x10, the first key pressed above, so
            // clicking it must type the same letter and leave focus in the box.
            KeyboardKeyControl qKey = keyboard.Controls.OfType<KeyboardKeyControl>().Single(k => k.Scancode == 0x10);
            ClickOn(qKey);
            Assert.IsTrue(box.Focused, "a key takes no focus");
            Assert.AreEqual("й", Typed(box));
            // Switches to the first, auto layout: the keys must give the system's own characters,
            // not the pair's.
            box.keyboardLayoutWithAuto = pair.keyboardLayouts[(int)ActiveKeyboardLayout.first];
            Key(0x10); Key(0x27);
            Assert.AreEqual("q;", Typed(box), "an auto layout is left to the system");
        }

        [Test]
        public void AutomaticSettingsPairTheLanguageWithRussianForTheKeysOfTheKeyboard() {
            // Removing the 0x10 key from the control before Process shows that settings take only
            // keys on the keyboard; that key comes out as '\0' below.
            KeyboardControl keyboard = new KeyboardControl();
            keyboard.Controls.Remove(keyboard.Controls.OfType<KeyboardKeyControl>().Single(k => k.Scancode == 0x10));
            KeyboardSettings settings = new AutomaticKeyboardSettings(1031, false, keyboard).Process();
            // A BinaryFormatter round trip: every check below reads the deserialised copy, so it
            // also covers what serialisation keeps.
            using (MemoryStream stream = new MemoryStream()) {
                new BinaryFormatter().Serialize(stream, settings);
                stream.Position = 0;
                settings = (KeyboardSettings)new BinaryFormatter().Deserialize(stream);
            }
            KeyboardPair pair = settings.keyboardPairList.Single();
            StringAssert.Contains("German", pair.displayName);
            KeyboardLayoutWithAuto german = pair.keyboardLayouts[0], russian = pair.keyboardLayouts[1];
            Assert.AreEqual(new[] { 1031, 1049 }, new[] { german.keyboardLayout.lcid, russian.keyboardLayout.lcid });
            Assert.IsFalse(german.auto || russian.auto);
            Assert.AreEqual('\0', german.keyboardLayout[0x10].character, "key not on the keyboard");
            Assert.AreEqual(0x10, german.keyboardLayout[0x10].scanCode);
            Assert.AreEqual("zZ", "" + german.keyboardLayout[0x15].character + german.keyboardLayout[0x15].shiftCharacter);
            Assert.AreEqual("цЦ", "" + russian.keyboardLayout[0x11].character + russian.keyboardLayout[0x11].shiftCharacter);
            Assert.AreEqual('\0', russian.keyboardLayout[0x39].character);
            // Each shipped language with the flag set makes its first layout auto. 127 is not
            // accepted, and Process must throw an exception with a message.
            foreach (int lcid in AutomaticKeyboardSettings.ShippedLcids) {
                Assert.IsTrue(new AutomaticKeyboardSettings(lcid, true, keyboard).Process().keyboardPairList[0].keyboardLayouts[0].auto);
            }
            Exception e = Assert.Catch(() => new AutomaticKeyboardSettings(127, true, keyboard).Process());
            Assert.IsNotEmpty(e.Message);
        }

        [Test]
        public void PrintFillsPagesUntilTheTextEnds() {
            RichTextBoxRuTast box = new RichTextBoxRuTast();
            box.Text = string.Join(" ", Enumerable.Range(0, 1500).Select(i => "word" + i)) + "\nEnd";
            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bitmap)) {
                // One page context on an 850 by 1100 bitmap, with a 650 by 900 print area at
                // 100,100.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                int from = 0, pages = 0;
                // Print takes a start and an end index and returns where the next page starts.
                // Each page must move forward and end either at the text end or right after
                // whitespace.
                while (from < box.TextLength) {
                    int next = box.Print(from, box.TextLength, e);
                    Assert.Greater(next, from);
                    Assert.IsTrue(next == box.TextLength || char.IsWhiteSpace(box.Text[next - 1]), "a page ends between words");
                    from = next;
                    pages++;
                }
                Assert.Greater(pages, 1);
                // With charTo 4, the first call returns exactly 4, so the end index passed in
                // bounds the result.
                Assert.AreEqual(4, box.Print(0, 4, e), "printing stops at charTo");
            }
        }
    }
}
