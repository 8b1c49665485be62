/*
 * Tests the main window's batch flow against its real dialogs. Each test writes a PDF into its own
 * temporary folder, then calls the window's private members by reflection to add the folder and,
 * in most tests, start the batch. An Answerer thread replies to each dialog that opens. Answerer
 * records the type names of the forms it answered, and the tests check that list together with the
 * list view's rows and their ItemInfomation tags. Each test calls OwnPosts first, pumps messages
 * with PumpUntil while waiting, and disposes the Answerer before the main window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalviTra.WinForm;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.Tests
{
    /// <summary>
    /// Answers the modal dialogs the program opens, on whatever thread opens them: a background
    /// thread watches the open forms and runs the answer on the dialog's own thread.
    /// </summary>
    sealed class Answerer : IDisposable
    {
        readonly Action<Form> answer;
        /// <summary>
        /// Volatile so the watcher thread sees the write from Dispose; the loop reads it once per
        /// pass, so it ends after the current pass and its 100 ms sleep.
        /// </summary>
        volatile bool stop;
        /// <summary>
        /// Filled in the order forms are found; the watcher adds to it concurrently, so both Seen
        /// and answered are guarded by locking Seen itself.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        readonly List<Form> answered = new List<Form>();

        public Answerer(Action<Form> answer)
        {
            this.answer = answer;
            // A background thread, so it does not keep the process alive if Dispose never runs.
            new Thread(Watch) { IsBackground = true }.Start();
        }

        void Watch()
        {
            // Local to the watcher thread, so it needs no lock; it makes each form answered at
            // most once, even while it stays open on later passes.
            var done = new HashSet<Form>();
            while (!stop)
            {
                Form[] forms;
                // Another thread can change OpenForms during the copy, which throws; continue then
                // retries at once, skipping the sleep.
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in forms)
                {
                    // BeginInvoke needs a handle, so a form not yet shown or without a handle is
                    // skipped now and picked up on a later pass.
                    if (f is frmMainInfo || done.Contains(f) || !f.Visible || !f.IsHandleCreated) continue;
                    done.Add(f);
                    lock (Seen) { Seen.Add(f.GetType().Name); answered.Add(f); }
                    // Queues the answer on the form's own thread and returns at once; if the
                    // handle is gone by then, the form is still marked done and recorded, so it is
                    // never retried.
                    try { f.BeginInvoke((Action)(() => answer(f))); } catch (InvalidOperationException) { }
                }
                Thread.Sleep(100);
            }
        }

        public bool Saw(string name) { lock (Seen) return Seen.Contains(name); }

        /// <summary>
        /// Disposes the answered dialogs while the main window lives: the program leaves them to the
        /// finalizer, where Mono would lay out the disposed main window and crash.
        /// </summary>
        public void Dispose()
        {
            stop = true;
            // Disposal happens on the caller's thread, not the forms' threads.
            lock (Seen) { answered.ForEach(f => f.Dispose()); answered.Clear(); }
        }

        /// <summary>Types into a dialog's text box and clicks one of its labels, through its own handlers.</summary>
        public static void Click(Form f, string label, string box = null, string text = null)
        {
            if (box != null) Member<TextBox>(f, box).Text = text;
            // The handler name is built from the label, so "lblConfirm" calls
            // lblConfirm_MouseClick with the form as sender and a single left click at 0,0.
            Call(f, label + "_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public static T Member<T>(object o, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // Throws InvalidCastException if the field's type does not fit T.
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly checks each level once, so a method in the most derived type wins;
                // overloads with the same name on one type make GetMethod throw
                // AmbiguousMatchException.
                var mi = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                // An exception thrown by the called handler arrives wrapped in
                // TargetInvocationException.
                if (mi != null) return mi.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }
    }

    public class DialogTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dlg" + Guid.NewGuid().ToString("N"));

        public DialogTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Only IOException is swallowed, for example when a file is still held open; other
        /// failures propagate.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        /// <summary>A PDF of blank pages, locked with a user password when one is given.</summary>
        string MakePdf(int pages, string password)
        {
            // The program never locks a file itself (nor does the stand-in), so PDFsharp, which the
            // stand-in is built on, does it here.
            var doc = new PdfSharp.Pdf.PdfDocument();
            for (int i = 0; i < pages; i++) doc.AddPage();
            if (password != null)
            {
                doc.SecuritySettings.UserPassword = password;
                // The owner password differs from the user password; for "secret" it is
                // "secret-owner".
                doc.SecuritySettings.OwnerPassword = password + "-owner";
            }
            // The name is fixed, so each test folder holds exactly one PDF.
            string path = Path.Combine(dir, "doc.pdf");
            doc.Save(path);
            return path;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts through one control made on the first UI
        /// thread of the process; each test runs on a new thread, so it is made again on this one.
        /// </summary>
        static void OwnPosts()
        {
            var c = new Control();
            c.CreateControl();
            // The field is private to Mono; the null-conditional call does nothing where the field
            // is absent.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, c);
        }

        static bool PumpUntil(Func<bool> done, int ms = 60000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            // DoEvents runs the messages queued on this thread, including invokes posted here, and
            // the condition is checked about every 20 ms until the 60 second default runs out.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            // Checked again, so a condition that became true at the deadline still passes.
            return done();
        }

        /// <summary>Adds the folder's files to the main window's list, as the add-folder button does.</summary>
        static ListView Add(frmMainInfo frm, string folder)
        {
            Assert.True(PumpUntil(() => Ui.Field<bool>(frm, "loadComplete")), "window never finished loading");
            // Files are added first, then the page counts are requested, in the order the buttons
            // use.
            Answerer.Call(frm, "GetFolder", folder);
            Answerer.Call(frm, "threadGetPageCount");
            return Ui.Field<ListView>(frm, "lviewFile");
        }

        /// <summary>Adds the folder's files and starts the batch, as the buttons do.</summary>
        static ListView AddAndStart(frmMainInfo frm, string folder)
        {
            var lv = Add(frm, folder);
            Answerer.Call(frm, "startConversion");
            return lv;
        }

        [Fact]
        public void LockedPdfConvertsWithTheGivenPasswordAndTheTrialPromptFollows()
        {
            // Two pages locked with "secret", the same text the answer types into the password
            // box.
            MakePdf(2, "secret");
            Ui.Run(() =>
            {
                OwnPosts();
                using (var a = new Answerer(f =>
                {
                    if (f is frmPasswordDlg) Answerer.Click(f, "lblConfirm", "txtPassword", "secret");
                    else if (f is frmRegTips) Answerer.Click(f, "lblOver");
                    else f.Close();
                }))
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        var lv = AddAndStart(frm, dir);
                        // The only row is doc.pdf, the one file in the folder.
                        var item = (ItemInfomation)lv.Items[0].Tag;
                        // On failure, the message lists the dialogs seen, the row's status and
                        // progress, and the registration flag.
                        Assert.True(PumpUntil(() => a.Saw("frmRegTips")), string.Join(",", a.Seen) + " " + item.Status + " " + item.PersentValue + " " + Program.appIsReg);
                        Assert.True(a.Saw("frmPasswordDlg"));
                        Assert.Equal(StatusType.Done, item.Status);
                        Assert.False(item.HasError);
                        Assert.True(File.Exists(item.FileFullConvertPath), item.FileFullConvertPath);
                    }
                    finally { a.Dispose(); frm.Dispose(); }
                }
            });
        }

        [Fact]
        public void CancelledPasswordRemovesTheRow()
        {
            MakePdf(1, "secret");
            Ui.Run(() =>
            {
                OwnPosts();
                using (var a = new Answerer(f =>
                {
                    // lblOver on the password dialog is the cancel path, after which the row is
                    // expected to leave the list.
                    if (f is frmPasswordDlg) Answerer.Click(f, "lblOver");
                    else if (f is frmRegTips) Answerer.Click(f, "lblOver");
                    else f.Close();
                }))
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        var lv = AddAndStart(frm, dir);
                        // Waits for both conditions together, because the row is removed only
                        // after the dialog is answered.
                        Assert.True(PumpUntil(() => a.Saw("frmPasswordDlg") && lv.Items.Count == 0), string.Join(",", a.Seen));
                    }
                    finally { a.Dispose(); frm.Dispose(); }
                }
            });
        }

        [Fact]
        public void PageSettingGivenAnOutOfRangeRangeAnswersAllPages()
        {
            MakePdf(3, null);
            Ui.Run(() =>
            {
                OwnPosts();
                using (var a = new Answerer(f =>
                {
                    // The range 2-9 exceeds the 3 pages, so the window is expected to fall back to
                    // all pages.
                    if (f is frmMain01Setting03) Answerer.Click(f, "lblConfirm", "txtPage", "2-9");
                    else f.Close();
                }))
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        var lv = Add(frm, dir);
                        // Column 2 holds the page count and is filled later, so the test waits for
                        // "3" before opening the setting.
                        Assert.True(PumpUntil(() => lv.Items[0].SubItems[2].Text == "3"), lv.Items[0].SubItems[2].Text);
                        lv.Items[0].Selected = true;
                        // The handler acts on the selected row; the assertion right after relies
                        // on this call returning only once the dialog has been shown and answered.
                        Answerer.Call(frm, "tsmiPageSet_Click", frm, EventArgs.Empty);
                        Assert.True(a.Saw("frmMain01Setting03"), string.Join(",", a.Seen));
                        // An empty saved range stands for all pages.
                        Assert.Equal("", ((ItemInfomation)lv.Items[0].Tag).pageRangeSave);
                        // The expected text comes from the same language file the window uses, so
                        // the test holds for any interface language.
                        string all = ZalviTra.bllBase.GetINI.Language_Load(Ui.Field<string>(frm, "iniLanguage"), "frmMainInfo", "MSG_04");
                        Assert.Equal(all, lv.Items[0].SubItems[3].Text);
                    }
                    finally { a.Dispose(); frm.Dispose(); }
                }
            });
        }
    }
}
