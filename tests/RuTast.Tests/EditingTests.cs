/*
 * Drives the main editor window through its fields. Each test opens TopLevelForm via TestSupport
 * with a fixed text and the caret at 0, then clicks menu items and bar buttons and checks both
 * their enabled or checked state and the RichTextBox. Item states are read after GoIdle, which
 * runs a short message loop so idle handlers can update them. The format-bar and printing tests
 * act on the selection and read SelectionFont, SelectionColor and the printed page count. TearDown
 * closes every window, so each test gets a fresh form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using FormatStripCtrls;

namespace RuTast.Tests {
    /// <summary>
    /// Editing commands, the bars, the format bar and printing, through TopLevelForm.
    /// </summary>
    [TestFixture]
    public class EditingTests {
        /// <summary>
        /// Replaced in Open before each test; box is the form's editor.
        /// </summary>
        private TopLevelForm form;
        private RichTextBox box;

        [SetUp]
        public void Open() {
            form = TestSupport.OpenMainForm();
            box = form.richTextBox;
            box.Text = "Hello world, and a second line";
            // An empty selection at the start, so Cut and Copy have nothing to act on when the
            // first test checks them.
            box.Select(0, 0);
        }

        [TearDown]
        public void Close() {
            TestSupport.CloseAll();
        }

        /// <summary>
        /// Reads a field of the form by name through TestSupport, cast to T.
        /// </summary>
        private T Field<T>(string name) {
            return TestSupport.Field<T>(form, name);
        }

        private bool Enabled(string name) {
            return Field<ToolStripItem>(name).Enabled;
        }

        /// <summary>
        /// Lets the application go idle: Mono raises Application.Idle only in a running message
        /// loop, not in Application.DoEvents.
        /// </summary>
        private static void GoIdle() {
            // The timer ends the loop: after one 300 ms tick it stops and disposes itself, and
            // ExitThread makes Application.Run return. Each call therefore blocks for about 300 ms
            // while pending idle handlers run.
            ApplicationContext context = new ApplicationContext();
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate { timer.Stop(); timer.Dispose(); context.ExitThread(); };
            timer.Start();
            Application.Run(context);
        }

        [Test]
        public void EditCommandsAreEnabledOnlyWhenTheyCanActAndButtonsFollowWithoutOpeningTheMenu() {
            GoIdle();
            // With nothing selected, none of these may be enabled; the || makes a single enabled
            // item fail the assertion.
            Assert.That(Enabled("editCutToolStripMenuItem") || Enabled("editCopyToolStripButton") || Enabled("cutToolStripMenuItem"), Is.False);
            Assert.That(Enabled("editUndoToolStripMenuItem") || Enabled("editUndoToolStripButton"), Is.False);

            // Typing through SelectedText gives the box an edit to undo, and the five-character
            // selection gives Cut and Copy something to act on.
            box.SelectedText = "typed ";
            box.Select(0, 5);
            GoIdle();
            foreach (string name in new[] { "editCutToolStripMenuItem", "editCutToolStripButton", "cutToolStripMenuItem",
                "editCopyToolStripMenuItem", "editCopyToolStripButton", "copyToolStripMenuItem",
                "editUndoToolStripMenuItem", "editUndoToolStripButton" }) {
                Assert.That(Enabled(name), Is.True, name);
            }
            // Redo only has to agree with the box's own CanRedo; no fixed state is required.
            Assert.That(Enabled("editRedoToolStripButton"), Is.EqualTo(box.CanRedo));

            // Text on the clipboard enables all three Paste items after the next idle. Pasting at
            // 0 with an empty selection puts "pasted" in front of the text.
            Clipboard.SetText("pasted");
            GoIdle();
            Assert.That(Enabled("editPasteToolStripMenuItem") && Enabled("editPasteToolStripButton") && Enabled("pasteToolStripMenuItem"), Is.True);
            box.Select(0, 0);
            Field<ToolStripItem>("editPasteToolStripButton").PerformClick();
            Assert.That(box.Text, Does.StartWith("pasted"));
        }

        [Test]
        public void ViewItemsToggleTheBarsAndAreCheckedWhileTheyShow() {
            // Each row pairs a View item with the field of the bar it toggles. Every bar starts
            // visible and checked, one click hides it, and a second click shows it again, so the
            // next row finds the form unchanged.
            string[,] pairs = {
                { "viewToolbarToolStripMenuItem", "toolbarToolStrip" },
                { "viewFormatBarToolStripMenuItem", "formatToolStrip" },
                { "viewKeyboardToolStripMenuItem", "keyboardControl" },
                { "viewStatusBarToolStripMenuItem", "statusStrip" } };
            for (int i = 0; i < pairs.GetLength(0); i++) {
                ToolStripMenuItem item = Field<ToolStripMenuItem>(pairs[i, 0]);
                Control bar = Field<Control>(pairs[i, 1]);
                GoIdle();
                Assert.That(bar.Visible && item.Checked, Is.True, pairs[i, 1]);
                item.PerformClick();
                GoIdle();
                Assert.That(bar.Visible || item.Checked, Is.False, pairs[i, 1]);
                item.PerformClick();
                // Visibility is read straight after the click, without GoIdle; the checked state
                // is not read here.
                Assert.That(bar.Visible, Is.True, pairs[i, 1]);
            }
            // Opening the menu updates its items without waiting for idle.
            ToolStripMenuItem toolbarItem = Field<ToolStripMenuItem>("viewToolbarToolStripMenuItem");
            // Hiding the bar directly and then opening the View menu shows the drop-down's own
            // refresh: the item is unchecked before any idle.
            Field<Control>("toolbarToolStrip").Visible = false;
            Field<ToolStripMenuItem>("viewToolStripMenuItem").ShowDropDown();
            Assert.That(toolbarItem.Checked, Is.False);
            Field<ToolStripMenuItem>("viewToolStripMenuItem").HideDropDown();
        }

        [Test]
        public void FormatBarActsOnTheSelectionAndFollowsTheCaret() {
            FormatStripButton bold = Field<FormatStripButton>("formatStripButtonBold1");
            ComboBoxFontSize size = Field<ComboBoxFontSize>("comboBoxFontSize1");
            ComboBoxFontName name = Field<ComboBoxFontName>("comboBoxFontName1");
            box.Select(0, 5);
            // Bold on the first five characters must show in both the box's font and the button's
            // checked state.
            bold.PerformClick();
            Assert.That(box.SelectionFont.Bold && bold.Checked, Is.True);
            // Mono reports a programmatic Select before its length is set: caret moves from an
            // empty selection, as a click makes.
            box.Select(8, 0);
            // DoEvents lets selection-change handling update the button. Index 8 lies outside the
            // bold "Hello" (0 to 4), and index 2 lies inside it.
            TestSupport.DoEvents(50);
            Assert.That(bold.Checked, Is.False);
            box.Select(2, 0);
            TestSupport.DoEvents(50);
            Assert.That(bold.Checked, Is.True);

            box.Select(0, 5);
            // Picking the size and the font name by their item text applies them to the selection;
            // the earlier bold must survive both.
            size.SelectedIndex = size.Items.IndexOf("20");
            name.SelectedIndex = name.Items.IndexOf("Courier New");
            Font font = box.SelectionFont;
            Assert.That(new object[] { font.OriginalFontName, font.SizeInPoints, font.Bold }, Is.EqualTo(new object[] { "Courier New", 20f, true }));

            size.Focus();
            // Text that is not a number is rejected when focus leaves the combo: the font keeps 20
            // points and the combo text returns to "20".
            size.Text = "abc";
            box.Focus();
            TestSupport.DoEvents(50);
            Assert.That(box.SelectionFont.SizeInPoints, Is.EqualTo(20f));
            Assert.That(size.Text, Is.EqualTo("20"));
            size.Focus();
            // A typed number is applied when focus goes back to the box.
            size.Text = "15";
            box.Focus();
            TestSupport.DoEvents(50);
            Assert.That(box.SelectionFont.SizeInPoints, Is.EqualTo(15f));

            box.SelectionColor = Color.Red;
            // The handler must be registered before the colour dialog opens. Accepting the dialog
            // with OK turns the red selection black.
            TestSupport.WhenShown(f => f.GetType().Name == "DialogForm",
                f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            Field<ToolStripSplitButton>("formatStripColor1").PerformButtonClick();
            Assert.That(box.SelectionColor.ToArgb(), Is.EqualTo(Color.Black.ToArgb()));
        }

        [Test]
        public void BulletStyleTogglesTheBulletAndIsCheckedWithTheButton() {
            // After one click the Format menu item, the bar button and SelectionBullet must all
            // agree.
            ToolStripMenuItem item = Field<ToolStripMenuItem>("formatBulletStyleToolStripMenuItem");
            ToolStripButton button = Field<ToolStripButton>("formatStripButtonBullet");
            item.PerformClick();
            GoIdle();
            Assert.That(item.Checked, Is.EqualTo(button.Checked));
            Assert.That(button.Checked, Is.EqualTo(box.SelectionBullet));
            // Probes a new box: if setting the bullet does not stick, the rest of the test is
            // ignored rather than failed.
            if (!new RichTextBox { SelectionBullet = true }.SelectionBullet) {
                Assert.Ignore("Mono's RichTextBox.SelectionBullet is a stub that keeps no bullet.");
            }
            Assert.That(box.SelectionBullet && item.Checked, Is.True);
            // A second click removes the bullet and clears both checks.
            item.PerformClick();
            GoIdle();
            Assert.That(box.SelectionBullet || item.Checked || button.Checked, Is.False);
        }

        [Test]
        public void PrintingALongTextAsksForMoreThanOnePageAndEnds() {
            // Three hundred short lines need more than one page; an upper bound of 100 shows that
            // printing ends.
            box.Text = String.Join("\n", Enumerable.Range(1, 300).Select(i => "Line " + i));
            PrintDocument document = Field<PrintDocument>("printDocument1");
            int pages = 0;
            // PreviewPrintController renders pages without a printer, and each PrintPage event
            // counts one page.
            document.PrintController = new PreviewPrintController();
            document.PrintPage += delegate { pages++; };
            // Printing leaves the editor's selection alone: under Mono a selection moved by code
            // makes the format bar read SelectionFont in a broken state, which ends the print.
            box.Select(7, 3);
            int selectionChanges = 0;
            // Counts selection changes from here on; printing must raise none and must leave the
            // selection at start 7, length 3.
            box.SelectionChanged += delegate { selectionChanges++; };
            document.Print();
            Assert.That(pages, Is.InRange(2, 100));
            Assert.That(new[] { selectionChanges, box.SelectionStart, box.SelectionLength }, Is.EqualTo(new[] { 0, 7, 3 }));
        }
    }
}
