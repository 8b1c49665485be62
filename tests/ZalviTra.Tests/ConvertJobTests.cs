using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using ZalviTra.WinForm;
using ZalviTra.WinForm.Ucontrol;
using W = DocumentFormat.OpenXml.Wordprocessing;
using P = DocumentFormat.OpenXml.Presentation;

namespace ZalviTra.Tests
{
    /// <summary>One test per conversion job of the main window, in the trial limits, on files the test makes.</summary>
    public class ConvertJobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jobs" + Guid.NewGuid().ToString("N"));

        public ConvertJobTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// An IOException while deleting is ignored, so cleanup cannot turn a passing test into a
        /// failure.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        /// <summary>
        /// For example, Texts("Page", 1, 2) gives "Page 1 text" and "Page 2 text", the text each
        /// generated page, sheet or slide carries.
        /// </summary>
        static string[] Texts(string word, params int[] n) => n.Select(i => word + " " + i + " text").ToArray();

        // ---- inputs ----
        string Docx(string name, int pages)
        {
            string path = Path.Combine(dir, name);
            using (var d = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var body = new W.Body();
                for (int i = 1; i <= pages; i++)
                {
                    // A break paragraph goes before every page but the first, so 3 pages need 2
                    // breaks.
                    if (i > 1) body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    body.Append(new W.Paragraph(new W.Run(new W.Text("Page " + i + " text"))));
                }
                d.AddMainDocumentPart().Document = new W.Document(body);
            }
            return path;
        }

        /// <summary>A PDF of "Page n text" pages, laid out by the stand-in's Words surface.</summary>
        string Pdf(string name, int pages, string password = null)
        {
            string path = Path.Combine(dir, name), docx = Docx(name + ".docx", pages);
            using (var f = File.Create(path))
                new Aspose.Words.Document(docx).Save(f, new Aspose.Words.Saving.PdfSaveOptions { SaveFormat = Aspose.Words.SaveFormat.Pdf });
            // Only the PDF stays in the folder; TrialMergesAtMostFiveFiles counts the files there.
            File.Delete(docx);
            if (password != null)
            {
                var d = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
                d.SecuritySettings.UserPassword = password;
                // The owner password differs from the user password; the dialogs in these tests
                // answer with the user password.
                d.SecuritySettings.OwnerPassword = password + "-owner";
                d.Save(path);
            }
            return path;
        }

        string Xlsx(string name, int sheets)
        {
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            // Each sheet holds its text in cell A1, which is where SheetTexts reads it back.
            for (int i = 1; i <= sheets; i++) book.CreateSheet("S" + i).CreateRow(0).CreateCell(0).SetCellValue("Sheet " + i + " text");
            string path = Path.Combine(dir, name);
            using (var f = File.Create(path)) book.Write(f);
            return path;
        }

        /// <summary>A deck made by the stand-in's Slides surface, each slide given a text box.</summary>
        string Pptx(string name, int slides)
        {
            string path = Path.Combine(dir, name);
            var deck = new Aspose.Slides.Presentation();
            for (int i = 1; i < slides; i++) deck.Slides.AddEmptySlide(deck.LayoutSlides[0]);
            deck.Save(path, Aspose.Slides.Export.SaveFormat.Pptx);
            using (var d = PresentationDocument.Open(path, true))
            {
                // n follows the SlideIdList order, so the numbers match the slide order.
                int n = 0;
                foreach (var s in SlideParts(d))
                    s.Slide.CommonSlideData.ShapeTree.Append(new P.Shape(
                        new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2U, Name = "t" }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                        new P.ShapeProperties(),
                        new P.TextBody(new DocumentFormat.OpenXml.Drawing.BodyProperties(), new DocumentFormat.OpenXml.Drawing.Paragraph(
                            new DocumentFormat.OpenXml.Drawing.Run(new DocumentFormat.OpenXml.Drawing.Text("Slide " + ++n + " text"))))));
            }
            return path;
        }

        /// <summary>A noisy picture, PNG or (by its name) JPEG.</summary>
        string Picture(string name, int w, int h)
        {
            string path = Path.Combine(dir, name);
            // The seed comes from the width, so a picture of a given size always has the same
            // pixels.
            var rnd = new Random(w);
            using (var b = new Bitmap(w, h))
            {
                for (int x = 0; x < w; x++) for (int y = 0; y < h; y++) b.SetPixel(x, y, Color.FromArgb(rnd.Next(256), x % 256, y % 256));
                b.Save(path, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A PDF with one picture per page, made with the stand-in's Aspose.Pdf surface; each
        /// picture is then put behind ASCII85, as report generators store them
        /// (/Filter [/ASCII85Decode /DCTDecode] or [/ASCII85Decode /FlateDecode]).</summary>
        string ImagePdf(string name, params string[] images)
        {
            var doc = new Aspose.Pdf.Document();
            foreach (string i in images) doc.Pages.Add().Paragraphs.Add(new Aspose.Pdf.Image { ImageStream = new MemoryStream(File.ReadAllBytes(i)) });
            string path = Path.Combine(dir, name);
            doc.Save(path);
            var pdf = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            foreach (var d in pdf.Internals.GetAllObjects().OfType<PdfSharp.Pdf.PdfDictionary>().Where(d => d.Elements.GetName("/Subtype") == "/Image"))
            {
                // ASCII85 goes first in the filter array, so a reader undoes it before the
                // original filter; the stream is encoded to match.
                d.Elements["/Filter"] = new PdfSharp.Pdf.PdfArray(pdf, new PdfSharp.Pdf.PdfName("/ASCII85Decode"), d.Elements["/Filter"]);
                d.Stream.Value = PdfSharp.Pdf.Filters.Filtering.Ascii85Decode.Encode(d.Stream.Value);
            }
            pdf.Save(path);
            return path;
        }

        // ---- outputs ----
        static string[] PdfPages(string f) { using (var d = UglyToad.PdfPig.PdfDocument.Open(f)) return d.GetPages().Select(p => p.Text).ToArray(); }
        static int[] PdfImages(string f) { using (var d = UglyToad.PdfPig.PdfDocument.Open(f)) return d.GetPages().Select(p => p.GetImages().Count()).ToArray(); }
        static string[] Paragraphs(string f)
        {
            using (var d = WordprocessingDocument.Open(f, false))
                return d.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText).Where(t => t.Trim() != "").ToArray();
        }
        static string[] SheetTexts(string f)
        {
            using (var s = File.OpenRead(f))
            {
                var book = NPOI.SS.UserModel.WorkbookFactory.Create(s);
                // Only A1 of each sheet is read; a sheet with no first row would throw here.
                return Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetAt(i).GetRow(0).GetCell(0).ToString()).ToArray();
            }
        }
        static SlidePart[] SlideParts(PresentationDocument d) =>
            d.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>().Select(i => (SlidePart)d.PresentationPart.GetPartById(i.RelationshipId)).ToArray();
        static string[] SlideTexts(string f) { using (var d = PresentationDocument.Open(f, false)) return SlideParts(d).Select(s => s.Slide.InnerText).ToArray(); }
        static string Local(string path) => path.Replace('\\', '/');

        // ---- the window ----
        static void Window(Action<frmMainInfo> body) => Ui.Run(() =>
        {
            var frm = Ui.StartMain();
            try { body(frm); }
            finally { frm.Dispose(); }
        });

        static bool PumpUntil(Func<bool> done, int ms = 120000)
        {
            // Messages are pumped while waiting, so the window's handlers and timers keep running.
            // The final check decides the result, so a timeout returns false.
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) Ui.Pump(50);
            return done();
        }

        /// <summary>
        /// Chooses the function from the left menu, drops the files on the list as a user does, gives
        /// each row the range, then converts the rows one after the other on a worker thread the way
        /// WorkThread does (output beside the source, the window's format, SaveConvert, Close).
        /// </summary>
        static ItemInfomation[] Rows(frmMainInfo frm, string function, string range, params string[] files) => Rows(frm, function, range, null, files);

        static ItemInfomation[] Rows(frmMainInfo frm, string function, string range, Action<ListViewItem> starting, string[] files)
        {
            var lv = frm.lviewFile;
            // Clearing both keeps rows from an earlier call in the same window out of this one, as
            // in WordExcelAndPptToPdfKeepTheFirstFivePages.
            lv.Items.Clear();
            frm.diclst.Clear();
            Answerer.Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, function), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Answerer.Call(frm, "lviewFile_DragDrop", lv, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            var rows = lv.Items.Cast<ListViewItem>().ToList();
            Assert.Equal(files.Length, rows.Count);
            // Conversion waits until every row's third column shows a number.
            Assert.True(PumpUntil(() => rows.All(r => int.TryParse(r.SubItems[2].Text, out _))));
            var format = Ui.Field<ZalviTra.bllConvert.Fconstant.FORMAT>(frm, "format");
            foreach (var row in rows)
            {
                var item = (ItemInfomation)row.Tag;
                item.pageRangeSave = range;
                if (item.Status == StatusType.Done) continue; // a merge finishes every row at once
                item.Status = StatusType.Start;
                string file = item.FileFullPath;
                var worker = new Thread(() =>
                {
                    // The output path is the source folder plus the name without its extension;
                    // the format comes from the window's private field.
                    var conv = new ZalviTra.WinForm.Convert(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file), format, frm);
                    item.FileFullConvertPath = file;
                    // When Can_work is false nothing is converted, but Close still runs.
                    if (conv.Can_work()) conv.SaveConvert(frm, Path.GetExtension(file).ToLower(), row);
                    conv.Close();
                });
                // This runs before the worker starts, so a test can pause the row before any page
                // is done.
                starting?.Invoke(row);
                worker.Start();
                while (worker.IsAlive) Ui.Pump(50);
            }
            Ui.Pump(200);
            return rows.Select(r => (ItemInfomation)r.Tag).ToArray();
        }

        static void AllDone(ItemInfomation[] rows) => Assert.All(rows, r => Assert.Equal(StatusType.Done, r.Status));

        // ---- one test per job ----

        [Fact]
        public void PdfToWordGivesOneDocxPerGroupHoldingThePagesText()
        {
            string pdf = Pdf("grp.pdf", 7);
            Window(frm =>
            {
                frm.rbtnView.Checked = true; // the fast mode calls a Windows library
                // Each ';'-separated group gives its own file, named after the group: grp1-2.docx
                // and grp4.docx.
                AllDone(Rows(frm, "lblPword", "1-2;4", pdf));
            });
            Assert.Equal(Texts("Page", 1, 2), Paragraphs(Path.Combine(dir, "grp1-2.docx")));
            Assert.Equal(Texts("Page", 4), Paragraphs(Path.Combine(dir, "grp4.docx")));
        }

        [Fact]
        public void PdfToWordWhoseOutputIsLockedEndsInError()
        {
            string pdf = Pdf("doc.pdf", 2);
            ItemInfomation[] rows = null;
            // Holding the output open with FileShare.None stops the converter from writing it, so
            // the row must end in Error.
            using (File.Open(Path.Combine(dir, "doc.docx"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                Window(frm => { frm.rbtnView.Checked = true; rows = Rows(frm, "lblPword", "", pdf); });
            Assert.Equal(StatusType.Error, rows[0].Status);
        }

        [Fact]
        public void PdfToWordWithNoStoredRangeConvertsEveryPage()
        {
            string pdf = Pdf("doc.pdf", 2);
            // A null range must act like an empty one: every page is converted.
            Window(frm => { frm.rbtnView.Checked = true; AllDone(Rows(frm, "lblPword", null, pdf)); });
            Assert.Equal(Texts("Page", 1, 2), Paragraphs(Path.Combine(dir, "doc.docx")));
        }

        [Fact]
        public void PptToExcelGivesOneSheetPerSlide()
        {
            string deck = Pptx("deck.pptx", 3);
            Window(frm => AllDone(Rows(frm, "lblPexcel", "", deck)));
            Assert.Equal(Texts("Slide", 1, 2, 3), SheetTexts(Path.Combine(dir, "deck.xls")));
        }

        [Fact]
        public void ExcelToPptGivesOneSlidePerSheet()
        {
            string book = Xlsx("book.xlsx", 3);
            Window(frm => AllDone(Rows(frm, "lblPppt", "", book)));
            Assert.Equal(Texts("Sheet", 1, 2, 3), SlideTexts(Path.Combine(dir, "book.pptx")));
        }

        [Fact]
        public void WordToHtmlWritesThePageWithItsFilesFolder()
        {
            string word = Docx("word.docx", 3);
            ItemInfomation[] rows = null;
            Window(frm => rows = Rows(frm, "lblPhtml", "2-3", word));
            AllDone(rows);
            string html = File.ReadAllText(Local(rows[0].FileFullConvertPath));
            Assert.Contains("Page 3 text", html);
            Assert.DoesNotContain("Page 1 text", html);
            // The page's files go into a folder named after the source with "_files" appended.
            Assert.True(File.Exists(Path.Combine(dir, "word_files", "style.css")));
        }

        [Fact]
        public void HtmlWhosePageIsLockedEndsInError()
        {
            string pdf = Pdf("doc.pdf", 2);
            ItemInfomation[] rows = null;
            using (File.Open(Path.Combine(dir, "doc.html"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                Window(frm => rows = Rows(frm, "lblPhtml", "", pdf));
            Assert.Equal(StatusType.Error, rows[0].Status);
        }

        [Fact]
        public void WordToTxtWritesTheChosenPages()
        {
            string word = Docx("word.docx", 3);
            Window(frm => AllDone(Rows(frm, "lblPtxt", "2-3", word)));
            // Blank lines are skipped, so only the text of pages 2 and 3 is compared.
            Assert.Equal(Texts("Page", 2, 3), File.ReadAllLines(Path.Combine(dir, "word.txt")).Where(l => l != ""));
        }

        [Fact]
        public void ExcelToImagesGivesEachGroupItsOwnSheets()
        {
            string book = Xlsx("book.xlsx", 3);
            Window(frm => AllDone(Rows(frm, "lblPimg", "1;3", book)));
            // With range "1;3", each group gets its own folder holding only its own sheet.
            Assert.Equal(new[] { "book_1.jpg" }, Directory.GetFiles(Path.Combine(dir, "book1_IMG")).Select(Path.GetFileName));
            Assert.Equal(new[] { "book_3.jpg" }, Directory.GetFiles(Path.Combine(dir, "book3_IMG")).Select(Path.GetFileName));
            using (var img = Image.FromFile(Path.Combine(dir, "book3_IMG", "book_3.jpg"))) Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
        }

        [Fact]
        public void ImagesMergeIntoOnePdfPagePerImage()
        {
            string a = Picture("a.png", 60, 40), b = Picture("b.png", 30, 50);
            ItemInfomation[] rows = null;
            Window(frm => rows = Rows(frm, "lblOimg", "", a, b)); // the merge option is Yes by default
            AllDone(rows);
            // Merged rows share one output path.
            Assert.Equal(rows[0].FileFullConvertPath, rows[1].FileFullConvertPath);
            Assert.Equal(new[] { 1, 1 }, PdfImages(Local(rows[0].FileFullConvertPath)));
        }

        [Fact]
        public void WordExcelAndPptToPdfKeepTheFirstFivePages()
        {
            string word = Docx("word.docx", 7), book = Xlsx("book.xlsx", 7), deck = Pptx("deck.pptx", 7);
            Window(frm =>
            {
                AllDone(Rows(frm, "lblOword", "", word));
                AllDone(Rows(frm, "lblOexcel", "", book));
                AllDone(Rows(frm, "lblOppt", "", deck));
            });
            // Each input has 7 pages, sheets or slides, but the trial keeps only 5.
            Assert.Equal(Texts("Page", 1, 2, 3, 4, 5), PdfPages(Path.Combine(dir, "word.pdf")));
            Assert.Equal(Texts("Sheet", 1, 2, 3, 4, 5), PdfPages(Path.Combine(dir, "book.pdf")));
            Assert.Equal(Texts("Slide", 1, 2, 3, 4, 5), PdfPages(Path.Combine(dir, "deck.pdf")));
        }

        [Fact]
        public void PptToPdfGivesEachGroupItsSlides()
        {
            string deck = Pptx("deck.pptx", 3);
            Window(frm => AllDone(Rows(frm, "lblOppt", "1;3", deck)));
            Assert.Equal(Texts("Slide", 1), PdfPages(Path.Combine(dir, "deck1.pdf")));
            Assert.Equal(Texts("Slide", 3), PdfPages(Path.Combine(dir, "deck3.pdf")));
        }

        [Fact]
        public void SplitGivesOnePdfPerPage()
        {
            string pdf = Pdf("doc.pdf", 3);
            Window(frm => AllDone(Rows(frm, "lblPSsplit", "", pdf)));
            for (int p = 1; p <= 3; p++)
                Assert.Equal(Texts("Page", p), PdfPages(Path.Combine(dir, "doc" + p + "_split.pdf")));
        }

        [Fact]
        public void MergeHoldsThePagesOfBothFiles()
        {
            string a = Pdf("a.pdf", 2), b = Pdf("b.pdf", 7);
            ItemInfomation[] rows = null;
            Window(frm => rows = Rows(frm, "lblPSmerge", "", a, b));
            AllDone(rows);
            // two pages of the first file, then the trial's five of the second
            Assert.Equal(Texts("Page", 1, 2, 1, 2, 3, 4, 5), PdfPages(Local(rows[0].FileFullConvertPath)));
        }

        [Fact]
        public void MergeLeavesOutAFileWhosePasswordIsCancelled()
        {
            string a = Pdf("a.pdf", 1, "secret"), b = Pdf("b.pdf", 2);
            ItemInfomation[] rows = null;
            // Cancelling with lblOver refuses a's password; any other form that opens is closed.
            using (new Answerer(f => { if (f is frmPasswordDlg) Answerer.Click(f, "lblOver"); else f.Close(); }))
                Window(frm => rows = Rows(frm, "lblPSmerge", "", a, b));
            // The cancelled file ends in Error, and the merge holds only b's two pages.
            Assert.Equal(new[] { StatusType.Error, StatusType.Done }, rows.Select(r => r.Status).ToArray());
            Assert.Equal(Texts("Page", 1, 2), PdfPages(Local(rows[1].FileFullConvertPath)));
        }

        [Fact]
        public void DecryptAsksThePasswordAndSavesAnOpenCopy()
        {
            string pdf = Pdf("locked.pdf", 2, "secret");
            ItemInfomation[] rows = null;
            using (var a = new Answerer(f => { if (f is frmPasswordDlg) Answerer.Click(f, "lblConfirm", "txtPassword", "secret"); }))
            {
                Window(frm => rows = Rows(frm, "lblPSdecode", "", pdf));
                Assert.True(a.Saw("frmPasswordDlg"));
            }
            AllDone(rows);
            Assert.Equal(Texts("Page", 1, 2), PdfPages(Local(rows[0].FileFullConvertPath)));
        }

        [Fact]
        public void CompressKeepsThePagesInASmallerFile()
        {
            string pdf = ImagePdf("pics.pdf", Picture("a.jpg", 300, 200), Picture("b.jpg", 200, 300));
            ItemInfomation[] rows = null;
            Window(frm => rows = Rows(frm, "lblPScompress", "", pdf));
            AllDone(rows);
            string output = Local(rows[0].FileFullConvertPath);
            Assert.Equal(new[] { 1, 1 }, PdfImages(output));
            // ASCII85 turns 4 bytes into 5 characters, so the source carries about a quarter more
            // than its pictures need. The output must come under 3/4 of the source size, and a
            // failure message shows both sizes.
            Assert.True(new FileInfo(output).Length < new FileInfo(pdf).Length * 3 / 4, new FileInfo(output).Length + " " + new FileInfo(pdf).Length);
        }

        [Fact]
        public void ExtractImagesSavesEachPagesPicture()
        {
            string pdf = ImagePdf("pics.pdf", Picture("a.png", 60, 40), Picture("b.jpg", 30, 50));
            Window(frm => AllDone(Rows(frm, "lblPSgetimg", "", pdf)));
            string folder = Path.Combine(dir, "pics_IMG");
            // Names follow <source>_<page>_<index>.jpg, even for the PNG. The list is sorted
            // because GetFiles gives no fixed order.
            Assert.Equal(new[] { "pics_1_1.jpg", "pics_2_1.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // The extracted picture must keep the 30×50 size of the original.
            using (var img = Image.FromFile(Path.Combine(folder, "pics_2_1.jpg"))) Assert.Equal(new Size(30, 50), img.Size);
        }

        [Fact]
        public void PausedRowWaitsUntilResumed()
        {
            string pdf = Pdf("doc.pdf", 2);
            ItemInfomation[] rows = null;
            int imagesWhilePaused = -1;
            Window(frm => rows = Rows(frm, "lblPimg", "", row =>
            {
                // the row's status button pauses it; 1.5 s later the same button resumes it
                Answerer.Call(frm, "lviewFile_OnStatusButtonClicked", row.Index, StatusType.Start, "");
                // A WinForms timer ticks on the UI thread, which Rows keeps pumping while the
                // worker runs, so the resume fires during the conversion.
                var resume = new System.Windows.Forms.Timer { Interval = 1500 };
                resume.Tick += (s, e) =>
                {
                    resume.Dispose();
                    imagesWhilePaused = Directory.GetFiles(Path.Combine(dir, "doc_IMG")).Length;
                    // Passing the row's current status makes the same button resume it.
                    Answerer.Call(frm, "lviewFile_OnStatusButtonClicked", row.Index, ((ItemInfomation)row.Tag).Status, "");
                };
                resume.Start();
            }, new[] { pdf }));
            Assert.Equal(0, imagesWhilePaused);
            AllDone(rows);
            Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "doc_IMG")).Length);
        }

        [Fact]
        public void TrialMergesAtMostFiveFiles()
        {
            // This makes six one-page PDFs, one more than the trial merges.
            string[] pdfs = Enumerable.Range(1, 6).Select(i => Pdf(i + ".pdf", 1)).ToArray();
            // Every form that opens is closed, frmRegMerge included.
            using (var a = new Answerer(f => f.Close()))
                Window(frm =>
                {
                    Answerer.Call(frm, "MenuFunc_Click", Ui.Field<Label>(frm, "lblPSmerge"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Answerer.Call(frm, "lviewFile_DragDrop", frm.lviewFile, new DragEventArgs(new DataObject(DataFormats.FileDrop, pdfs), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    // The real start button is used here, not Rows, so that the start handler's
                    // trial check runs.
                    Answerer.Call(frm, "picStartconvert_MouseClick", frm, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.True(PumpUntil(() => a.Saw("frmRegMerge"), 10000));
                    // The extra second would let any conversion start before the statuses are
                    // checked.
                    Ui.Pump(1000);
                    Assert.All(frm.lviewFile.Items.Cast<ListViewItem>(), r => Assert.Equal(StatusType.Ready, ((ItemInfomation)r.Tag).Status));
                });
            // Six files means only the six inputs, since Pdf deletes the .docx it made.
            Assert.Equal(6, Directory.GetFiles(dir).Length); // nothing merged
        }

        [Fact]
        public void TrialConvertsOnlyTheFirstFivePages()
        {
            string pdf = Pdf("doc.pdf", 7);
            Window(frm => AllDone(Rows(frm, "lblPtxt", "", pdf)));
            // A 7-page source gives only the first 5 pages in the .txt file.
            Assert.Equal(Texts("Page", 1, 2, 3, 4, 5), File.ReadAllLines(Path.Combine(dir, "doc.txt")).Where(l => l != ""));
        }
    }
}
