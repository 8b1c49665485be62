using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalviTra.bllConvert;
using ZalviTra.WinForm;
using ZalviTra.WinForm.Ucontrol;
using F = ZalviTra.bllConvert.Fconstant.FORMAT;

namespace ZalviTra.Tests
{
    public class ConvertTableTests
    {
        /// <summary>
        /// Looks up public or non-public instance methods by name. A wrong name makes GetMethod
        /// return null, which fails with a NullReferenceException, and anything the method throws
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>Closes every message box or dialog that opens while body runs; returns how many there were.</summary>
        static int ClosingDialogs(Action body)
        {
            int count = 0;
            // A WinForms timer ticks on the UI thread, so it still fires while a modal box runs
            // its own message loop inside body.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The main window is left open. The snapshot keeps Application.OpenForms from
                // being walked while forms close.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMainInfo)).ToList())
                {
                    count++;
                    // BeginInvoke runs Close after the tick handler returns rather than inside it.
                    f.BeginInvoke(new Action(f.Close));
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Dispose(); }
            return count;
        }

        [Fact]
        public void MenuLabelsSelectTheirFunctionOptionsAndFileTypes()
        {
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    // one label per panel: label, function (as the window names it), option row, a matched and an unmatched type
                    var rows = new[]
                    {
                        ("lblPexcel", F.File2EXCEL, "", ".DOCX", ".XLSX"),
                        ("lblOimg", F.File2PDF, "pnlImgPdf", ".JPG", ".PDF"),
                        ("lblPSmerge", F.PDF2Composition, "", ".PDF", ".DOC"),
                        ("lblCword", F.DocToPDF, "pnlPdfword", ".CAJ", ".DOCX"),
                    };
                    foreach (var (label, format, options, matched, unmatched) in rows)
                    {
                        Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, label), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        Assert.Equal(format, Ui.Field<F>(frm, "format"));
                        // Each function shows at most one of the two option rows, and most show
                        // neither.
                        Assert.Equal(options == "pnlImgPdf", Ui.Field<Panel>(frm, "pnlImgPdf").Visible);
                        Assert.Equal(options == "pnlPdfword", Ui.Field<Panel>(frm, "pnlPdfword").Visible);
                        Assert.True(Fconstant.IsMatched(matched, format), label + " " + matched);
                        Assert.False(Fconstant.IsMatched(unmatched, format), label + " " + unmatched);
                        // The filter uses lower-case wildcards, e.g. ".JPG" must appear as
                        // "*.jpg".
                        Assert.Contains("*" + matched.ToLower(), Fconstant.GetFileFilter(format));
                    }
                }
                finally { frm.Dispose(); }
            });
            // the e-book panel needs Calibre
            int showFun = 1; bool download = false; F ebook = F.PDFToWord;
            // The inputs are preset to values other than the expected ones, so the assertion
            // proves all three were written.
            Fconstant.GetFunMenuFormat("lblEepub", ref showFun, ref download, ref ebook);
            Assert.Equal((0, true, F.PDFToEpub), (showFun, download, ebook));
        }

        [Fact]
        public void PageRangeGrammar()
        {
            // Full-width comma and semicolon are normalised, spaces are trimmed and empty segments
            // are dropped.
            Assert.Equal("1-3,5;7", Fpagenum.strMergeNum(" 1-3，5 ；7,, ", true));
            Assert.True(Fpagenum.VerifyNumber("1-3,5;7", true));
            Assert.False(Fpagenum.VerifyNumber("3-1", true));
            // With 5 pages, "9" is out of range and the repeated 3 counts once, so the result is
            // 2, 3, 4 in order.
            Assert.Equal(new List<int> { 2, 3, 4 }, Fpagenum.GetPage("2-4,3,9", 5, "All"));
            // "All" matching the all-pages keyword yields null rather than a list.
            Assert.Null(Fpagenum.GetPage("All", 5, "All"));
            // The complement within 1..10 of pages 2, 3 and 7, re-collapsed into ranges.
            Assert.Equal("1,4-6,8-10", Fpagenum.numberDeduction("2-3,7", "All", 10));
            // split: odd pages, even pages, every 3 pages
            Assert.Equal(new[] { "1", "", "3", "" }, Enumerable.Range(1, 4).Select(p => Fpagenum.analyzeOddEven(p, true)));
            Assert.Equal(new[] { "", "2", "", "4" }, Enumerable.Range(1, 4).Select(p => Fpagenum.analyzeOddEven(p, false)));
            // Blocks of 3 over 7 pages: page 7 starts a one-page block, and page 10 lies past the
            // end, so it gives an empty string.
            Assert.Equal(new[] { "1-3", "4-6", "7", "" }, new[] { 1, 4, 7, 10 }.Select(p => Fpagenum.analyzeInterval(p, 7, 3)));
            Ui.Run(() =>
            {
                bool valid = true, past = true;
                Assert.Equal(0, ClosingDialogs(() => valid = Fpagenum.verifyValidate("en", "frmMainInfo", "a.pdf", "1-3;5", 5)));
                // Pages 6 to 8 exceed the 5-page document, so exactly one message appears and the
                // check returns false.
                Assert.Equal(1, ClosingDialogs(() => past = Fpagenum.verifyValidate("en", "frmMainInfo", "a.pdf", "4-8", 5)));
                Assert.True(valid);
                Assert.False(past);
            });
        }

        [Fact]
        public void ConvertToWordReachesThePdfToWordBranch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "conv" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string pdf = Path.Combine(dir, "a.pdf"), txt = Path.Combine(dir, "b.txt");
            // A real 3-page PDF gives the converter actual pages to turn into Word.
            var doc = new Aspose.Pdf.Document();
            for (int i = 0; i < 3; i++) doc.Pages.Add();
            doc.Save(pdf);
            File.WriteAllText(txt, "x");
            try
            {
                Ui.Run(() =>
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        var list = frm.lviewFile;
                        // the start-up work (worker threads) runs when the window is first activated
                        for (int i = 0; i < 100 && !Ui.Field<bool>(frm, "loadComplete"); i++) Ui.Pump(100);
                        Assert.True(Ui.Field<bool>(frm, "loadComplete"));
                        Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, "lblPhtml"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pdf, txt }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                        // the text file is refused with one message, the PDF is listed
                        Assert.Equal(1, ClosingDialogs(() => Call(frm, "lviewFile_DragDrop", list, drop)));
                        Assert.Single(list.Items.Cast<ListViewItem>());
                        var item = (ItemInfomation)list.Items[0].Tag;

                        frm.rbtnView.Checked = true;
                        frm.rbtnDocx.Checked = true;
                        // The output choice is held as the name of a radio button. This one places
                        // a.docx next to the source, as asserted below.
                        frm.GetType().GetField("outFolderSelect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, "rbtnDirectoryO");
                        list.Items[0].Selected = true;
                        ClosingDialogs(() =>
                        {
                            Call(frm, "tsmiConvertFormat_Click", Ui.Field<ToolStripMenuItem>(frm, "tsmiConvertWord"), EventArgs.Empty);
                            // The loop also stops on Error, so a failed conversion shows up as an
                            // assertion rather than a two-minute wait.
                            var end = DateTime.Now.AddSeconds(120);
                            while (item.Status != StatusType.Done && item.Status != StatusType.Error && DateTime.Now < end)
                                Ui.Pump(200);
                        });
                        Assert.Equal(StatusType.Done, item.Status);
                        Assert.Equal(Path.Combine(dir, "a.docx"), item.FileFullConvertPath.Replace('\\', '/'));
                        Assert.True(new FileInfo(Path.Combine(dir, "a.docx")).Length > 0);
                    }
                    finally { frm.isClose = true; frm.Dispose(); }
                });
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
