/*
 * These NUnit tests drive the editor's TopLevelForm windows through their menu and toolbar items,
 * which are found by field name, and through their document components. They then check window
 * titles, text, Modified flags and the shared document list. CloseWindows runs before and after
 * every test, so each test starts with no open windows. Sample files are written into one
 * temporary folder. Dialogs and message boxes are answered by handlers that are registered before
 * the action that shows them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocViewControlLibrary;
using DragAndDropFileControlLibrary;
using NUnit.Framework;

namespace RuTast.Tests {
    /// <summary>Documents and windows: File and Window menus, recent files, drop, command line.</summary>
    [TestFixture]
    public class DocumentTests {
        /// <summary>
        /// All tests share this folder, and a file name used again is simply overwritten by Rtf.
        /// </summary>
        static string dir = Path.Combine(Path.GetTempPath(), "RuTastDocumentTests");

        [SetUp, TearDown]
        public void CloseWindows() {
            // Closing a form removes it from Application.OpenForms, so the collection is copied
            // with ToList before looping over it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                // Modified is cleared first, because closing a modified document asks what to do,
                // as ClosingModifiedDocumentAsks shows.
                if (f is TopLevelForm) {
                    ((TopLevelForm)f).docViewComponent.Modified = false;
                }
                f.Close();
            }
            TestSupport.DoEvents(50);
            // The folder is created after the closes, so Rtf can always write into it.
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// Clicks a named item of form, then pumps events so that windows and dialogs it opened
        /// exist before the caller checks them.
        /// </summary>
        static void Click(TopLevelForm form, string item) {
            TestSupport.Field<ToolStripItem>(form, item).PerformClick();
            TestSupport.DoEvents(300);
        }

        /// <summary>
        /// Writes text as one RTF paragraph and returns the full path. The text is inserted as it
        /// stands, so a test can pass RTF control words in it.
        /// </summary>
        static string Rtf(string name, string text) {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, @"{\rtf1\ansi " + text + @"\par}");
            return path;
        }

        /// <summary>
        /// Taken as the window opened most recently.
        /// </summary>
        static TopLevelForm Newest() {
            return Application.OpenForms.OfType<TopLevelForm>().Last();
        }

        /// <summary>
        /// Replaces the selection as typing would; the tests expect this to set Modified.
        /// </summary>
        static void Type(TopLevelForm form, string text) {
            form.richTextBox.SelectedText = text;
            TestSupport.DoEvents(50);
        }

        // Types path into the next file dialog (Mono's dialog is a form) and confirms it.
        static void AnswerFileDialog(string title, string path) {
            TestSupport.WhenShown(f => f.Text == title, f => {
                // Each top-level control of the dialog plus its direct children; deeper controls
                // are not searched.
                Control[] all = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).ToArray();
                // The exact type check skips ComboBox subclasses, so the path goes into the first
                // plain, editable combo box.
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == (title == "Open" ? "Open" : "Save")).PerformClick();
            });
        }

        [Test]
        public void SaveAsksForNameThenOpenAndNewShowTheFile() {
            TopLevelForm form = TestSupport.OpenMainForm();
            string path = Path.Combine(dir, "saved.rtf");
            // Deleting first ensures that the contents checked later come from this save.
            File.Delete(path);
            Type(form, "Kept text");
            Assert.IsTrue(form.docViewComponent.Modified);
            // Registered before the click, because saving an unnamed document shows Save As.
            AnswerFileDialog("Save As", path);
            Click(form, "fileSaveToolStripButton");
            StringAssert.Contains("Kept text", File.ReadAllText(path));
            Assert.IsFalse(form.docViewComponent.Modified);
            StringAssert.StartsWith("saved.rtf", form.Text);

            Click(form, "fileNewToolStripMenuItem");
            TopLevelForm empty = Newest();
            Assert.AreNotSame(form, empty);
            Assert.AreEqual("", empty.richTextBox.Text);
            // The two windows' documents are listed in the one shared MultiSDIDocList.
            Assert.AreEqual(2, form.docViewComponent.Doc.MultiSDIDocList.Items.Count);
            // The new, unmodified document's window takes the opened file.
            AnswerFileDialog("Open", path);
            Click(empty, "fileOpenToolStripMenuItem");
            Assert.AreSame(empty, Newest());
            StringAssert.Contains("Kept text", empty.richTextBox.Text);
            StringAssert.StartsWith("saved.rtf", empty.Text);
            // A window holding a named document opens another file in a new window.
            empty.docViewComponent.FileOpen(Rtf("other.rtf", "Other"));
            TestSupport.DoEvents(300);
            Assert.AreNotSame(empty, Newest());
            StringAssert.Contains("Other", Newest().richTextBox.Text);
            // A file the editor refuses as rich text still leaves its window taking edits.
            Click(form, "fileNewToolStripMenuItem");
            TopLevelForm refused = Newest();
            // Assert.Catch passes on any exception that FileOpen throws for this markup.
            Assert.Catch(() => refused.docViewComponent.FileOpen(Rtf("refused.rtf", @"\'zz")));
            Type(refused, "Edited");
            Assert.IsTrue(refused.docViewComponent.Modified);
        }

        [Test]
        public void NewWindowViewsStayInStepAndWindowMenuArrangesThem() {
            TopLevelForm first = TestSupport.OpenMainForm();
            Type(first, "one");
            Click(first, "windowNewWindowToolStripMenuItem");
            TopLevelForm second = Newest();
            // The new window views the same Doc object, so text typed in either view shows in
            // both.
            Assert.AreSame(first.docViewComponent.Doc, second.docViewComponent.Doc);
            StringAssert.Contains("one", second.richTextBox.Text);
            Type(second, "two");
            StringAssert.Contains("two", first.richTextBox.Text);
            int step = SystemInformation.CaptionHeight;
            // Windows cascade by one caption height. For example, with a 23-pixel caption, a first
            // window at (100, 100) puts the second at (123, 123).
            Assert.AreEqual(new Point(first.Left + step, first.Top + step), second.Location);

            // As with the recent-files list, the menu is opened before its items are read.
            TestSupport.Field<ToolStripMenuItem>(first, "windowToolStripMenuItem").ShowDropDown();
            ToolStripItemCollection windows = TestSupport.Field<ToolStripMenuItem>(first, "windowDocumentToolStripMenuItem").DropDownItems;
            // Entries list the windows by title, in the order they were opened.
            CollectionAssert.AreEqual(new[] { first.Text, second.Text }, windows.Cast<ToolStripItem>().Select(i => i.Text));
            windows[1].PerformClick();

            // Both windows are put on one spot, so Arrange All must move the second back into the
            // cascade.
            second.Location = first.Location = new Point(300, 300);
            Click(first, "arrangeAllToolStripMenuItem");
            Assert.AreEqual(new Point(first.Left + step, first.Top + step), second.Location);

            // Closing one view asks nothing and leaves the other.
            second.Close();
            TestSupport.DoEvents(100);
            // Only the remaining view stays in the shared document's ViewList.
            CollectionAssert.AreEqual(new[] { first.docViewComponent }, first.docViewComponent.Doc.ViewList);
        }

        [Test]
        public void RecentFilesOpenAndMissingOneLeavesTheList() {
            TopLevelForm form = TestSupport.OpenMainForm();
            string gone = Rtf("gone.rtf", "Gone");
            string kept = Rtf("kept.rtf", "Kept");
            form.docViewComponent.FileOpen(gone);
            form.docViewComponent.FileOpen(kept);
            // Deleted after opening, so the file stays in the recent list but is gone from disk.
            File.Delete(gone);
            ToolStripMenuItem fileMenu = TestSupport.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem");
            ToolStripMenuItem mru = TestSupport.Field<ToolStripMenuItem>(form, "FileMruToolStripMenuItem");
            // The submenu's items are read only after the File menu has been opened once.
            fileMenu.ShowDropDown();
            fileMenu.HideDropDown();
            // Finds an entry by path suffix, because the entry text ends with the full path.
            Func<string, ToolStripItem> item = p => mru.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(i => i.Text.EndsWith(p));
            StringAssert.EndsWith(kept, mru.DropDownItems[0].Text);

            // The returned list collects the message boxes answered with OK; clicking the missing
            // file must show exactly one and drop that entry.
            var shown = TestSupport.AnswerMessageBox("OK");
            item(gone).PerformClick();
            TestSupport.DoEvents(500);
            Assert.AreEqual(1, shown.Count);
            Assert.IsNull(item(gone));
            // The list is kept between runs: a new window shows the same list.
            using (TopLevelForm other = new TopLevelForm()) {
                ToolStripMenuItem otherMru = TestSupport.Field<ToolStripMenuItem>(other, "FileMruToolStripMenuItem");
                Assert.AreEqual(mru.DropDownItems.Count, otherMru.DropDownItems.Count);
            }
            // Kept.rtf is already this form's document, yet opening it from the list must add one
            // window.
            int windows = Application.OpenForms.Count;
            item(kept).PerformClick();
            TestSupport.DoEvents(300);
            Assert.AreEqual(windows + 1, Application.OpenForms.Count);
            StringAssert.StartsWith("kept.rtf", Newest().Text);
        }

        [Test]
        public void ClosingModifiedDocumentAsks() {
            TopLevelForm form = TestSupport.OpenMainForm();
            MultiSDIDocList list = form.docViewComponent.Doc.MultiSDIDocList;
            Type(form, "changed");
            // Cancel keeps the window and its text; the second close answers No, which closes the
            // window.
            var shown = TestSupport.AnswerMessageBox("Cancel");
            form.Close();
            TestSupport.DoEvents(500);
            Assert.AreEqual(1, shown.Count);
            Assert.IsTrue(form.Visible);
            shown = TestSupport.AnswerMessageBox("No");
            form.Close();
            TestSupport.DoEvents(500);
            Assert.AreEqual(1, shown.Count);
            Assert.IsFalse(form.Visible);
            // Closing the document's only window leaves the list empty.
            CollectionAssert.IsEmpty(list.Items);
        }

        [TestCase(false)]
        [TestCase(true)]
        public void ClosingNamedDocumentSavesOnYesOrAutosave(bool autosave) {
            string path = Rtf("close.rtf", "Old");
            TopLevelForm form = TestSupport.OpenMainForm(path);
            form.docViewComponent.AutosaveOnClosing = autosave;
            Type(form, "New");
            // Answers Yes to a prompt while the window closes, and nothing after (autosave asks nothing).
            bool closed = false;
            int asked = 0;
            // Until closed is set, only a message box form matches and gets Yes clicked. After
            // that, any form matches and the handler does nothing.
            TestSupport.WhenShown(f => closed || f.GetType().Name == "MessageBoxForm", f => {
                if (!closed) {
                    asked++;
                    f.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
                }
            });
            form.Close();
            TestSupport.DoEvents(500);
            closed = true;
            // With autosave no prompt appears, and either way the new text must reach the file.
            Assert.AreEqual(autosave ? 0 : 1, asked);
            Assert.IsFalse(form.Visible);
            StringAssert.Contains("New", File.ReadAllText(path));
        }

        [Test]
        public void CommandLineFileOpensAndNextStartAddsAWindow() {
            TopLevelForm form = TestSupport.OpenMainForm(Rtf("start.rtf", "Start"));
            StringAssert.StartsWith("start.rtf", form.Text);
            StringAssert.Contains("Start", form.richTextBox.Text);
            // A file opened from the command line starts unmodified.
            Assert.IsFalse(form.docViewComponent.Modified);
            MultiSDIDocList list = form.docViewComponent.Doc.MultiSDIDocList;
            // As MultiSDIApplication.OnStartupNextInstance does for a second start.
            Form next = list.OnCreateMainForm(new[] { Rtf("next.rtf", "Next") }.ToList().AsReadOnly());
            TestSupport.DoEvents(300);
            Assert.IsTrue(next.Visible);
            Assert.AreEqual(2, list.Items.Count);
            StringAssert.StartsWith("next.rtf", next.Text);
        }

        [Test]
        public void DroppedFilesOpen() {
            TopLevelForm form = TestSupport.OpenMainForm();
            DragAndDropFileComponent drop = TestSupport.Field<DragAndDropFileComponent>(form, "dragAndDropFileComponent1");
            // Invokes the component's private drag handlers by reflection, with the form as
            // sender, and returns the args so that Effect can be read.
            Func<string, DataObject, DragEventArgs> raise = (handler, data) => {
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                typeof(DragAndDropFileComponent).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(drop, new object[] { form, e });
                return e;
            };
            Assert.IsTrue(form.AllowDrop);
            // Text data is refused with None, while a file drop is accepted as Copy.
            Assert.AreEqual(DragDropEffects.None, raise("HostingForm_DragEnter", new DataObject(DataFormats.Text, "x")).Effect);
            DataObject files = new DataObject(DataFormats.FileDrop, new[] { Rtf("a.rtf", "Drop A"), Rtf("b.rtf", "Drop B") });
            Assert.AreEqual(DragDropEffects.Copy, raise("HostingForm_DragEnter", files).Effect);
            raise("HostingForm_DragDrop", files);
            TestSupport.DoEvents(300);
            // The first file fills the form's empty document, and the second opens in a new
            // window.
            StringAssert.Contains("Drop A", form.richTextBox.Text);
            StringAssert.Contains("Drop B", Newest().richTextBox.Text);
        }

        [Test]
        public void WindowOpensWhereTheLastClosed() {
            TopLevelForm form = TestSupport.OpenMainForm();
            // A distinctive rectangle; the next main form must open with exactly these bounds.
            Rectangle bounds = new Rectangle(120, 140, 640, 560);
            form.Bounds = bounds;
            TestSupport.DoEvents(100);
            form.Close();
            TestSupport.DoEvents(100);
            Assert.AreEqual(bounds, TestSupport.OpenMainForm().Bounds);
        }
    }
}
