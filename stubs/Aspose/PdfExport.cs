// Stand-in part for the PDF library the program calls: saving a PDF as Word (.docx), Excel (.xls or
// .xlsx), PowerPoint (.pptx) and HTML. The text lines of each page (read with PdfPig) are written with
// the Open XML SDK (Excel with NPOI); HTML gets positioned text over a picture of each page's images.
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Pdf
{
    internal static class PdfExport
    {
        // Packages are built in an expandable MemoryStream of their own (Mono cannot edit one
        // inside a fixed buffer or some caller streams) and then copied out.
        static void CopyOut(MemoryStream ms, Stream target)
        {
            ms.Position = 0;
            ms.CopyTo(target);
        }

        internal static void Docx(Document doc, Stream target)
        {
            var pig = doc.Pig();
            var ms = new MemoryStream();
            using (var w = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
            {
                var body = new W.Body();
                int n = 0;
                foreach (var page in pig.GetPages())
                {
                    if (n++ > 0) body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    foreach (var line in PdfKit.Lines(page))
                    {
                        var run = new W.Run(new W.RunProperties(new W.FontSize { Val = ((int)Math.Round(line.Size * 2)).ToString() }));
                        for (int i = 0; i < line.Cells.Count; i++)
                        {
                            if (i > 0) run.Append(new W.TabChar());
                            run.Append(new W.Text(line.Cells[i]) { Space = SpaceProcessingModeValues.Preserve });
                        }
                        body.Append(new W.Paragraph(run));
                    }
                }
                var size = pig.NumberOfPages > 0 ? pig.GetPage(1) : null;
                if (size != null)
                    body.Append(new W.SectionProperties(new W.PageSize { Width = (uint)(size.Width * 20), Height = (uint)(size.Height * 20) },
                        new W.PageMargin { Top = 1134, Bottom = 1134, Left = 1134U, Right = 1134U, Header = 567U, Footer = 567U, Gutter = 0U }));
                w.AddMainDocumentPart().Document = new W.Document(body);
            }
            CopyOut(ms, target);
        }

        /// <summary>One sheet per page, a row per text line, a cell per run of text (numbers as
        /// numbers); Excel 97-2003 when asked, else .xlsx. Written with NPOI.</summary>
        internal static void Xlsx(Document doc, Stream target, bool xls)
        {
            var pig = doc.Pig();
            NPOI.SS.UserModel.IWorkbook wb = xls ? (NPOI.SS.UserModel.IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            foreach (var page in pig.GetPages())
            {
                var sheet = wb.CreateSheet("Sheet" + page.Number);
                int r = 0;
                foreach (var line in PdfKit.Lines(page))
                {
                    var row = sheet.CreateRow(r++);
                    for (int c = 0; c < line.Cells.Count; c++)
                    {
                        if (double.TryParse(line.Cells[c], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v))
                            row.CreateCell(c).SetCellValue(v);
                        else row.CreateCell(c).SetCellValue(line.Cells[c]);
                    }
                }
            }
            var ms = new MemoryStream();
            wb.Write(ms, true);
            CopyOut(ms, target);
        }

        const string NsP = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string Tree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        static void Feed(OpenXmlPart part, string xml)
        {
            using (var s = new MemoryStream(Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml))) part.FeedData(s);
        }

        static string Theme()
        {
            var sb = new StringBuilder("<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office\"><a:themeElements><a:clrScheme name=\"Office\">"
                + "<a:dk1><a:srgbClr val=\"000000\"/></a:dk1><a:lt1><a:srgbClr val=\"FFFFFF\"/></a:lt1><a:dk2><a:srgbClr val=\"1F497D\"/></a:dk2><a:lt2><a:srgbClr val=\"EEECE1\"/></a:lt2>");
            string[] acc = { "4F81BD", "C0504D", "9BBB59", "8064A2", "4BACC6", "F79646" };
            for (int i = 0; i < 6; i++) sb.Append("<a:accent" + (i + 1) + "><a:srgbClr val=\"" + acc[i] + "\"/></a:accent" + (i + 1) + ">");
            sb.Append("<a:hlink><a:srgbClr val=\"0000FF\"/></a:hlink><a:folHlink><a:srgbClr val=\"800080\"/></a:folHlink></a:clrScheme><a:fontScheme name=\"Office\">");
            foreach (var f in new[] { "majorFont", "minorFont" }) sb.Append("<a:" + f + "><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:" + f + ">");
            sb.Append("</a:fontScheme><a:fmtScheme name=\"Office\">");
            string fill = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
            sb.Append("<a:fillStyleLst>" + fill + fill + fill + "</a:fillStyleLst><a:lnStyleLst>");
            for (int i = 0; i < 3; i++) sb.Append("<a:ln w=\"9525\">" + fill + "</a:ln>");
            sb.Append("</a:lnStyleLst><a:effectStyleLst>");
            for (int i = 0; i < 3; i++) sb.Append("<a:effectStyle><a:effectLst/></a:effectStyle>");
            sb.Append("</a:effectStyleLst><a:bgFillStyleLst>" + fill + fill + fill + "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
            return sb.ToString();
        }

        /// <summary>One slide per page, each run of text in a text box where it stands on the page.</summary>
        internal static void Pptx(Document doc, Stream target)
        {
            var pig = doc.Pig();
            var pages = pig.GetPages().ToList();
            const double emu = 12700;
            long cx = pages.Count > 0 ? (long)(pages[0].Width * emu) : 9144000, cy = pages.Count > 0 ? (long)(pages[0].Height * emu) : 6858000;
            cx = Math.Max(914400, Math.Min(51206400, cx));
            cy = Math.Max(914400, Math.Min(51206400, cy));
            var ms = new MemoryStream();
            using (var p = PresentationDocument.Create(ms, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                var pres = p.AddPresentationPart();
                var master = pres.AddNewPart<SlideMasterPart>("rId1");
                var layout = master.AddNewPart<SlideLayoutPart>("rId1");
                var theme = master.AddNewPart<ThemePart>("rId2");
                layout.AddPart(master, "rId1");
                pres.AddPart(theme, "rId2");
                Feed(theme, Theme());
                Feed(layout, "<p:sldLayout " + NsP + " type=\"blank\" preserve=\"1\"><p:cSld name=\"Blank\"><p:spTree>" + Tree
                    + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
                Feed(master, "<p:sldMaster " + NsP + "><p:cSld><p:spTree>" + Tree + "</p:spTree></p:cSld>"
                    + "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                    + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
                var ids = new StringBuilder();
                int n = 0;
                foreach (var page in pages)
                {
                    n++;
                    var slide = pres.AddNewPart<SlidePart>("rId" + (n + 2));
                    slide.AddPart(layout, "rId1");
                    ids.Append("<p:sldId id=\"" + (255 + n) + "\" r:id=\"rId" + (n + 2) + "\"/>");
                    double kx = cx / (page.Width * emu), ky = cy / (page.Height * emu);
                    var sb = new StringBuilder("<p:sld " + NsP + "><p:cSld><p:spTree>" + Tree);
                    int shape = 1;
                    foreach (var line in PdfKit.Lines(page))
                        for (int i = 0; i < line.Cells.Count; i++)
                        {
                            shape++;
                            long x = (long)((line.CellX[i] - page.MediaBox.Bounds.Left) * emu * kx), y = (long)((page.MediaBox.Bounds.Top - line.Top) * emu * ky);
                            long w = Math.Max(12700, cx - x), h = (long)(Math.Max(1, line.Top - line.Bottom) * emu * ky * 1.3);
                            int sz = Math.Max(100, Math.Min(400000, (int)Math.Round(line.Size * ky * 100)));
                            sb.Append("<p:sp><p:nvSpPr><p:cNvPr id=\"" + shape + "\" name=\"Text " + shape + "\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr>"
                                + "<p:spPr><a:xfrm><a:off x=\"" + x + "\" y=\"" + y + "\"/><a:ext cx=\"" + w + "\" cy=\"" + h + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom><a:noFill/></p:spPr>"
                                + "<p:txBody><a:bodyPr wrap=\"none\" lIns=\"0\" tIns=\"0\" rIns=\"0\" bIns=\"0\"/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\" sz=\"" + sz + "\"/><a:t>"
                                + SecurityElement.Escape(line.Cells[i]) + "</a:t></a:r></a:p></p:txBody></p:sp>");
                        }
                    sb.Append("</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
                    Feed(slide, sb.ToString());
                }
                Feed(pres, "<p:presentation " + NsP + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
                    + (n > 0 ? "<p:sldIdLst>" + ids + "</p:sldIdLst>" : "") + "<p:sldSz cx=\"" + cx + "\" cy=\"" + cy + "\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            }
            CopyOut(ms, target);
        }

        /// <summary>Writes X.html and the folder X_files with a picture of each page's images
        /// (img_01.png, ...) and, last, style.css.</summary>
        internal static void Html(Document doc, string path)
        {
            var pig = doc.Pig();
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            string name = Path.GetFileNameWithoutExtension(path);
            string dir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), name + "_files");
            Directory.CreateDirectory(dir);
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + SecurityElement.Escape(name)
                + "</title><link rel=\"stylesheet\" href=\"" + Uri.EscapeDataString(name + "_files") + "/style.css\"></head><body>\n");
            int n = 0;
            foreach (var page in pig.GetPages())
            {
                n++;
                string img = "img_" + n.ToString().PadLeft(2, '0') + ".png";
                using (var bmp = PdfKit.Render(page, 96, false)) bmp.Save(Path.Combine(dir, img), ImageFormat.Png);
                var box = page.MediaBox.Bounds;
                sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<div class=\"page\" style=\"width:{0:0.##}pt;height:{1:0.##}pt\"><img src=\"{2}/{3}\" style=\"width:{0:0.##}pt;height:{1:0.##}pt\" alt=\"\">\n",
                    box.Width, box.Height, Uri.EscapeDataString(name + "_files"), img);
                foreach (var line in PdfKit.Lines(page))
                    for (int i = 0; i < line.Cells.Count; i++)
                        sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<span style=\"left:{0:0.##}pt;top:{1:0.##}pt;font-size:{2:0.##}pt\">{3}</span>\n",
                            line.CellX[i] - box.Left, box.Top - line.Top, line.Size, SecurityElement.Escape(line.Cells[i]));
                sb.Append("</div>\n");
            }
            sb.Append("</body></html>\n");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
            File.WriteAllText(Path.Combine(dir, "style.css"), "body{background:#eee;margin:0}\n.page{position:relative;margin:10px auto;background:#fff;box-shadow:0 0 4px #999;overflow:hidden}\n"
                + ".page img{position:absolute;left:0;top:0}\n.page span{position:absolute;white-space:pre;line-height:1;font-family:\"DejaVu Sans\",Arial,sans-serif}\n");
        }
    }
}
