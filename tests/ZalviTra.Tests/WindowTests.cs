using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;
using ZalviTra.WinForm;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.Tests
{
    /// <summary>The main window's own jobs, driven through its handlers as a user's clicks reach them.</summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "wintest-" + Guid.NewGuid().ToString("N"));

        public WindowTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// A file still held open must not fail the test, so IOException is ignored.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        /// <summary>Answers OK to every dialog or message box that opens while body runs (also from a
        /// worker thread); returns their type names. The answered dialogs are disposed while the
        /// main window lives, since Mono's finalizer would lay out a disposed main window.</summary>
        static List<string> Answering(Action body)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                Form[] forms;
                // OpenForms throws if a form opens or closes while it is copied, possibly from a
                // worker thread; that tick is skipped and the next one tries again.
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; }
                // done.Add answers each form only once. Only visible forms with a handle qualify,
                // since BeginInvoke needs a handle; the main window is never answered.
                foreach (Form f in forms.Where(f => !(f is frmMainInfo) && f.Visible && f.IsHandleCreated && done.Add(f)))
                {
                    seen.Add(f.GetType().Name);
                    // BeginInvoke sets the result on the form's own thread, which ends its modal
                    // loop without blocking this tick.
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Dispose(); foreach (Form f in done) f.Dispose(); }
            return seen;
        }

        /// <summary>A PDF of the given number of pages (each one line of text).</summary>
        string Pdf(string name, int pages)
        {
            // Numbering: catalog 1, page tree 2, page i at 3+2i with its content at 4+2i, font
            // last at 3+2*pages. For 2 pages: pages 3 and 5, contents 4 and 6, font 7.
            var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (3 + 2 * i) + " 0 R")) + "] /Count " + pages + " >>" };
            for (int i = 0; i < pages; i++)
            {
                string s = "BT /F1 24 Tf 50 150 Td (Page " + (i + 1) + ") Tj ET";
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Contents " + (4 + 2 * i) + " 0 R /Resources << /Font << /F1 " + (3 + 2 * pages) + " 0 R >> >> >>");
                // Length counts characters, which equal bytes because the file is written as
                // ASCII.
                objs.Add("<< /Length " + s.Length + " >>\nstream\n" + s + "\nendstream");
            }
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            // Each offset is taken before its object header, and ASCII keeps character offsets
            // equal to byte offsets.
            for (int k = 0; k < objs.Count; k++) { offsets.Add(pdf.Length); pdf.Append(k + 1).Append(" 0 obj\n").Append(objs[k]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            // Size and the xref count include the free entry 0, so they are objects + 1. Every
            // entry line is exactly 20 bytes, 10 offset digits included.
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        /// <summary>
        /// The same call the list gets when files are dropped from a file manager.
        /// </summary>
        static void Drop(frmMainInfo frm, params string[] paths) =>
            Call(frm, "lviewFile_DragDrop", frm.lviewFile, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

        static void Loaded(frmMainInfo frm)
        {
            // Loading starts from the Activated handler; then it is awaited up to 30 s, 300 passes
            // of 100 ms.
            if (!Ui.Field<bool>(frm, "loadComplete")) Call(frm, "MainInfo_Activated", frm, EventArgs.Empty);
            for (int i = 0; i < 300 && !Ui.Field<bool>(frm, "loadComplete"); i++) Ui.Pump(100);
            Assert.True(Ui.Field<bool>(frm, "loadComplete"));
        }

        [Fact]
        public void AddingAFileTwiceIsRefused()
        {
            string pdf = Pdf("twice.pdf", 2);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Assert.Empty(Answering(() => Drop(frm, pdf)));
                    // The second drop of the same path brings exactly one message box and no
                    // second row.
                    Assert.Equal(new[] { "MessageBoxForm" }, Answering(() => Drop(frm, pdf)));
                    Assert.Equal(1, frm.lviewFile.Items.Count);
                    Assert.Equal("twice.pdf", frm.lviewFile.Items[0].SubItems[1].Text);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void FolderAddsOnlyItsFilesOfTheFunctionsTypes()
        {
            // c.png holds PDF content and sub/d.pdf lies in a subfolder; neither may be added, so
            // files are chosen by extension and only the top folder is read.
            Pdf("a.pdf", 1);
            File.WriteAllText(Path.Combine(dir, "b.txt"), "text");
            File.Copy(Pdf("c.pdf", 1), Path.Combine(dir, "c.png"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.Copy(Path.Combine(dir, "a.pdf"), Path.Combine(dir, "sub", "d.pdf"));
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Assert.Empty(Answering(() => Call(frm, "GetFolder", dir)));
                    var names = frm.lviewFile.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n);
                    Assert.Equal(new[] { "a.pdf", "c.pdf" }, names);
                    // The start-steps picture is hidden once the list has rows.
                    Assert.False(Ui.Field<Control>(frm, "picConvertstep").Visible);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void RangeEditorKeepsAValidRangeAndResetsOneBeyondTheTrialsFivePages()
        {
            string pdf = Pdf("seven.pdf", 7);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Drop(frm, pdf);
                    var row = frm.lviewFile.Items[0];
                    // Page counts fill in asynchronously; up to 10 s is allowed for seven.
                    for (int i = 0; i < 100 && row.SubItems[2].Text != "7"; i++) Ui.Pump(100);
                    Assert.Equal("7", row.SubItems[2].Text);
                    row.Selected = true;
                    var box = Ui.Field<Control>(frm, "uctblPage");
                    // The range column as it was before editing, to compare with after the reset.
                    string all = row.SubItems[3].Text;

                    box.Text = "2-3";
                    Assert.Empty(Answering(() => Call(frm, "uctblPage_Leave", box, EventArgs.Empty)));
                    Assert.Equal("2-3", row.SubItems[3].Text);
                    Assert.Equal("2-3", ((ItemInfomation)row.Tag).pageRangeSave);

                    box.Text = "6-7";
                    // A range past the fifth page brings a message, puts back the earlier range
                    // and empties the saved one.
                    Assert.Equal(new[] { "MessageBoxForm" }, Answering(() => Call(frm, "uctblPage_Leave", box, EventArgs.Empty)));
                    Assert.Equal(all, row.SubItems[3].Text);
                    Assert.Equal("", ((ItemInfomation)row.Tag).pageRangeSave);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void ClearingEmptiesTheListAndItsQueue()
        {
            string a = Pdf("a.pdf", 1), b = Pdf("b.pdf", 1);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Drop(frm, a, b);
                    // a row waiting in the queue; the lock keeps the workers from taking it meanwhile
                    lock (frm.fileQueue)
                    {
                        // Enqueued and cleared under the lock, so no worker can take the row in
                        // between; clearing must empty list, queue and diclst.
                        frm.fileQueue.Enqueue(frm.lviewFile.Items[1]);
                        Assert.Equal(new[] { "frmClearListTips" }, Answering(() => Call(frm, "lblClearlist_MouseClick", frm, Left)));
                    }
                    Assert.Equal(0, frm.lviewFile.Items.Count);
                    Assert.Empty(frm.fileQueue);
                    Assert.Empty(frm.diclst);
                    Assert.True(Ui.Field<Control>(frm, "picConvertstep").Visible);
                    // The same file can be dropped again, so clearing also forgot its path.
                    Assert.Empty(Answering(() => Drop(frm, a)));
                    Assert.Equal(1, frm.lviewFile.Items.Count);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void SourceMissingAtItsStartIsRemovedTheRestConvertsAndItCanBeAddedAgain()
        {
            string a = Pdf("a.pdf", 1), b = Pdf("b.pdf", 1);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Loaded(frm);
                    Drop(frm, a, b);
                    // Deleted after it is listed but before conversion starts.
                    File.Delete(a);
                    var rest = (ItemInfomation)frm.lviewFile.Items[1].Tag;
                    var seen = Answering(() =>
                    {
                        Call(frm, "picStartconvert_MouseClick", frm, Left);
                        // Up to 30 s for the other row, then 300 ms more for the UI updates queued
                        // after it.
                        for (int i = 0; i < 300 && rest.Status != StatusType.Done; i++) Ui.Pump(100);
                        Ui.Pump(300);
                    });
                    // The first dialog is the message about the missing source.
                    Assert.Equal("MessageBoxForm", seen[0]);
                    Assert.Equal(1, frm.lviewFile.Items.Count);
                    // the worker goes on with the rest of the batch
                    Assert.Equal(StatusType.Done, rest.Status);
                    // Its path is gone from diclst, which lets the same file be added again.
                    Assert.False(frm.diclst.ContainsKey(a));
                    Assert.True(Ui.Field<Control>(frm, "pnlClearList").Enabled);
                    // the finished list's clear picture is loaded once, not on each pass of the worker
                    var picture = Ui.Field<Control>(frm, "picClearList").BackgroundImage;
                    // 1.2 s spans several worker passes; the same Image instance afterwards proves
                    // it was not reloaded.
                    Ui.Pump(1200);
                    Assert.Same(picture, Ui.Field<Control>(frm, "picClearList").BackgroundImage);
                    Pdf("a.pdf", 1);
                    Assert.Empty(Answering(() => Drop(frm, a)));
                    Assert.Equal(2, frm.lviewFile.Items.Count);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void PageCountLandsOnItsOwnRowWhenARowAboveIsDeletedMeanwhile()
        {
            string a = Pdf("a.pdf", 1), c = Pdf("c.pdf", 2), slow = Path.Combine(dir, "slow.pdf");
            // a file whose reading waits until the test lets it, as a slow disk would
            Process.Start("mkfifo", "\"" + slow + "\"").WaitForExit();
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Drop(frm, a);
                    for (int i = 0; i < 100 && frm.lviewFile.Items[0].SubItems[2].Text != "1"; i++) Ui.Pump(100);
                    // The page count of slow.pdf stays blocked on the pipe while row 0 is deleted,
                    // moving the later rows up.
                    Drop(frm, slow, c);
                    Ui.Pump(500);
                    Call(frm, "lviewFile_OnDeleteButtonClicked", 0);
                    // Opening the pipe for writing and closing it at once lets the reader finish
                    // with empty content, so that row's count is 0.
                    using (File.OpenWrite(slow)) { }
                    var counts = new Func<string[]>(() => frm.lviewFile.Items.Cast<ListViewItem>().Select(r => r.SubItems[2].Text).ToArray());
                    for (int i = 0; i < 100 && !counts().SequenceEqual(new[] { "0", "2" }); i++) Ui.Pump(100);
                    // The counts land on their own rows despite the shift: 0 for the pipe, 2 for
                    // c.pdf.
                    Assert.Equal(new[] { "0", "2" }, counts());
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void MergeStartedWithOnlyOtherTypesListedRemovesThemAndQueuesNothing()
        {
            // PDF to Word lists Excel and PowerPoint files; they stay when the function turns to merge
            string x = Pdf("x.pptx", 1), y = Pdf("y.xlsx", 1);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Loaded(frm);
                    Drop(frm, x, y);
                    Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, "lblPSmerge"), Left);
                    // Each listed file of another type brings a message box and is removed,
                    // leaving nothing to queue.
                    Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, Answering(() => Call(frm, "startConversion")));
                    Assert.Equal(0, frm.lviewFile.Items.Count);
                    Assert.Empty(frm.fileQueue);
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void ConvertToATargetThatCannotTakeTheRowsTypeLeavesItReadyAndTheQueueGoesOn()
        {
            string[] pictures = { Path.Combine(dir, "x.png"), Path.Combine(dir, "y.png") };
            foreach (string p in pictures) using (var b = new System.Drawing.Bitmap(40, 30)) b.Save(p);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Loaded(frm);
                    Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, "lblOimg"), Left);
                    Ui.Field<RadioButton>(frm, "rbtnMergeN").Checked = true;
                    Drop(frm, pictures);
                    var x = (ItemInfomation)frm.lviewFile.Items[0].Tag;
                    var y = (ItemInfomation)frm.lviewFile.Items[1].Tag;
                    frm.lviewFile.Items[0].Selected = true;
                    Answering(() =>
                    {
                        // both rows are queued before a worker takes the first: a picture "converted to Word", then the other one
                        lock (frm.fileQueue)
                        {
                            // Row 0, selected, is sent to Word; row 1 is started through its
                            // status button.
                            Call(frm, "tsmiConvertFormat_Click", Ui.Field<ToolStripMenuItem>(frm, "tsmiConvertWord"), EventArgs.Empty);
                            Call(frm, "lviewFile_OnStatusButtonClicked", 1, StatusType.Ready, "");
                        }
                        for (int i = 0; i < 300 && y.Status != StatusType.Done; i++) Ui.Pump(100);
                    });
                    // The picture sent to Word stays Ready while the other converts and writes
                    // y.pdf beside its source.
                    Assert.Equal(StatusType.Ready, x.Status);
                    Assert.Equal(StatusType.Done, y.Status);
                    Assert.True(File.Exists(Path.Combine(dir, "y.pdf")));
                }
                finally { frm.Dispose(); }
            });
        }

        [Fact]
        public void SameAsSourceOutputCanBeChosenAgainOnceTheListIsFinished()
        {
            string a = Pdf("a.pdf", 1);
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Loaded(frm);
                    Drop(frm, a);
                    var custom = Ui.Field<RadioButton>(frm, "rbtnDirectoryN");
                    var source = Ui.Field<RadioButton>(frm, "rbtnDirectoryO");
                    custom.Checked = true;
                    // Choosing a folder of your own opens the folder dialog, which is answered OK.
                    Answering(() => Call(frm, "rbtnDirectoryN_MouseClick", custom, Left));
                    Assert.Equal("rbtnDirectoryN", Ui.Field<string>(frm, "outFolderSelect"));
                    source.Checked = true;
                    Call(frm, "rbtnDirectoryO_MouseClick", source, Left);
                    Assert.True(source.Checked);
                    Assert.Equal("rbtnDirectoryO", Ui.Field<string>(frm, "outFolderSelect"));
                }
                finally { frm.Dispose(); }
            });
        }

        // The close button ends the process (WinformClose kills it), so the first session runs in a
        // child process that sets the options through their buttons and closes the window.
        const string Session = @"
using System; using System.Linq; using System.Reflection; using System.Windows.Forms;
static class S {
  const BindingFlags F = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
  static object Call(object o, string m, params object[] a) { return o.GetType().GetMethod(m, F).Invoke(o, a); }
  static object Get(object o, string n) { return o.GetType().GetField(n, F).GetValue(o); }
  [STAThread] static void Main(string[] args) {
    Environment.CurrentDirectory = Application.StartupPath;
    var asm = Assembly.LoadFrom(Application.StartupPath + ""/ZalviTra.WinForm.exe"");
    asm.GetType(""ZalviTra.WinForm.Program"").GetMethod(""Init"", F).Invoke(null, null);
    var frm = (Form)Activator.CreateInstance(asm.GetType(""ZalviTra.WinForm.frmMainInfo""));
    frm.Show();
    while (!(bool)Get(frm, ""loadComplete"")) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
    var left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
    Call(frm, ""rbtnDoc_Click"", frm, EventArgs.Empty);
    Call(frm, ""rbtnMergeN_Click"", frm, EventArgs.Empty);
    var browser = (FolderBrowserDialog)Get(frm, ""fgdlgBrowser"");
    browser.SelectedPath = args[0];
    var t = new Timer { Interval = 200 };
    t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frm).ToList()) f.DialogResult = DialogResult.OK; };
    t.Start();
    Call(frm, ""rbtnDirectoryN_MouseClick"", frm, left);
    t.Stop();
    Call(frm, ""frmMainInfo_MouseDown"", frm, new MouseEventArgs(MouseButtons.Left, 1, frm.Width - 20, 15, 0));
  }
}";

        [Fact]
        public void OutputOptionsSurviveTheCloseButtonAndTheNextStart()
        {
            // Both the child session and this start write config.ini; its bytes are put back
            // afterwards.
            string config = Path.Combine(Application.StartupPath, "config.ini");
            byte[] saved = File.ReadAllBytes(config);
            string exe = Path.Combine(Application.StartupPath, "WindowSession.exe");
            try
            {
                // The session is built against framework assemblies only; it loads the program by
                // reflection, so it needs no reference to it.
                var options = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", "System.Drawing.dll" }, exe) { GenerateExecutable = true };
                var built = new CSharpCodeProvider().CompileAssemblyFromSource(options, Session);
                Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>()));
                // The temp folder becomes args[0], the chosen output folder; the child has 60 s to
                // close.
                var child = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + dir + "\"") { UseShellExecute = false });
                Assert.True(child.WaitForExit(60000));

                string ini = File.ReadAllText(config);
                // The ini must hold the values the child's clicks chose.
                Assert.Contains("wordFormat=1", ini);
                Assert.Contains("isMerger=0", ini);
                Assert.Contains("OutputDirType=0", ini);
                Assert.Contains("TargetDir=" + dir, ini);
                // A new start in this process must read the same options back.
                Ui.Run(() =>
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        Loaded(frm);
                        Assert.True(frm.rbtnDoc.Checked);
                        Assert.True(Ui.Field<RadioButton>(frm, "rbtnMergeN").Checked);
                        Assert.True(Ui.Field<RadioButton>(frm, "rbtnDirectoryN").Checked);
                        Assert.Equal(dir, Ui.Field<string>(frm, "outFolder"));
                    }
                    finally { frm.Dispose(); }
                });
            }
            finally
            {
                File.WriteAllBytes(config, saved);
                File.Delete(exe);
            }
        }
    }
}
