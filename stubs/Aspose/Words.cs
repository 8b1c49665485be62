// Stand-in for the word-processing library the program calls (namespaces Aspose.Words and
// Aspose.Words.Saving), written from the program's callers: only the members Convert.cs and the
// licence code use. A document is a .docx package held with the Open XML SDK. The legacy binary
// .doc is neither read nor written (no served package handles it): it throws like an unreadable
// file. PageCount, and the PDF a document is saved as, come from one plain layout of its text
// (PlainPage): paragraphs wrapped at an estimated width on the section's page size, a new page at
// explicit page breaks and when a page is full.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum SaveFormat { Doc, DocX, Pdf }
    public enum ImportFormatMode { KeepSourceFormatting }

    /// <summary>
    /// SetLicense accepts any readable file here, while Aspose.Words throws when the licence does
    /// not validate.
    /// </summary>
    public class License
    {
        /// <summary>Reads the given file; the stand-in has no evaluation mode, so nothing changes.</summary>
        public void SetLicense(string fileName) { File.ReadAllBytes(fileName); }
    }

    /// <summary>A block of the document body (paragraph, table or section properties).</summary>
    public class Node
    {
        readonly OpenXmlElement element;
        internal Node(OpenXmlElement e) { element = e; }
        public void Remove() => element.Remove();
    }

    public class NodeCollection : IEnumerable
    {
        readonly List<Node> nodes;
        internal NodeCollection(IEnumerable<Node> n) { nodes = n.ToList(); }
        public IEnumerator GetEnumerator() => nodes.GetEnumerator();
    }

    public class Document
    {
        readonly MemoryStream data = new MemoryStream();
        readonly WordprocessingDocument pkg;

        public Document()
        {
            pkg = WordprocessingDocument.Create(data, WordprocessingDocumentType.Document);
            pkg.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(),
                new W.SectionProperties(new W.PageSize { Width = 11906, Height = 16838 },
                    new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1440U, Right = 1440U })));
        }

        public Document(string fileName) : this(File.ReadAllBytes(fileName)) { }
        public Document(Stream stream) : this(PlainPage.ReadAll(stream)) { }

        Document(byte[] bytes)
        {
            // Aspose.Words reads the binary .doc format; this stub throws for it instead.
            if (PlainPage.IsOle(bytes)) throw new NotSupportedException("The binary .doc format is not read by this stand-in.");
            data.Write(bytes, 0, bytes.Length);
            data.Position = 0;
            pkg = WordprocessingDocument.Open(data, true);
            if (Body == null) throw new InvalidDataException("No document body.");
        }

        MainDocumentPart Main => pkg.MainDocumentPart;
        W.Body Body => Main?.Document?.Body;

        /// <summary>
        /// This gives the body's paragraphs, tables and section properties; in Aspose.Words a
        /// document's child nodes are its sections.
        /// </summary>
        public NodeCollection ChildNodes => new NodeCollection(Body.ChildElements.Select(e => new Node(e)));

        public int PageCount => Layout().Count;

        /// <summary>Appends the body of src, starting it on a new page, with its styles and pictures.</summary>
        public void AppendDocument(Document src, ImportFormatMode importFormatMode)
        {
            // importFormatMode is ignored here, while Aspose.Words applies it to the formatting of
            // the appended content.
            var body = Body;
            var sect = body.Elements<W.SectionProperties>().LastOrDefault();
            sect?.Remove();
            bool first = body.HasChildren;
            var srcStyles = src.Main.StyleDefinitionsPart?.Styles;
            if (srcStyles != null)
            {
                var part = Main.StyleDefinitionsPart ?? Main.AddNewPart<StyleDefinitionsPart>();
                if (part.Styles == null) part.Styles = (W.Styles)srcStyles.CloneNode(true);
                else
                    foreach (var st in srcStyles.Elements<W.Style>())
                        if (!part.Styles.Elements<W.Style>().Any(x => x.StyleId?.Value == st.StyleId?.Value)) part.Styles.Append(st.CloneNode(true));
            }
            foreach (var e in src.Body.ChildElements)
            {
                if (e is W.SectionProperties) { sect = sect ?? (W.SectionProperties)e.CloneNode(true); continue; }
                var c = e.CloneNode(true);
                CopyRelations(src.Main, c);
                if (first)
                {
                    if (c is W.Paragraph p)
                        (p.ParagraphProperties ?? p.PrependChild(new W.ParagraphProperties())).PageBreakBefore = new W.PageBreakBefore();
                    else body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    first = false;
                }
                body.Append(c);
            }
            if (sect != null) body.Append(sect);
            uint n = 0;
            foreach (var d in body.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>()) d.Id = ++n;
        }

        // Paragraphs and tables, also those inside content controls.
        static IEnumerable<OpenXmlElement> Blocks(OpenXmlElement parent)
        {
            foreach (var e in parent.ChildElements)
                if (e is W.Paragraph || e is W.Table) yield return e;
                else foreach (var b in Blocks(e)) yield return b;
        }

        // Parts an appended block points to (pictures, links) are copied and the ids renamed.
        void CopyRelations(MainDocumentPart from, OpenXmlElement e)
        {
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            foreach (var x in e.Descendants().Prepend(e).ToList())
                foreach (var a in x.GetAttributes().Where(a => a.NamespaceUri == rel))
                {
                    string id = null;
                    try
                    {
                        var h = from.HyperlinkRelationships.FirstOrDefault(r => r.Id == a.Value);
                        if (h != null) id = Main.AddHyperlinkRelationship(h.Uri, h.IsExternal).Id;
                        else id = Main.GetIdOfPart(Main.AddPart(from.GetPartById(a.Value)));
                    }
                    catch { }
                    if (id != null) x.SetAttribute(new OpenXmlAttribute(a.Prefix, a.LocalName, a.NamespaceUri, id));
                }
        }

        public void Save(string fileName)
        {
            // Every extension other than .txt, .doc and .pdf is saved as .docx here; Aspose.Words
            // picks the format from the extension, such as HTML or RTF.
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".txt") File.WriteAllText(fileName, PlainText(), Encoding.UTF8);
            else Save(fileName, ext == ".doc" ? SaveFormat.Doc : ext == ".pdf" ? SaveFormat.Pdf : SaveFormat.DocX);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            Check(saveFormat);
            using (var f = new FileStream(fileName, FileMode.Create)) Save(f, saveFormat);
        }

        public void Save(Stream stream, Saving.SaveOptions saveOptions) => Save(stream, saveOptions.SaveFormat);

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            Check(saveFormat);
            if (saveFormat == SaveFormat.Pdf) { PlainPage.ToPdf(Layout(), stream); return; }
            pkg.Save();
            data.WriteTo(stream);
        }

        static void Check(SaveFormat f)
        {
            // Aspose.Words writes .doc; this stub always throws for it.
            if (f == SaveFormat.Doc) throw new NotSupportedException("The binary .doc format is not written by this stand-in.");
        }

        string PlainText()
        {
            var sb = new StringBuilder();
            foreach (var e in Blocks(Body))
            {
                if (e is W.Paragraph p) sb.Append(ParaText(p).Replace("\f", "")).Append("\r\n");
                else if (e is W.Table t)
                    foreach (var r in t.Elements<W.TableRow>())
                        sb.Append(string.Join("\t", r.Elements<W.TableCell>().Select(c => string.Join(" ", c.Elements<W.Paragraph>().Select(ParaText))))).Append("\r\n");
            }
            return sb.ToString();
        }

        // The text of a paragraph: tabs as \t, line breaks as \n, page breaks as \f.
        static string ParaText(W.Paragraph p)
        {
            var sb = new StringBuilder();
            foreach (var x in p.Descendants())
            {
                if (x is W.Text t) sb.Append(t.Text);
                else if (x is W.TabChar) sb.Append('\t');
                else if (x is W.Break b) sb.Append(b.Type != null && b.Type.Value == W.BreakValues.Page ? '\f' : '\n');
                else if (x is W.CarriageReturn) sb.Append('\n');
            }
            return sb.ToString();
        }

        // Run properties of a paragraph style and the styles it is based on, then the defaults.
        IEnumerable<OpenXmlElement> StyleRuns(string styleId)
        {
            var styles = Main.StyleDefinitionsPart?.Styles;
            if (styles == null) yield break;
            for (int depth = 0; styleId != null && depth < 10; depth++)
            {
                var st = styles.Elements<W.Style>().FirstOrDefault(x => x.StyleId?.Value == styleId);
                if (st == null) break;
                yield return st.StyleRunProperties;
                styleId = st.BasedOn?.Val?.Value;
            }
            yield return styles.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle;
        }

        /// <summary>Lays the text and inline pictures out on pages of the last section's size.</summary>
        List<PlainPage> Layout()
        {
            var sect = Body.Elements<W.SectionProperties>().LastOrDefault();
            var size = sect?.GetFirstChild<W.PageSize>();
            var mar = sect?.GetFirstChild<W.PageMargin>();
            double pw = (size?.Width?.Value ?? 11906) / 20.0, ph = (size?.Height?.Value ?? 16838) / 20.0;
            double top = Math.Abs(mar?.Top?.Value ?? 1440) / 20.0, bottom = Math.Abs(mar?.Bottom?.Value ?? 1440) / 20.0;
            double left = (mar?.Left?.Value ?? 1440) / 20.0, width = pw - left - (mar?.Right?.Value ?? 1440) / 20.0;
            if (width < 72) width = pw - 2 * left;
            var pages = new List<PlainPage>();
            PlainPage page = null;
            double y = 0;
            Action newPage = () => { page = new PlainPage(pw, ph); pages.Add(page); y = top; };
            newPage();
            Action<string, double, bool> put = (text, sz, bold) =>
            {
                string[] parts = text.Split('\f');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0) newPage();
                    if (i > 0 && parts[i].Length == 0) continue;
                    foreach (string line in PlainPage.Wrap(parts[i], sz, width))
                    {
                        if (y + sz * 1.3 > ph - bottom && y > top) newPage();
                        page.Text(left, y, line, sz, bold);
                        y += sz * 1.3;
                    }
                }
                y += sz * 0.4;
            };
            foreach (var e in Blocks(Body))
            {
                if (e is W.Paragraph p)
                {
                    if (p.ParagraphProperties?.PageBreakBefore != null && y > top) newPage();
                    var rp = p.Descendants<W.RunProperties>().FirstOrDefault();
                    var styled = StyleRuns(p.ParagraphProperties?.ParagraphStyleId?.Val?.Value).Prepend(rp).Where(r => r != null).ToList();
                    var fs = styled.Select(r => r.GetFirstChild<W.FontSize>()?.Val?.Value).FirstOrDefault(v => v != null);
                    double sz = double.TryParse(fs, out double hp) ? hp / 2 : 10.5;
                    put(ParaText(p), sz, styled.Any(r => r.GetFirstChild<W.Bold>() != null));
                    foreach (var blip in p.Descendants<DocumentFormat.OpenXml.Drawing.Blip>())
                    {
                        var ext = blip.Ancestors<W.Drawing>().FirstOrDefault()?.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault();
                        byte[] img;
                        try { using (var s = Main.GetPartById(blip.Embed.Value).GetStream()) img = PlainPage.ReadAll(s); }
                        catch { continue; }
                        double w = (ext?.Cx?.Value ?? 914400) / 12700.0, h = (ext?.Cy?.Value ?? 914400) / 12700.0;
                        if (w > width) { h = h * width / w; w = width; }
                        if (h > ph - top - bottom) { w = w * (ph - top - bottom) / h; h = ph - top - bottom; }
                        if (y + h > ph - bottom && y > top) newPage();
                        page.Picture(left, y, w, h, img);
                        y += h;
                    }
                }
                else if (e is W.Table t)
                    foreach (var r in t.Elements<W.TableRow>())
                        put(string.Join("\t", r.Elements<W.TableCell>().Select(c => string.Join(" ", c.Elements<W.Paragraph>().Select(ParaText)))), 10.5, false);
            }
            return pages;
        }
    }
}

namespace Aspose.Words.Saving
{
    public enum PdfCompliance { Pdf15 }
    public enum PdfFontEmbeddingMode { EmbedAll }
    public enum PdfImageCompression { Jpeg }
    public enum PdfTextCompression { None }

    public abstract class SaveOptions
    {
        public SaveFormat SaveFormat { get; set; }
    }

    /// <summary>PDF output; the stand-in always embeds the fonts it uses and keeps JPEG images as they are.</summary>
    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions() { SaveFormat = SaveFormat.Pdf; }
        /// <summary>
        /// These options are only stored: Save reads nothing but SaveFormat, while Aspose.Words
        /// applies them to the PDF.
        /// </summary>
        public int JpegQuality { get; set; }
        public PdfCompliance Compliance { get; set; }
        public bool CreateNoteHyperlinks { get; set; }
        public bool ExportDocumentStructure { get; set; }
        public PdfFontEmbeddingMode FontEmbeddingMode { get; set; }
        public PdfImageCompression ImageCompression { get; set; }
        public PdfTextCompression TextCompression { get; set; }
    }
}
