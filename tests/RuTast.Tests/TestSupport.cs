using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace RuTast.Tests {
    /// <summary>
    /// Answers the modal dialogs the program opens, as a user would, and starts windows the way
    /// MultiSDIApplication does.
    /// </summary>
    static class TestSupport {
        private static readonly List<System.Windows.Forms.Timer> armed = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Arms a timer that runs answer on the first open form that match accepts; call it before
        /// the call that shows the form modally. The timer stops after answering or after 20 s.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> answer) {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            DateTime until = DateTime.Now.AddSeconds(20);
            timer.Interval = 100;
            armed.Add(timer);
            timer.Tick += delegate {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null && DateTime.Now < until) {
                    return;
                }
                Disarm(timer);
                if (form != null) {
                    answer(form);
                }
            };
            timer.Start();
        }

        private static void Disarm(System.Windows.Forms.Timer timer) {
            timer.Stop();
            timer.Dispose();
            armed.Remove(timer);
        }

        /// <summary>Clicks the button named buttonName on the next open T.</summary>
        public static void ClickWhenShown<T>(string buttonName) where T : Form {
            WhenShown(f => f is T, f => ((Button)f.Controls.Find(buttonName, true)[0]).PerformClick());
        }

        /// <summary>
        /// Clicks the button with the given text on the next message box and records its text.
        /// </summary>
        public static List<string> AnswerMessageBox(string buttonText) {
            List<string> texts = new List<string>();
            Func<Form, Button> button = f => f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
            WhenShown(f => f.GetType().Name == "MessageBoxForm" && button(f) != null, f => {
                texts.Add(f.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault() ?? f.Text);
                button(f).PerformClick();
            });
            return texts;
        }

        /// <summary>Use Evaluation Version on the trial dialog, as a user in the trial does.</summary>
        public static void PassTrialGate() {
            ClickWhenShown<DemoDlg>("launchRusFonBtn");
        }

        /// <summary>
        /// Opens the first window of a new document list, as MultiSDIApplication.OnCreateMainForm
        /// does, behind the trial gate.
        /// </summary>
        public static TopLevelForm OpenMainForm(params string[] commandLine) {
            PassTrialGate();
            ProgComp progComp = new ProgComp();
            TopLevelForm form = (TopLevelForm)progComp.multiSDIDocList.OnCreateMainForm(new ReadOnlyCollection<string>(commandLine));
            DoEvents(300);
            return form;
        }

        /// <summary>The private field name of o (the windows' controls and components).</summary>
        public static T Field<T>(object o, string name) {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Lets the message loop run for ms milliseconds.</summary>
        public static void DoEvents(int ms) {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            do {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < until);
        }

        /// <summary>
        /// Closes every open window, answering No to a save prompt, and disarms every answer
        /// left waiting, so that none reaches the next test.
        /// </summary>
        public static void CloseAll() {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                AnswerMessageBox("No");
                f.Close();
                DoEvents(50);
            }
            armed.ToList().ForEach(Disarm);
        }
    }
}
