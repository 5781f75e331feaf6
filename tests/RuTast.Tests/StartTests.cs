/*
 * Launches RuTast.exe under mono as a child process and drives its X windows with xdotool, which
 * finds windows by name. Run executes a command and returns its trimmed output, Find reads the
 * first matching visible window id from it, and WaitFor polls a check. The test writes two RTF
 * files into a fresh temporary HOME and starts the program on the first. It clicks past the trial
 * dialog, then checks that a second start on the second file exits and that the running program
 * opens that file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace RuTast.Tests {
    /// <summary>
    /// Starts RuTast.exe as a user does (Program.Main, MultiSDIApplication, ProgComp) on the test's
    /// X display and works it with xdotool. It runs first: after the other tests, its clicks
    /// did not reach the program's dialog.
    /// </summary>
    [TestFixture, Order(1)]
    public class StartTests {
        private static string Run(string program, string arguments) {
            ProcessStartInfo psi = new ProcessStartInfo(program, arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi)) {
                // Output is read to the end before WaitForExit, so a full pipe buffer cannot block
                // the child while the test waits.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        private static string Find(string name) {
            string id = Run("xdotool", "search --onlyvisible --name \"" + name + "\"");
            // Gives null when nothing matches, and the first id when several windows match.
            return id.Length > 0 ? id.Split('\n')[0] : null;
        }

        /// <summary>Waits up to 20 s for condition.</summary>
        private static bool WaitFor(Func<bool> condition) {
            // 100 tries of 200 ms make the 20 s limit; the check after the loop returns the final
            // state.
            for (int i = 0; i < 100 && !condition(); i++) {
                Thread.Sleep(200);
            }
            return condition();
        }

        private static Process Start(string home, string file) {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(TopLevelForm).Assembly.Location), "RuTast.exe");
            // Paths are quoted so that spaces in the temporary directory survive as single
            // arguments.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"");
            psi.UseShellExecute = false;
            // Both starts get the same HOME, the test's own fresh directory.
            psi.EnvironmentVariables["HOME"] = home;
            return Process.Start(psi);
        }

        [Test]
        public void StartBehindTrialGateOpensCommandLineFileAndSecondStartOpensInRunningProgram() {
            string home = Path.Combine(Path.GetTempPath(), "start-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            string first = Path.Combine(home, "first.rtf");
            string second = Path.Combine(home, "second.rtf");
            // RichTextBox.Rtf gives real RTF markup for the text, so each file is a valid
            // document.
            using (RichTextBox box = new RichTextBox()) {
                box.Text = "from the command line";
                File.WriteAllText(first, box.Rtf);
                File.WriteAllText(second, box.Rtf);
            }
            Process program = Start(home, first);
            try {
                Assert.That(WaitFor(() => Find("RuTast Trial Mode") != null), Is.True, "the trial dialog guards the start");
                Assert.That(Find("first.rtf"), Is.Not.Null, "the main window with the file behind the dialog");
                // Each control is an X window named by its text.
                Run("xdotool", "mousemove --window " + Find("^&Use Evaluation Version$") + " 10 10 click 1");
                Assert.That(WaitFor(() => Find("RuTast Trial Mode") == null), Is.True, "Use Evaluation Version closes the dialog");
                Assert.That(program.HasExited, Is.False, "and lets the program run");

                Process next = Start(home, second);
                // If the second start kept running instead of handing its file on, this 30 s wait
                // fails.
                Assert.That(next.WaitForExit(30000), Is.True, "a second start hands its file on and ends");
                Assert.That(WaitFor(() => Find("second.rtf") != null), Is.True, "the running program opens the second file");
                Assert.That(program.HasExited, Is.False);
            } finally {
                if (!program.HasExited) {
                    program.Kill();
                }
                // Waiting after Kill means the program is gone before the next test begins.
                program.WaitForExit();
            }
        }
    }
}
