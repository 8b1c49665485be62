using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using ZalviTra.WinForm;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.Tests
{
    /// <summary>PDF jobs run through the window and Convert: PDF to Word and PDF merge.</summary>
    public class PdfTests
    {
        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>A PDF whose page p holds the line "{name} page p".</summary>
        static string MakePdf(string dir, string name, int pages)
        {
            var b = new PdfDocumentBuilder();
            var font = b.AddStandard14Font(Standard14Font.Helvetica);
            for (int p = 1; p <= pages; p++)
                b.AddPage(595, 842).AddText(name + " page " + p, 14, new PdfPoint(72, 700), font);
            string path = Path.Combine(dir, name + ".pdf");
            File.WriteAllBytes(path, b.Build());
            return path;
        }

        /// <summary>Picks the function, drops the files on the list, starts the list and waits
        /// (closing any message box) until the first row is finished.</summary>
        static ItemInfomation Run(frmMainInfo frm, string label, params string[] files)
        {
            // the window finishes loading when first activated; the start waits for that
            if (!Ui.Field<bool>(frm, "loadComplete")) Call(frm, "MainInfo_Activated", frm, EventArgs.Empty);
            for (int i = 0; i < 300 && !Ui.Field<bool>(frm, "loadComplete"); i++) Ui.Pump(100);
            Assert.True(Ui.Field<bool>(frm, "loadComplete"));
            Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, label), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(frm, "lviewFile_DragDrop", frm.lviewFile, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(files.Length, frm.lviewFile.Items.Count);
            frm.GetType().GetField("outFolderSelect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, "rbtnDirectoryO");
            var item = (ItemInfomation)frm.lviewFile.Items[0].Tag;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMainInfo)).ToList()) f.BeginInvoke(new Action(f.Close)); };
            timer.Start();
            try
            {
                Call(frm, "startConversion");
                var end = DateTime.Now.AddSeconds(120);
                while (item.Status != StatusType.Done && item.Status != StatusType.Error && DateTime.Now < end) Ui.Pump(200);
            }
            finally { timer.Dispose(); }
            Assert.Equal(StatusType.Done, item.Status);
            return item;
        }

        static void InWindow(Action<frmMainInfo, string> body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdf" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Ui.Run(() =>
                {
                    var frm = Ui.StartMain();
                    try { body(frm, dir); }
                    finally { frm.Dispose(); }
                });
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void PdfToWordGivesDocxParagraphsWithThePagesText()
        {
            InWindow((frm, dir) =>
            {
                string pdf = MakePdf(dir, "report", 2);
                frm.rbtnView.Checked = true;
                frm.rbtnDocx.Checked = true;
                var item = Run(frm, "lblPword", pdf);
                string docx = Path.Combine(dir, "report.docx");
                Assert.Equal(docx, item.FileFullConvertPath.Replace('\\', '/'));
                using (var w = WordprocessingDocument.Open(docx, false))
                {
                    var paras = w.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).ToList();
                    Assert.Contains("report page 1", paras);
                    Assert.Contains("report page 2", paras);
                }
            });
        }

        [Fact]
        public void MergeJoinsAllPagesOfBothPdfs()
        {
            InWindow((frm, dir) =>
            {
                string a = MakePdf(dir, "first", 2), b = MakePdf(dir, "second", 3);
                var item = Run(frm, "lblPSmerge", a, b);
                string merged = item.FileFullConvertPath.Replace('\\', '/');
                Assert.NotEqual(a, merged);
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(merged))
                {
                    Assert.Equal(5, doc.NumberOfPages);
                    Assert.Equal("first page 1", doc.GetPage(1).Text);
                    Assert.Equal("second page 3", doc.GetPage(5).Text);
                }
            });
        }
    }
}
