/*
 * Drives the manager's MainForm on a dedicated STA thread and lets tests reach its private fields
 * by name through reflection. Run builds and shows the form and pumps its messages. It runs the
 * test body on that thread and rethrows any failure on the caller's thread. Every 200 ms a timer
 * on the UI thread closes a modal form with the answer from the test's callback and records its
 * text. As a TraceListener the harness also collects the trace lines the manager writes during the
 * run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALDAREN.XEFilterMan;

namespace XEFilter.Tests
{
    // Runs the manager's MainForm as Program does, on a UI thread of its own, and answers
    // its modal dialogs (message boxes, licence, about) from a WinForms timer.
    class ManagerHarness : TraceListener
    {
        /// <summary>
        /// Message-box text when the form has it, otherwise the form's type name, in the order the
        /// dialogs appeared.
        /// </summary>
        public List<string> Dialogs = new List<string>();
        public List<string> Traces = new List<string>();
        public MainForm Form;
        Func<string, DialogResult> m_Answer;
        /// <summary>
        /// The test config as first read. It is kept for the whole process, so every reset restores
        /// that text even after a test has saved changes.
        /// </summary>
        static string ms_sTestConfig;

        public ManagerHarness(Func<string, DialogResult> answer)
        {
            m_Answer = answer;
        }

        // the install folder of the tests: the data files go back to their first state
        public static void ResetFolder()
        {
            string sDir = TestData.BinDir;
            foreach (string sFile in new[] { "connectionLOG.xml", "eventLOG.xml", "whitelist.xml", "blacklist.xml", "bannedCC.xml", "reset.sig", "refresh.sig", "DefXEF.htm" })
            {
                // File.Delete does not throw for a missing file, so a reset also works on a clean
                // folder.
                File.Delete(Path.Combine(sDir, sFile));
            }
            string sConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (ms_sTestConfig == null) { ms_sTestConfig = File.ReadAllText(sConfig); }
            File.WriteAllText(sConfig, ms_sTestConfig);
        }

        public void Run(Action<ManagerHarness> body)
        {
            Exception error = null;
            Thread ui = new Thread(delegate()
            {
                // Created on the UI thread so its Tick still fires there while a modal dialog runs
                // its own message loop.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 200;
                timer.Tick += delegate { AnswerDialog(); };
                timer.Start();
                Trace.Listeners.Add(this);
                try
                {
                    Form = new MainForm();
                    Form.Show();
                    // Half a second of message handling lets start-up work finish before the body
                    // runs.
                    Pump(500);
                    body(this);
                    if (!Form.IsDisposed) { Form.Close(); }
                }
                catch (Exception e) { error = e; }
                finally { Trace.Listeners.Remove(this); timer.Stop(); }
            });
            // WinForms needs a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the form hangs past the
            // two-minute Join.
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(120000)) { throw new TimeoutException("the manager did not finish"); }
            // The UI thread's exception is kept as the inner exception, so its stack survives the
            // thread change.
            if (error != null) { throw new Exception("manager test failed: " + error.Message, error); }
        }

        void AnswerDialog()
        {
            // Copied first because setting DialogResult closes the form and changes
            // Application.OpenForms; only one dialog is answered per tick.
            foreach (Form form in new List<Form>(OpenForms()))
            {
                if (form.Modal)
                {
                    // Forms without a msgbox_text field are recorded by type name, which is how
                    // LicenseDlg and About appear in the tests.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string sText = text != null ? (string)text.GetValue(form) : form.GetType().Name;
                    Dialogs.Add(sText);
                    form.DialogResult = m_Answer(sText);
                    return;
                }
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) { yield return form; }
        }

        // lets the UI thread handle its messages for a while
        public static void Pump(int iMilliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iMilliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public static bool PumpUntil(Func<bool> done, int iMilliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iMilliseconds);
            // The final check is returned, so a condition first met at the deadline still counts.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(50); }
            return done();
        }

        public T Get<T>(string sField)
        {
            // An unknown field name throws NullReferenceException, since GetField returns null.
            return (T)typeof(MainForm).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(string sField)
        {
            object item = typeof(MainForm).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            // Menu and toolbar items are ToolStripItems; anything else must be a Button.
            if (item is ToolStripItem) { ((ToolStripItem)item).PerformClick(); }
            else { ((Button)item).PerformClick(); }
            Application.DoEvents();
        }

        public void SetText(string sField, string sText)
        {
            Get<Control>(sField).Text = sText;
        }

        /// <summary>
        /// Write and WriteLine both store whole messages, so tests can match a trace line exactly.
        /// </summary>
        public override void Write(string sMessage) { Traces.Add(sMessage); }
        public override void WriteLine(string sMessage) { Traces.Add(sMessage); }
    }
}
