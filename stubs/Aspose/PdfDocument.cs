// Stand-in for the PDF library the program calls (namespace Aspose.Pdf): documents, pages, page
// collections, image paragraphs, stamps, embedded images and save options. Written from the
// program's callers; PDFsharp writes and changes the files, PdfPig reads their text and images.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using Sharp = PdfSharp.Pdf;
using Pig = UglyToad.PdfPig;

namespace Aspose.Pdf
{
    public enum SaveFormat { Html, Pptx }

    public abstract class SaveOptions
    {
        public bool CloseResponse { get; set; }
    }

    public abstract class UnifiedSaveOptions : SaveOptions
    {
        public bool ExtractOcrSublayerOnly { get; set; }
        public bool TryMergeAdjacentSameBackgroundImages { get; set; }
    }

    /// <summary>Writes a .docx: every page's text lines as paragraphs, a page break between pages.</summary>
    public class DocSaveOptions : UnifiedSaveOptions
    {
        public enum DocFormat { DocX }
        public enum RecognitionMode { Flow }
        public DocFormat Format { get; set; }
        public RecognitionMode Mode { get; set; }
        public bool RecognizeBullets { get; set; }
        public bool AddReturnToLineEnd { get; set; }
        public int ImageResolutionX { get; set; }
        public int ImageResolutionY { get; set; }
    }

    /// <summary>Writes a workbook with one sheet per page.</summary>
    public class ExcelSaveOptions : UnifiedSaveOptions
    {
        public bool UniformWorksheets { get; set; }
        public bool MinimizeTheNumberOfWorksheets { get; set; }
    }

    /// <summary>Writes a .pptx with one slide per page.</summary>
    public class PptxSaveOptions : UnifiedSaveOptions { }

    public class License
    {
        /// <summary>Reads the file it is given; the stand-in has no evaluation mode, so nothing changes.</summary>
        public void SetLicense(string path)
        {
            if (File.Exists(path)) File.ReadAllBytes(path);
        }
    }

    public class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury) { LLX = llx; LLY = lly; URX = urx; URY = ury; }
        internal readonly double LLX, LLY, URX, URY;
        public double Width => URX - LLX;
        public double Height => URY - LLY;
    }

    public class MarginInfo
    {
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
    }

    public class PageInfo
    {
        public MarginInfo Margin { get; } = new MarginInfo { Left = 72, Right = 72, Top = 72, Bottom = 72 };
    }

    public abstract class BaseParagraph { }

    /// <summary>An image laid onto the page when the document is saved, fitted inside the margins.</summary>
    public class Image : BaseParagraph
    {
        public Stream ImageStream { get; set; }
    }

    public sealed class Paragraphs
    {
        internal readonly List<BaseParagraph> Items = new List<BaseParagraph>();
        public void Add(BaseParagraph paragraph) { Items.Add(paragraph); }
    }

    /// <summary>A watermark put on a page with <see cref="Page.AddStamp"/>.</summary>
    public abstract class Stamp
    {
        internal abstract void Draw(XGraphics g, double w, double h);
    }

    public class TextStamp : Stamp
    {
        readonly string text;
        public TextStamp(string value) { text = value ?? ""; }

        internal override void Draw(XGraphics g, double w, double h)
        {
            Fonts.Ensure();
            double size = Math.Max(8, Math.Min(72, w * 1.2 / Math.Max(1, text.Length)));
            var font = new XFont(Fonts.FamilyFor(text), size);
            g.TranslateTransform(w / 2, h / 2);
            g.RotateTransform(-Math.Atan2(h, w) * 180 / Math.PI);
            g.DrawString(text, font, new XSolidBrush(XColor.FromArgb(90, 128, 128, 128)), 0, 0, XStringFormats.Center);
        }
    }

    public class ImageStamp : Stamp
    {
        readonly string path;
        public ImageStamp(string file) { path = file; }

        internal override void Draw(XGraphics g, double w, double h)
        {
            using (var img = PdfKit.LoadXImage(File.ReadAllBytes(path)))
            {
                double iw = img.PixelWidth * 0.75, ih = img.PixelHeight * 0.75;
                double k = Math.Min(1, Math.Min(w / 2 / iw, h / 2 / ih));
                g.DrawImage(img, (w - iw * k) / 2, (h - ih * k) / 2, iw * k, ih * k);
            }
        }
    }

    /// <summary>An image found on a page.</summary>
    public sealed class XImage
    {
        readonly Pig.Content.IPdfImage image;
        internal XImage(Pig.Content.IPdfImage img) { image = img; }

        /// <summary>Writes the image in the asked format and leaves the stream at its start.</summary>
        public void Save(Stream stream, ImageFormat format)
        {
            using (var bmp = PdfKit.Decode(image))
            {
                if (bmp == null) throw new InvalidOperationException("The image cannot be decoded.");
                bmp.Save(stream, format);
            }
            if (stream.CanSeek) stream.Position = 0;
        }
    }

    /// <summary>The images of a page, numbered from 1.</summary>
    public sealed class XImageCollection
    {
        readonly List<Pig.Content.IPdfImage> list;
        internal XImageCollection(List<Pig.Content.IPdfImage> images) { list = images; }
        public int Count => list.Count;
        public XImage this[int index] => new XImage(list[index - 1]);
    }

    public sealed class Resources
    {
        readonly Page page;
        internal Resources(Page p) { page = p; }
        public XImageCollection Images => new XImageCollection(page.PigPage().GetImages().ToList());
    }

    public sealed class Page : IDisposable
    {
        internal readonly Document Owner;
        internal Sharp.PdfPage Sharp;
        internal readonly Paragraphs Pending = new Paragraphs();

        internal Page(Document owner, Sharp.PdfPage page) { Owner = owner; Sharp = page; }

        internal int Number => Owner.Pages.IndexOf(this) + 1;

        public PageInfo PageInfo { get; } = new PageInfo();
        public Paragraphs Paragraphs => Pending;
        public Resources Resources => new Resources(this);

        public Rectangle Rect
        {
            get { var m = Sharp.MediaBox; return new Rectangle(m.X1, m.Y1, m.X2, m.Y2); }
        }

        public Rectangle CropBox
        {
            set { Sharp.CropBox = new Sharp.PdfRectangle(new XPoint(value.LLX, value.LLY), new XPoint(value.URX, value.URY)); Owner.Dirty(); }
        }

        public void SetPageSize(double width, double height)
        {
            Sharp.Width = XUnit.FromPoint(width);
            Sharp.Height = XUnit.FromPoint(height);
            Owner.Dirty();
        }

        /// <summary>Puts a text or image watermark on this page.</summary>
        public void AddStamp(Stamp stamp)
        {
            Owner.Flush();
            using (var g = XGraphics.FromPdfPage(Sharp, XGraphicsPdfPageOptions.Append))
                stamp.Draw(g, Sharp.Width.Point, Sharp.Height.Point);
            Owner.Dirty();
        }

        public void Accept(Text.TextAbsorber absorber)
        {
            absorber.Text = PdfKit.PageText(PigPage());
        }

        internal Pig.Content.Page PigPage() => Owner.Pig().GetPage(Number);

        public void FreeMemory() { }
        public void Dispose() { }

        /// <summary>Lays pending image paragraphs onto the PDFsharp page.</summary>
        internal void Flush()
        {
            if (Pending.Items.Count == 0) return;
            var items = Pending.Items.OfType<Image>().Where(i => i.ImageStream != null).ToList();
            Pending.Items.Clear();
            if (items.Count == 0) return;
            var m = PageInfo.Margin;
            double w = Sharp.Width.Point, h = Sharp.Height.Point;
            using (var g = XGraphics.FromPdfPage(Sharp, XGraphicsPdfPageOptions.Append))
            {
                double y = m.Top;
                foreach (var it in items)
                {
                    var s = it.ImageStream;
                    if (s.CanSeek) s.Position = 0;
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    using (var img = PdfKit.LoadXImage(ms.ToArray()))
                    {
                        double aw = Math.Max(1, w - m.Left - m.Right), ah = Math.Max(1, h - y - m.Bottom);
                        double iw = img.PixelWidth, ih = img.PixelHeight;
                        double k = Math.Min(aw / iw, ah / ih);
                        g.DrawImage(img, m.Left + (aw - iw * k) / 2, y, iw * k, ih * k);
                        y += ih * k;
                    }
                }
            }
        }
    }

    /// <summary>The pages of a document, numbered from 1.</summary>
    public sealed class PageCollection
    {
        readonly Document doc;
        internal readonly List<Page> List = new List<Page>();
        internal PageCollection(Document d) { doc = d; }

        public int Count => List.Count;
        public Page this[int index]
        {
            get
            {
                if (index < 1 || index > List.Count) throw new IndexOutOfRangeException("Page " + index + " does not exist.");
                return List[index - 1];
            }
        }

        internal int IndexOf(Page p) => List.IndexOf(p);

        /// <summary>Adds a blank page of the default size.</summary>
        public Page Add()
        {
            var p = new Page(doc, doc.Sharp.AddPage());
            List.Add(p);
            doc.Dirty();
            return p;
        }

        /// <summary>Appends a copy of a page of another document.</summary>
        public Page Add(Page page)
        {
            var src = page.Owner.ForImport();
            var p = new Page(doc, doc.Sharp.AddPage(src.Pages[page.Number - 1]));
            List.Add(p);
            doc.Dirty();
            return p;
        }

        /// <summary>Appends copies of all pages of another document.</summary>
        public void Add(PageCollection pages)
        {
            foreach (var p in pages.List.ToList()) Add(p);
        }

        public void Delete()
        {
            while (doc.Sharp.Pages.Count > 0) doc.Sharp.Pages.RemoveAt(doc.Sharp.Pages.Count - 1);
            List.Clear();
            doc.Dirty();
        }

        /// <summary>Deletes the pages with these numbers (from 1); the rest are renumbered.</summary>
        public void Delete(int[] numbers)
        {
            if (numbers.Any(n => n < 1 || n > List.Count)) throw new ArgumentOutOfRangeException(nameof(numbers));
            foreach (int n in numbers.Distinct().OrderByDescending(n => n))
            {
                doc.Sharp.Pages.RemoveAt(n - 1);
                List.RemoveAt(n - 1);
            }
            doc.Dirty();
        }

        public void Accept(Text.TextAbsorber absorber)
        {
            absorber.Text = List.Count == 0 ? "" : string.Join("\r\n", doc.Pig().GetPages().Select(PdfKit.PageText));
        }
    }

    /// <summary>A PDF document. It keeps a PDFsharp document to change and, while unchanged, its
    /// saved bytes and a PdfPig reader over them.</summary>
    public class Document : IDisposable
    {
        public class OptimizationOptions
        {
            public bool LinkDuplcateStreams { get; set; }
            public bool RemoveUnusedObjects { get; set; }
            public bool RemoveUnusedStreams { get; set; }
            public bool AllowReusePageContent { get; set; }
            public bool UnembedFonts { get; set; }
            public bool CompressImages { get; set; }
            public int ImageQuality { get; set; }
        }

        internal Sharp.PdfDocument Sharp;
        readonly string password;
        byte[] bytes;
        Sharp.PdfDocument import;
        Pig.PdfDocument pig;

        public PageCollection Pages { get; }

        public Document()
        {
            Pages = new PageCollection(this);
            Sharp = new Sharp.PdfDocument();
        }

        public Document(string path) : this(File.ReadAllBytes(path), null) { }
        public Document(Stream stream) : this(ReadAll(stream), null) { }
        public Document(Stream stream, string password) : this(ReadAll(stream), password) { }

        Document(byte[] data, string pwd)
        {
            Pages = new PageCollection(this);
            password = pwd;
            try
            {
                Sharp = PdfReader.Open(new MemoryStream(data), pwd, PdfDocumentOpenMode.Modify);
            }
            catch (PdfReaderException)
            {
                // Without the owner password PDFsharp reads a protected file only for import, so
                // the pages are copied into a new, unprotected document. A missing or wrong
                // password throws here.
                var src = PdfReader.Open(new MemoryStream(data), pwd, PdfDocumentOpenMode.Import);
                Sharp = new Sharp.PdfDocument();
                foreach (var p in src.Pages) Sharp.AddPage(p);
                data = null;
            }
            foreach (var p in Sharp.Pages) Pages.List.Add(new Page(this, p));
            bytes = data;
        }

        static byte[] ReadAll(Stream s)
        {
            if (s.CanSeek) s.Position = 0;
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }

        internal void Dirty()
        {
            bytes = null;
            import = null;
            pig?.Dispose();
            pig = null;
        }

        internal void Flush()
        {
            foreach (var p in Pages.List) p.Flush();
        }

        /// <summary>The document as PDF bytes. PDFsharp saves a document once, so it is reopened
        /// from the bytes and the pages are pointed at the new copy.</summary>
        internal byte[] Bytes()
        {
            if (bytes != null) return bytes;
            Flush();
            if (Sharp.PageCount == 0) throw new InvalidOperationException("The document has no pages.");
            var ms = new MemoryStream();
            Sharp.Save(ms, false);
            var data = ms.ToArray();
            Sharp = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Modify);
            for (int i = 0; i < Pages.List.Count; i++) Pages.List[i].Sharp = Sharp.Pages[i];
            bytes = data;
            return data;
        }

        internal Sharp.PdfDocument ForImport()
        {
            if (import == null)
            {
                var data = Bytes();
                import = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Import);
            }
            return import;
        }

        internal Pig.PdfDocument Pig()
        {
            if (pig == null)
                pig = UglyToad.PdfPig.PdfDocument.Open(Bytes(), new Pig.ParsingOptions { Password = password, UseLenientParsing = true, FilterProvider = PigFilters.Instance });
            return pig;
        }

        /// <summary>Removes the protection, so the document saves unencrypted.</summary>
        public void Decrypt()
        {
            Sharp.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
            Dirty();
        }

        /// <summary>Compresses streams and re-encodes JPEG images at the asked quality when smaller.</summary>
        public void OptimizeResources(OptimizationOptions options)
        {
            Flush();
            Sharp.Options.CompressContentStreams = true;
            Sharp.Options.NoCompression = false;
            Sharp.Options.FlateEncodeMode = PdfSharp.Pdf.PdfFlateEncodeMode.BestCompression;
            if (options != null && options.CompressImages) PdfKit.RecompressImages(Sharp, options.ImageQuality <= 0 ? 75 : options.ImageQuality);
            Dirty();
        }

        public void Save(string path) { File.WriteAllBytes(path, Bytes()); }

        /// <summary>Html writes the page set beside the file (see PdfExport.Html); Pptx one slide per page.</summary>
        public void Save(string path, SaveFormat format)
        {
            if (format == SaveFormat.Html) PdfExport.Html(this, path);
            else using (var fs = File.Create(path)) PdfExport.Pptx(this, fs);
        }

        /// <summary>As the stream save; a workbook named .xls is written as Excel 97-2003.</summary>
        public void Save(string path, SaveOptions options)
        {
            using (var fs = File.Create(path))
                if (options is ExcelSaveOptions) PdfExport.Xlsx(this, fs, path.EndsWith(".xls", StringComparison.OrdinalIgnoreCase));
                else Save(fs, options);
        }

        /// <summary>Writes the document in the format the options stand for and leaves the stream at its start.</summary>
        public void Save(Stream stream, SaveOptions options)
        {
            if (options is DocSaveOptions) PdfExport.Docx(this, stream);
            else if (options is ExcelSaveOptions) PdfExport.Xlsx(this, stream, false);
            else if (options is PptxSaveOptions) PdfExport.Pptx(this, stream);
            else throw new NotSupportedException(options?.GetType().Name);
            stream.Flush();
            if (stream.CanSeek && !(stream is FileStream)) stream.Position = 0;
        }

        // Drops the cached copies (not disposed: the HTML save may still read them on its thread).
        public void FreeMemory()
        {
            import = null;
            pig = null;
        }

        public void Dispose() { FreeMemory(); }
    }
}
