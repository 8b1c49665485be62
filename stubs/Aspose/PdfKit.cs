// Stand-in part for the PDF library the program calls: the text absorber (Aspose.Pdf.Text) and the
// shared helpers of the PDF stand-in: text lines of a page in reading order (PdfPig), page images
// drawn with System.Drawing (text at its positions plus the page's images; no renderer), image
// decoding, JPEG recompression and the stream filters PdfPig reads with.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Pig = UglyToad.PdfPig;
using Sharp = PdfSharp.Pdf;

namespace Aspose.Pdf.Text
{
    /// <summary>Takes the text of the page or pages that accept it.</summary>
    public class TextAbsorber
    {
        public string Text { get; internal set; } = "";
    }
}

namespace Aspose.Pdf
{
    /// <summary>One text line of a page: its cells (runs of words split by wide gaps) and place.</summary>
    internal class PdfLine
    {
        public double Left, Top, Bottom, Size;
        public readonly List<Pig.Content.Word> Words = new List<Pig.Content.Word>();
        public readonly List<string> Cells = new List<string>();
        public readonly List<double> CellX = new List<double>();
        public string Text => string.Join("\t", Cells);
    }

    internal static class PdfKit
    {
        /// <summary>The text lines of a page from top to bottom, each read left to right.</summary>
        internal static List<PdfLine> Lines(Pig.Content.Page page)
        {
            var lines = new List<PdfLine>();
            foreach (var w in page.GetWords().Where(w => !string.IsNullOrWhiteSpace(w.Text)).OrderByDescending(w => w.BoundingBox.Top))
            {
                var b = w.BoundingBox;
                double mid = (b.Top + b.Bottom) / 2;
                var l = lines.FirstOrDefault(x => mid <= x.Top && mid >= x.Bottom);
                if (l == null) lines.Add(l = new PdfLine { Top = b.Top, Bottom = b.Bottom });
                l.Words.Add(w);
            }
            foreach (var l in lines)
            {
                var ws = l.Words.OrderBy(w => w.BoundingBox.Left).ToList();
                l.Left = ws[0].BoundingBox.Left;
                l.Size = ws.SelectMany(w => w.Letters).Select(c => c.PointSize).DefaultIfEmpty(0).Max();
                if (l.Size <= 0) l.Size = Math.Max(1, l.Top - l.Bottom);
                string cell = null;
                Pig.Content.Word prev = null;
                foreach (var w in ws)
                {
                    if (prev != null)
                    {
                        double gap = w.BoundingBox.Left - prev.BoundingBox.Right;
                        double ch = Math.Max(1, prev.BoundingBox.Width / Math.Max(1, prev.Text.Length));
                        if (gap > 3 * ch) { l.Cells.Add(cell); cell = null; }
                    }
                    if (cell == null) l.CellX.Add(w.BoundingBox.Left);
                    cell = cell == null ? w.Text : cell + (w.BoundingBox.Left - prev.BoundingBox.Right > 0.1 * l.Size ? " " : "") + w.Text;
                    prev = w;
                }
                l.Cells.Add(cell);
            }
            return lines;
        }

        internal static string PageText(Pig.Content.Page page) => string.Join("\r\n", Lines(page).Select(l => l.Text));

        /// <summary>Decodes an embedded image, or null when neither PdfPig nor System.Drawing can.</summary>
        internal static Bitmap Decode(Pig.Content.IPdfImage image)
        {
            byte[] data;
            if (!image.TryGetPng(out data)) data = Unfiltered(image);
            try
            {
                using (var b = new Bitmap(new MemoryStream(data))) return new Bitmap(b);
            }
            catch (ArgumentException) { return null; }
        }

        /// <summary>The image's stream with each filter of its chain undone up to the image codec
        /// (DCT, JPX), which PdfPig leaves to the caller: a JPEG behind ASCII85 or Flate comes out as JPEG.</summary>
        static byte[] Unfiltered(Pig.Content.IPdfImage image)
        {
            var mem = image.RawMemory;
            var filters = PigFilters.Instance.GetFilters(image.ImageDictionary);
            for (int i = 0; i < filters.Count && filters[i].IsSupported; i++)
                mem = filters[i].Decode(mem, image.ImageDictionary, PigFilters.Instance, i);
            return mem.ToArray();
        }

        /// <summary>A PDFsharp image from file bytes; anything but JPEG goes through PNG, since
        /// PDFsharp refuses GIF and 16-bit PNG.</summary>
        internal static PdfSharp.Drawing.XImage LoadXImage(byte[] data)
        {
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
                return PdfSharp.Drawing.XImage.FromStream(new MemoryStream(data));
            var png = new MemoryStream();
            using (var b = new Bitmap(new MemoryStream(data))) b.Save(png, ImageFormat.Png);
            png.Position = 0;
            return PdfSharp.Drawing.XImage.FromStream(png);
        }

        /// <summary>The names of a name entry or, for an array such as a filter chain, of its items.</summary>
        static string[] Names(Sharp.PdfItem item) =>
            item is Sharp.PdfArray a ? a.Elements.OfType<Sharp.PdfName>().Select(n => n.Value).ToArray()
            : item is Sharp.PdfName n ? new[] { n.Value } : new string[0];

        /// <summary>Re-encodes RGB and gray JPEG images at the given quality where that is smaller; a
        /// JPEG behind other filters is unfiltered first and stored with /DCTDecode alone.</summary>
        internal static void RecompressImages(Sharp.PdfDocument doc, int quality)
        {
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            var ps = new EncoderParameters(1);
            ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            foreach (var d in doc.Internals.GetAllObjects().OfType<Sharp.PdfDictionary>())
            {
                if (d.Stream == null || d.Elements.GetName("/Subtype") != "/Image") continue;
                var filters = Names(d.Elements["/Filter"]);
                if (filters.LastOrDefault() != "/DCTDecode") continue;
                string cs = (d.Elements["/ColorSpace"] as Sharp.PdfName)?.Value;
                if (cs != "/DeviceRGB" && cs != "/DeviceGray") continue;
                try
                {
                    // PDFsharp passes /DCTDecode through, so this leaves the JPEG itself.
                    byte[] jpeg = PdfSharp.Pdf.Filters.Filtering.Decode(d.Stream.Value, d.Elements["/Filter"], d.Elements["/DecodeParms"]);
                    var ms = new MemoryStream();
                    using (var b = new Bitmap(new MemoryStream(jpeg))) b.Save(ms, codec, ps);
                    if (ms.Length >= d.Stream.Value.Length) continue;
                    d.Stream.Value = ms.ToArray();
                    d.Elements.SetName("/Filter", "/DCTDecode");
                    d.Elements.Remove("/DecodeParms");
                    d.Elements.SetName("/ColorSpace", "/DeviceRGB");
                    d.Elements.SetInteger("/BitsPerComponent", 8);
                    d.Elements.Remove("/Decode");
                }
                catch (ArgumentException) { }
            }
        }

        static readonly object drawLock = new object();

        /// <summary>Draws a page on a white bitmap at the given resolution: its images where they
        /// lie and, if asked, each letter at its baseline.</summary>
        internal static Bitmap Render(Pig.Content.Page page, double dpi, bool withText)
        {
            double k = dpi / 72.0;
            var box = page.MediaBox.Bounds;
            int W = Math.Max(1, (int)Math.Round(box.Width * k)), H = Math.Max(1, (int)Math.Round(box.Height * k));
            var bmp = new Bitmap(W, H, PixelFormat.Format24bppRgb);
            bmp.SetResolution((float)dpi, (float)dpi);
            lock (drawLock)
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                foreach (var img in page.GetImages())
                {
                    using (var b = Decode(img))
                    {
                        if (b == null) continue;
                        var r = img.Bounds;
                        g.DrawImage(b, (float)((r.Left - box.Left) * k), (float)((box.Top - r.Top) * k), (float)(r.Width * k), (float)(r.Height * k));
                    }
                }
                if (!withText) return bmp;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                var fonts = new Dictionary<string, Font>();
                var brushes = new Dictionary<int, Brush>();
                foreach (var c in page.Letters)
                {
                    if (string.IsNullOrWhiteSpace(c.Value)) continue;
                    float size = (float)Math.Max(1, (c.PointSize > 0 ? c.PointSize : c.FontSize) * k);
                    string fam = Fonts.FamilyFor(c.Value);
                    string key = fam + size.ToString("0.0");
                    if (!fonts.TryGetValue(key, out var f)) fonts[key] = f = new Font(fam, size, FontStyle.Regular, GraphicsUnit.Pixel);
                    int argb = Argb(c.Color);
                    if (!brushes.TryGetValue(argb, out var br)) brushes[argb] = br = new SolidBrush(Color.FromArgb(argb));
                    float ascent = size * f.FontFamily.GetCellAscent(FontStyle.Regular) / f.FontFamily.GetEmHeight(FontStyle.Regular);
                    var st = g.Save();
                    g.TranslateTransform((float)((c.StartBaseLine.X - box.Left) * k), (float)((box.Top - c.StartBaseLine.Y) * k));
                    double dx = c.EndBaseLine.X - c.StartBaseLine.X, dy = c.EndBaseLine.Y - c.StartBaseLine.Y;
                    if (Math.Abs(dy) > 0.01) g.RotateTransform((float)(-Math.Atan2(dy, dx) * 180 / Math.PI));
                    g.DrawString(c.Value, f, br, 0, -ascent, StringFormat.GenericTypographic);
                    g.Restore(st);
                }
                foreach (var f in fonts.Values) f.Dispose();
                foreach (var b in brushes.Values) b.Dispose();
            }
            return bmp;
        }

        static int Argb(Pig.Graphics.Colors.IColor color)
        {
            if (color == null) return Color.Black.ToArgb();
            var (r, g, b) = color.ToRGBValues();
            return Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255)).ToArgb();
        }
    }

    /// <summary>PdfPig's stream filters, with ASCII85 decoded by PDFsharp: PdfPig's own decoder
    /// grows its output a byte at a time and takes minutes over a large picture.</summary>
    internal sealed class PigFilters : Pig.Filters.IFilterProvider
    {
        internal static readonly PigFilters Instance = new PigFilters();
        static readonly Pig.Filters.IFilterProvider pig = Pig.Filters.DefaultFilterProvider.Instance;
        static readonly Pig.Filters.IFilter ascii85 = new Ascii85();

        static IReadOnlyList<Pig.Filters.IFilter> Swap(IReadOnlyList<Pig.Filters.IFilter> filters) =>
            filters.Select(f => f is Pig.Filters.Ascii85Filter ? ascii85 : f).ToList();

        public IReadOnlyList<Pig.Filters.IFilter> GetFilters(Pig.Tokens.DictionaryToken dictionary) => Swap(pig.GetFilters(dictionary));
        public IReadOnlyList<Pig.Filters.IFilter> GetNamedFilters(IReadOnlyList<Pig.Tokens.NameToken> names) => Swap(pig.GetNamedFilters(names));
        public IReadOnlyList<Pig.Filters.IFilter> GetAllFilters() => Swap(pig.GetAllFilters());

        sealed class Ascii85 : Pig.Filters.IFilter
        {
            public bool IsSupported => true;
            public Memory<byte> Decode(Memory<byte> input, Pig.Tokens.DictionaryToken streamDictionary, Pig.Filters.IFilterProvider filterProvider, int filterIndex) =>
                PdfSharp.Pdf.Filters.Filtering.Ascii85Decode.Decode(input.ToArray(), (PdfSharp.Pdf.Filters.FilterParms)null);
        }
    }
}
