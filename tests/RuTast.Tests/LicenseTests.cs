/*
 * Checks the start-up gate Misc.LicenseOrDemoIsOk with its trial dialogs, the licence code dialog,
 * the ordering and online links, and the About box, answering each dialog from a WhenShown
 * handler. Before and after each test, every open form is closed and settings.offset, indent and
 * monitor are reset and saved. settings.offset holds the trial start as DateTime.ToBinary, and
 * tests set it to place the start a given number of days back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using RuTast.Properties;
using VikComponents;

namespace RuTast.Tests {
    /// <summary>The trial gate, the licence dialog, ordering, online help and About. No valid code is ever made or entered.</summary>
    [TestFixture]
    public class LicenseTests {
        /// <summary>
        /// Shared by all tests; each test changes it and relies on SetUp and TearDown to reset it.
        /// </summary>
        static Settings settings = Settings.Default;

        [SetUp, TearDown]
        public void NoTrialStartedNoLicence() {
            // No document is changed here, so no window asks to save.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                f.Close();
            }
            TestSupport.DoEvents(50);
            settings.offset = 0;
            settings.indent = settings.monitor = "";
            settings.Save();
        }

        static void Click(Form form, string button) {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // Cancels the next trial dialog and returns it, so that its type and text can be checked.
        static Form CancelTrialDialog() {
            Form shown = null;
            // Answers the next DemoDlg or DemoOverDlg with Cancel, so the gate must return false;
            // the caught form is returned for further checks.
            TestSupport.WhenShown(f => f is DemoDlg || f is DemoOverDlg, f => { shown = f; Click(f, "cancelBtn"); });
            Assert.IsFalse(Misc.LicenseOrDemoIsOk());
            return shown;
        }

        [Test]
        public void FirstStartShowsTrialAndKeepsItsStart() {
            TestSupport.PassTrialGate();
            Assert.IsTrue(Misc.LicenseOrDemoIsOk());
            long start = settings.offset;
            // The first pass stores the current time as the start, and Reload shows the value was
            // saved, not only held in memory.
            Assert.That(DateTime.FromBinary(start), Is.EqualTo(DateTime.Now).Within(1).Minutes);
            settings.Reload();
            Assert.AreEqual(start, settings.offset);
            Form dlg = CancelTrialDialog();
            Assert.IsInstanceOf<DemoDlg>(dlg);
            // A later check while the trial runs shows DemoDlg with the 31-day length and leaves
            // the start unchanged.
            StringAssert.Contains("31 days", dlg.Controls["label1"].Text);
            Assert.AreEqual(start, settings.offset);
        }

        [TestCase(30, typeof(DemoDlg))]
        [TestCase(31, typeof(DemoOverDlg))]
        [TestCase(400, typeof(DemoOverDlg))]
        [TestCase(-10, typeof(DemoDlg))]
        public void TrialDialogFollowsDaysSinceStart(int daysAgo, Type dialog) {
            // A start 30 days back still shows DemoDlg, while 31 and 400 show DemoOverDlg; -10
            // puts the start in the future.
            long start = DateTime.Now.AddDays(-daysAgo).ToBinary();
            settings.offset = start;
            Form dlg = CancelTrialDialog();
            Assert.IsInstanceOf(dialog, dlg);
            StringAssert.Contains("31", dlg.Controls["label1"].Text);
            if (daysAgo < 0) {
                // A start later than now restarts the trial from now.
                Assert.That(DateTime.FromBinary(settings.offset), Is.EqualTo(DateTime.Now).Within(1).Minutes);
            } else {
                Assert.AreEqual(start, settings.offset);
            }
        }

        [TestCase(0, "okBtn")]
        [TestCase(40, "okBtn")]
        [TestCase(0, "cancelBtn")]
        public void WrongOrCancelledCodeIsRefusedAndNothingStored(int daysAgo, string answer) {
            // With daysAgo 0, offset stays 0; 40 places the start past the 31 days.
            if (daysAgo > 0) {
                settings.offset = DateTime.Now.AddDays(-daysAgo).ToBinary();
            }
            string message = null;
            // Three handlers chain: the trial dialog opens the code dialog, which gets a name and
            // an invalid code and is answered with the given button. Any message box that follows
            // is read and closed.
            TestSupport.WhenShown(f => f is DemoDlg || f is DemoOverDlg, f => Click(f, "licenseCodeBtn"));
            TestSupport.WhenShown(f => f is LicenseInputDlg, f => {
                LicenseInputDlg input = (LicenseInputDlg)f;
                input.userNameTextBox.Text = "Test User";
                input.licenseTextBox.Text = "NOT-A-CODE";
                Click(input, answer);
            });
            TestSupport.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => {
                message = TestSupport.Field<string>(f, "msgbox_text");
                f.Controls.OfType<Button>().First().PerformClick();
            });
            Assert.IsFalse(Misc.LicenseOrDemoIsOk());
            // OK with the bad code gives the wrongLicenseCode text; Cancel shows no message box,
            // so message stays null.
            Assert.AreEqual(answer == "okBtn" ? Resources.wrongLicenseCode : null, message);
            // Neither answer may store anything in indent or monitor.
            Assert.AreEqual("", settings.indent);
            Assert.AreEqual("", settings.monitor);
            Assert.IsFalse(Misc.IstLizensiert());
        }

        [Test]
        public void OrderingAndOnlineOpenTheirAddresses() {
            string log = Path.GetTempFileName();
            // The stubs folder, five levels up from the test directory, goes first on PATH.
            // RUTAST_BROWSER_LOG names the log the test reads, which gets one line per opened
            // address.
            string stubs = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("RUTAST_BROWSER_LOG", log);
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            int lines = 0;
            // For the given dialog type, clicks the order button, waits for one more log line,
            // then cancels so the gate returns false.
            Action<Type, string> order = (dialog, button) => {
                TestSupport.WhenShown(f => dialog.IsInstanceOfType(f), f => {
                    Click(f, button);
                    WaitForLines(log, ++lines);
                    Click(f, "cancelBtn");
                });
                Assert.IsFalse(Misc.LicenseOrDemoIsOk());
            };
            order(typeof(DemoDlg), "bestellInformationBtn");
            // A start 40 days back brings up DemoOverDlg for the second order button.
            settings.offset = DateTime.Now.AddDays(-40).ToBinary();
            order(typeof(DemoOverDlg), "orderInfoBtn");
            settings.offset = 0;
            TopLevelForm form = TestSupport.OpenMainForm();
            TestSupport.Field<ToolStripMenuItem>(form, "helpRuTastOnlineToolStripMenuItem").PerformClick();
            WaitForLines(log, 3);
            string ordering = Resources.InternetOrderingInformation;
            // Both order buttons log the ordering address and the Help item logs the online
            // address, in that order.
            CollectionAssert.AreEqual(new[] { ordering, ordering, Resources.InternetRuTast }, File.ReadAllLines(log));
            StringAssert.StartsWith("https://www.example.com/", ordering);
        }

        static void WaitForLines(string log, int count) {
            // Polls up to 100 times with 50 ms of events each, about five seconds, then returns
            // even without the lines; the assertion afterwards reports the shortfall.
            for (int i = 0; i < 100 && File.ReadAllLines(log).Length < count; i++) {
                TestSupport.DoEvents(50);
            }
        }

        [Test]
        public void AboutShowsProductAndVersion() {
            TopLevelForm form = TestSupport.OpenMainForm();
            string text = null;
            Form about = null;
            TestSupport.WhenShown(f => f is AboutBox, f => {
                about = f;
                // Joins the text of all the box's top-level controls, so the checks need not know
                // which label holds which part.
                text = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                Click(f, "okBtn");
            });
            TestSupport.Field<ToolStripMenuItem>(form, "helpAboutRuTastToolStripMenuItem").PerformClick();
            StringAssert.Contains("RuTast", text);
            StringAssert.Contains("Version 2.1", text);
            // OK must have closed the box.
            Assert.IsFalse(about.Visible);
        }
    }
}
