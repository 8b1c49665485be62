// Stand-in part: a plain page model shared by the Words, Cells and Slides stand-ins. A page holds
// text lines, cell boxes and pictures at positions in points (top-left origin). It is written as
// PDF with PDFsharp or drawn on a bitmap with System.Drawing. There is no layout engine: text is
// wrapped by an estimated width (CJK characters one em, others 0.6 em).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Aspose
{
    internal class PlainPage
    {
        internal class Item { internal double X, Y, W, H, Size; internal bool Bold; internal string Text; internal byte[] Img; }

        internal readonly double Width, Height;
        internal readonly List<Item> Items = new List<Item>();
        internal PlainPage(double w, double h) { Width = w; Height = h; }

        internal void Text(double x, double y, string t, double size, bool bold) => Items.Add(new Item { X = x, Y = y, Text = t, Size = size, Bold = bold });
        internal void Box(double x, double y, double w, double h) => Items.Add(new Item { X = x, Y = y, W = w, H = h });
        internal void Picture(double x, double y, double w, double h, byte[] data) => Items.Add(new Item { X = x, Y = y, W = w, H = h, Img = data });

        static double CharWidth(char c) => c >= 0x2E80 ? 1 : c == ' ' ? 0.32 : 0.6;

        /// <summary>Splits a text into lines no wider than width (at a space where there is one).</summary>
        internal static List<string> Wrap(string text, double size, double width)
        {
            var lines = new List<string>();
            foreach (string para in text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ").Split('\n'))
            {
                var cur = new StringBuilder();
                double w = 0;
                int space = -1;
                foreach (char c in para)
                {
                    double cw = CharWidth(c) * size;
                    if (w + cw > width && cur.Length > 0)
                    {
                        if (space > 0 && c != ' ')
                        {
                            lines.Add(cur.ToString(0, space));
                            string rest = cur.ToString(space + 1, cur.Length - space - 1);
                            cur.Clear().Append(rest);
                            w = 0;
                            foreach (char r in rest) w += CharWidth(r) * size;
                        }
                        else { lines.Add(cur.ToString()); cur.Clear(); w = 0; }
                        space = -1;
                        if (c == ' ') continue;
                    }
                    if (c == ' ') space = cur.Length;
                    cur.Append(c);
                    w += cw;
                }
                lines.Add(cur.ToString());
            }
            return lines;
        }

        /// <summary>Writes the pages as one PDF document.</summary>
        internal static void ToPdf(IEnumerable<PlainPage> pages, Stream stream)
        {
            Fonts.Ensure();
            var doc = new PdfDocument();
            foreach (var p in pages)
            {
                var pg = doc.AddPage();
                pg.Width = XUnit.FromPoint(p.Width);
                pg.Height = XUnit.FromPoint(p.Height);
                if (p.Items.Count == 0) continue;
                using (var g = XGraphics.FromPdfPage(pg))
                    foreach (var it in p.Items)
                    {
                        if (it.Img != null)
                        {
                            try
                            {
                                using (var ms = new MemoryStream(Drawable(it.Img)))
                                using (var xi = XImage.FromStream(ms)) g.DrawImage(xi, it.X, it.Y, it.W, it.H);
                            }
                            catch { }
                        }
                        else if (it.Text != null)
                        {
                            if (it.Text.Trim().Length == 0) continue;
                            var f = new XFont(Fonts.FamilyFor(it.Text), it.Size, it.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                            g.DrawString(it.Text, f, XBrushes.Black, it.X, it.Y, XStringFormats.TopLeft);
                        }
                        else g.DrawRectangle(new XPen(XColors.Gray, 0.5), it.X, it.Y, it.W, it.H);
                    }
            }
            doc.Save(stream, false);
        }

        // PDFsharp takes JPEG as it is; anything else goes through System.Drawing to an 8-bit PNG.
        static byte[] Drawable(byte[] data)
        {
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8) return data;
            using (var im = new Bitmap(new MemoryStream(data)))
            using (var o = new MemoryStream()) { im.Save(o, ImageFormat.Png); return o.ToArray(); }
        }

        /// <summary>Draws the page on a white bitmap at the given resolution.</summary>
        internal Bitmap ToBitmap(float dpi)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(Width * dpi / 72)), Math.Max(1, (int)(Height * dpi / 72)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.Gray, 0.5f))
            {
                g.Clear(Color.White);
                g.ScaleTransform(dpi / 72f, dpi / 72f);
                foreach (var it in Items)
                {
                    if (it.Img != null)
                    {
                        try { using (var im = Image.FromStream(new MemoryStream(it.Img))) g.DrawImage(im, (float)it.X, (float)it.Y, (float)it.W, (float)it.H); }
                        catch { }
                    }
                    else if (it.Text != null)
                    {
                        using (var f = new Font(Fonts.FamilyFor(it.Text), (float)it.Size, it.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                            g.DrawString(it.Text, f, Brushes.Black, (float)it.X, (float)it.Y);
                    }
                    else g.DrawRectangle(pen, (float)it.X, (float)it.Y, (float)it.W, (float)it.H);
                }
            }
            return bmp;
        }

        /// <summary>Reads a whole stream from its start (a stream just written to is rewound).</summary>
        internal static byte[] ReadAll(Stream s)
        {
            if (s.CanSeek) s.Position = 0;
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>True for the compound-file signature of the legacy binary Office formats.</summary>
        internal static bool IsOle(byte[] d) => d.Length > 8 && d[0] == 0xD0 && d[1] == 0xCF && d[2] == 0x11 && d[3] == 0xE0;
    }
}
