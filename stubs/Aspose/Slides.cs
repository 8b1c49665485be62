// Stand-in for the presentation library the program calls (namespaces Aspose.Slides and
// Aspose.Slides.Export), written from the program's callers: only the members Convert.cs and the
// licence code use. A presentation is a .pptx package held with the Open XML SDK; a new one has a
// master, a blank layout, a theme and one empty slide. The legacy binary .ppt is not read (no served
// package handles it): it throws like an unreadable file. As PDF, each slide is one page of the
// slide's size with the text of its shapes at their positions and its pictures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    public enum LoadFormat { Auto, Pptx }
    public enum SlideSizeType { Screen16x9 }
    public enum SlideSizeScaleType { DoNotScale, EnsureFit }
    public enum ShapeType { Rectangle }
    public enum FillType { Picture }

    /// <summary>
    /// Any readable file is accepted here, and its content is never checked. Aspose.Slides checks
    /// the licence itself and throws when it is not valid.
    /// </summary>
    public class License
    {
        /// <summary>Reads the given file; the stand-in has no evaluation mode, so nothing changes.</summary>
        public void SetLicense(string fileName) { File.ReadAllBytes(fileName); }
    }

    /// <summary>Load settings; the stand-in always loads the whole package and draws with its own fonts.</summary>
    public class LoadOptions
    {
        public LoadOptions() { }
        public LoadOptions(LoadFormat loadFormat) { LoadFormat = loadFormat; }
        public LoadFormat LoadFormat { get; set; }
        public string DefaultRegularFont { get; set; }
        public string DefaultAsianFont { get; set; }
        public bool OnlyLoadDocumentProperties { get; set; }
    }

    public interface IPPImage { }
    public interface ISlide { ShapeCollection Shapes { get; } }
    public interface IPictureFrame { LineFormat LineFormat { get; } }

    public class FillFormat { public FillType FillType { get; set; } }
    public class LineFormat { public FillFormat FillFormat { get; } = new FillFormat(); }

    class PPImage : IPPImage
    {
        internal byte[] Data;
        internal string ContentType;
    }

    class PictureFrame : IPictureFrame { public LineFormat LineFormat { get; } = new LineFormat(); }

    class Slide : ISlide
    {
        internal readonly SlidePart Part;
        internal Slide(SlidePart part) { Part = part; }
        public ShapeCollection Shapes => new ShapeCollection(Part, Part.Slide.CommonSlideData.ShapeTree);
    }

    /// <summary>The shapes of a slide, layout or master (the children of its shape tree).</summary>
    public class ShapeCollection
    {
        readonly OpenXmlPart part;
        readonly P.ShapeTree tree;
        internal ShapeCollection(OpenXmlPart part, P.ShapeTree tree) { this.part = part; this.tree = tree; }

        List<OpenXmlElement> Items => tree.ChildElements.Where(e => !(e is P.NonVisualGroupShapeProperties || e is P.GroupShapeProperties || e is P.ExtensionListWithModification)).ToList();

        public int Count => Items.Count;
        public void RemoveAt(int index) => Items[index].Remove();
        public void Clear() => Items.ForEach(e => e.Remove());

        /// <summary>Adds a picture at x, y with size w, h (points).</summary>
        public IPictureFrame AddPictureFrame(ShapeType shapeType, float x, float y, float width, float height, IPPImage image)
        {
            var img = (PPImage)image;
            var ip = part.AddNewPart<ImagePart>(img.ContentType, null);
            using (var s = new MemoryStream(img.Data)) ip.FeedData(s);
            uint id = tree.Descendants<P.NonVisualDrawingProperties>().Select(p => p.Id?.Value ?? 0).DefaultIfEmpty(1U).Max() + 1;
            tree.Append(new P.Picture(
                "<p:pic xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                + $"<p:nvPicPr><p:cNvPr id=\"{id}\" name=\"Picture {id}\"/><p:cNvPicPr><a:picLocks noChangeAspect=\"1\"/></p:cNvPicPr><p:nvPr/></p:nvPicPr>"
                + $"<p:blipFill><a:blip r:embed=\"{part.GetIdOfPart(ip)}\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill>"
                + $"<p:spPr><a:xfrm><a:off x=\"{Emu(x)}\" y=\"{Emu(y)}\"/><a:ext cx=\"{Emu(width)}\" cy=\"{Emu(height)}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr></p:pic>"));
            // This frame is not tied to the picture just added, so setting its
            // LineFormat.FillFormat changes nothing in the saved slide. In Aspose.Slides it sets
            // the picture's outline fill.
            return new PictureFrame();
        }

        static long Emu(float points) => (long)Math.Round(points * 12700.0);
    }

    public class LayoutSlide
    {
        internal readonly SlideLayoutPart Part;
        internal LayoutSlide(SlideLayoutPart part) { Part = part; }
        public ShapeCollection Shapes => new ShapeCollection(Part, Part.SlideLayout.CommonSlideData.ShapeTree);
    }

    public class MasterSlide
    {
        readonly SlideMasterPart part;
        internal MasterSlide(SlideMasterPart part) { this.part = part; }
        public ShapeCollection Shapes => new ShapeCollection(part, part.SlideMaster.CommonSlideData.ShapeTree);
    }

    public class LayoutSlideCollection
    {
        readonly PresentationPart pp;
        internal LayoutSlideCollection(PresentationPart pp) { this.pp = pp; }
        public LayoutSlide this[int index] => new LayoutSlide(pp.SlideMasterParts.SelectMany(m => m.SlideLayoutParts).ElementAt(index));
    }

    public class SlideSize
    {
        readonly PresentationPart pp;
        internal SlideSize(PresentationPart pp) { this.pp = pp; }

        /// <summary>Sets the slide size; the stand-in leaves the shapes as they are whatever the scale type.</summary>
        public void SetSize(SlideSizeType type, SlideSizeScaleType scaleType)
        {
            var sz = pp.Presentation.SlideSize ?? pp.Presentation.InsertAfter(new P.SlideSize(), pp.Presentation.SlideIdList);
            sz.Cx = 9144000;
            sz.Cy = 5143500;
            sz.Type = P.SlideSizeValues.Screen16x9;
        }
    }

    public class ImageCollection
    {
        /// <summary>Takes the picture's bytes (JPEG stays JPEG, anything else becomes PNG).</summary>
        public IPPImage AddImage(System.Drawing.Image image)
        {
            bool jpeg = image.RawFormat.Guid == ImageFormat.Jpeg.Guid;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
                return new PPImage { Data = ms.ToArray(), ContentType = jpeg ? "image/jpeg" : "image/png" };
            }
        }
    }

    public class SlideCollection : IEnumerable<ISlide>
    {
        readonly Presentation pres;
        internal SlideCollection(Presentation pres) { this.pres = pres; }
        PresentationPart Pp => pres.Doc.PresentationPart;
        List<P.SlideId> Ids => Pp.Presentation.SlideIdList.Elements<P.SlideId>().ToList();

        public int Count => Ids.Count;
        public ISlide this[int index] => new Slide((SlidePart)Pp.GetPartById(Ids[index].RelationshipId));
        public IEnumerator<ISlide> GetEnumerator() => Enumerable.Range(0, Count).Select(i => this[i]).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void RemoveAt(int index)
        {
            var id = Ids[index];
            var part = Pp.GetPartById(id.RelationshipId);
            id.Remove();
            Pp.DeletePart(part);
        }

        public ISlide AddEmptySlide(LayoutSlide layout)
        {
            var sp = NewSlide();
            sp.Slide = new P.Slide(new P.CommonSlideData(Presentation.EmptyTree()), new P.ColorMapOverride(new A.MasterColorMapping()));
            sp.AddPart(layout.Part);
            return new Slide(sp);
        }

        /// <summary>Copies a slide (of this or another presentation) with its pictures to the end;
        /// a slide from elsewhere takes this presentation's first layout.</summary>
        public ISlide AddClone(ISlide sourceSlide)
        {
            var src = ((Slide)sourceSlide).Part;
            var sp = NewSlide();
            sp.Slide = (P.Slide)src.Slide.CloneNode(true);
            foreach (var r in src.Parts)
            {
                if (r.OpenXmlPart is SlideLayoutPart lp)
                    sp.AddPart(src.OpenXmlPackage == sp.OpenXmlPackage ? lp : Pp.SlideMasterParts.First().SlideLayoutParts.First(), r.RelationshipId);
                else if (r.OpenXmlPart is ImagePart ip)
                    using (var s = ip.GetStream()) sp.AddNewPart<ImagePart>(ip.ContentType, r.RelationshipId).FeedData(s);
                else if (!(r.OpenXmlPart is NotesSlidePart))
                    try { sp.AddPart(r.OpenXmlPart, r.RelationshipId); } catch { }
            }
            foreach (var h in src.HyperlinkRelationships) sp.AddHyperlinkRelationship(h.Uri, h.IsExternal, h.Id);
            return new Slide(sp);
        }

        SlidePart NewSlide()
        {
            var sp = Pp.AddNewPart<SlidePart>();
            var list = Pp.Presentation.SlideIdList;
            uint next = list.Elements<P.SlideId>().Select(i => i.Id.Value).DefaultIfEmpty(255U).Max() + 1;
            list.Append(new P.SlideId { Id = next, RelationshipId = Pp.GetIdOfPart(sp) });
            return sp;
        }
    }

    public class Presentation : IDisposable
    {
        readonly MemoryStream data = new MemoryStream();
        internal readonly PresentationDocument Doc;

        const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";

        internal static P.ShapeTree EmptyTree() => new P.ShapeTree(new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 1U, Name = "" },
            new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), new P.GroupShapeProperties());

        /// <summary>A new 4:3 presentation with a master, a blank layout, a theme and one empty slide.</summary>
        public Presentation()
        {
            Doc = PresentationDocument.Create(data, PresentationDocumentType.Presentation);
            var pp = Doc.AddPresentationPart();
            var mp = pp.AddNewPart<SlideMasterPart>("rId1");
            var lp = mp.AddNewPart<SlideLayoutPart>("rId1");
            lp.AddPart(mp);
            var theme = mp.AddNewPart<ThemePart>("rId2");
            pp.AddPart(theme, "rId2");
            Feed(theme, $"<a:theme {Ns} name=\"Office\"><a:themeElements><a:clrScheme name=\"Office\">"
                + "<a:dk1><a:srgbClr val=\"000000\"/></a:dk1><a:lt1><a:srgbClr val=\"FFFFFF\"/></a:lt1><a:dk2><a:srgbClr val=\"44546A\"/></a:dk2><a:lt2><a:srgbClr val=\"E7E6E6\"/></a:lt2>"
                + string.Concat(new[] { "4472C4", "ED7D31", "A5A5A5", "FFC000", "5B9BD5", "70AD47" }.Select((c, i) => $"<a:accent{i + 1}><a:srgbClr val=\"{c}\"/></a:accent{i + 1}>"))
                + "<a:hlink><a:srgbClr val=\"0563C1\"/></a:hlink><a:folHlink><a:srgbClr val=\"954F72\"/></a:folHlink></a:clrScheme>"
                + "<a:fontScheme name=\"Office\"><a:majorFont><a:latin typeface=\"Calibri Light\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme>"
                + "<a:fmtScheme name=\"Office\"><a:fillStyleLst>" + Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>")
                + "</a:fillStyleLst><a:lnStyleLst>" + Repeat("<a:ln w=\"6350\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>")
                + "</a:lnStyleLst><a:effectStyleLst>" + Repeat("<a:effectStyle><a:effectLst/></a:effectStyle>")
                + "</a:effectStyleLst><a:bgFillStyleLst>" + Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>")
                + "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
            string tree = "<p:cSld><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree></p:cSld>";
            Feed(mp, $"<p:sldMaster {Ns}>{tree}<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
            Feed(lp, $"<p:sldLayout {Ns} type=\"blank\" preserve=\"1\"><p:cSld name=\"Blank\"><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
            Feed(pp, $"<p:presentation {Ns}><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst><p:sldIdLst/>"
                + "<p:sldSz cx=\"9144000\" cy=\"6858000\" type=\"screen4x3\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            Slides.AddEmptySlide(LayoutSlides[0]);
        }

        static string Repeat(string s) => s + s + s;

        static void Feed(OpenXmlPart part, string xml)
        {
            using (var s = new MemoryStream(Encoding.UTF8.GetBytes(xml))) part.FeedData(s);
        }

        public Presentation(string file, LoadOptions options) : this(File.ReadAllBytes(file)) { }
        public Presentation(Stream stream) : this(PlainPage.ReadAll(stream)) { }
        public Presentation(Stream stream, LoadOptions options) : this(PlainPage.ReadAll(stream)) { }

        Presentation(byte[] bytes)
        {
            if (PlainPage.IsOle(bytes)) throw new NotSupportedException("The binary .ppt format is not read by this stand-in.");
            data.Write(bytes, 0, bytes.Length);
            data.Position = 0;
            Doc = PresentationDocument.Open(data, true);
            var pres = Doc.PresentationPart?.Presentation ?? throw new InvalidDataException("No presentation.");
            if (pres.SlideIdList == null) pres.InsertAfter(new P.SlideIdList(), pres.NotesMasterIdList ?? (OpenXmlElement)pres.SlideMasterIdList);
        }

        public SlideCollection Slides => new SlideCollection(this);
        public IEnumerable<MasterSlide> Masters => Doc.PresentationPart.SlideMasterParts.Select(m => new MasterSlide(m)).ToList();
        public LayoutSlideCollection LayoutSlides => new LayoutSlideCollection(Doc.PresentationPart);
        public SlideSize SlideSize => new SlideSize(Doc.PresentationPart);
        public ImageCollection Images { get; } = new ImageCollection();

        public void Save(string fname, Export.SaveFormat format)
        {
            using (var f = new FileStream(fname, FileMode.Create)) Save(f, format);
        }

        public void Save(Stream stream, Export.SaveFormat format)
        {
            if (format == Export.SaveFormat.Pdf) Save(stream, Enumerable.Range(1, Slides.Count).ToArray(), format);
            else { Doc.Save(); data.WriteTo(stream); }
        }

        /// <summary>Saves the listed slides (1-based numbers) as PDF pages.</summary>
        public void Save(Stream stream, int[] slides, Export.SaveFormat format)
        {
            if (format != Export.SaveFormat.Pdf) throw new NotSupportedException();
            var sz = Doc.PresentationPart.Presentation.SlideSize;
            double w = (sz?.Cx?.Value ?? 9144000) / 12700.0, h = (sz?.Cy?.Value ?? 6858000) / 12700.0;
            var all = Slides;
            PlainPage.ToPdf(slides.Select(n => SlidePage(((Slide)all[n - 1]).Part, w, h)).ToList(), stream);
        }

        /// <summary>A slide's pictures and shape text at their frames, over the master's and layout's
        /// own shapes (a placeholder without its own frame takes the layout's or master's one).</summary>
        static PlainPage SlidePage(SlidePart part, double w, double h)
        {
            var page = new PlainPage(w, h);
            var layout = part.SlideLayoutPart;
            var master = layout?.SlideMasterPart;
            if (master != null && part.Slide.ShowMasterShapes?.Value != false && layout.SlideLayout.ShowMasterShapes?.Value != false)
                Draw(page, master, master.SlideMaster.CommonSlideData.ShapeTree, null);
            if (layout != null && part.Slide.ShowMasterShapes?.Value != false) Draw(page, layout, layout.SlideLayout.CommonSlideData.ShapeTree, null);
            Draw(page, part, part.Slide.CommonSlideData.ShapeTree, part);
            return page;
        }

        // Draws the shapes of one tree; for a master or layout (slide null) placeholders are left out.
        static void Draw(PlainPage page, OpenXmlPart part, P.ShapeTree tree, SlidePart slide)
        {
            double w = page.Width, h = page.Height, next = h * 0.1;
            foreach (var e in tree.Descendants().Where(x => x is P.Shape || x is P.Picture || x is P.GraphicFrame))
            {
                var ph = e.Descendants<P.PlaceholderShape>().FirstOrDefault();
                if (slide == null && ph != null) continue;
                var off = Frame(e) ?? (slide == null ? null : Inherited(slide, ph));
                double x = off?.Item1 ?? w * 0.05, y = off?.Item2 ?? next, fw = off?.Item3 ?? w * 0.9, fh = off?.Item4 ?? h * 0.1;
                if (e is P.Picture pic)
                {
                    try
                    {
                        using (var s = part.GetPartById(pic.BlipFill.Blip.Embed.Value).GetStream()) page.Picture(x, y, fw, fh, PlainPage.ReadAll(s));
                    }
                    catch { }
                    continue;
                }
                bool title = ph?.Type != null && (ph.Type.Value == P.PlaceholderValues.Title || ph.Type.Value == P.PlaceholderValues.CenteredTitle);
                double ty = y + 3.6;
                foreach (var para in e.Descendants<A.Paragraph>())
                {
                    string text = string.Concat(para.Descendants().Select(t => t is A.Text at ? at.Text : t is A.Break ? "\n" : ""));
                    var rp = para.Descendants<A.RunProperties>().FirstOrDefault();
                    double size = (rp?.FontSize?.Value ?? (title ? 3600 : 1800)) / 100.0;
                    foreach (var line in PlainPage.Wrap(text, size, Math.Max(size, fw - 14.4)))
                    {
                        page.Text(x + 7.2, ty, line, size, rp?.Bold?.Value ?? title);
                        ty += size * 1.2;
                    }
                }
                next = Math.Max(next, Math.Max(ty, y + fh));
            }
        }

        // The frame (x, y, width, height in points) an element sets itself.
        static Tuple<double, double, double, double> Frame(OpenXmlElement e)
        {
            var off = e.Descendants<A.Offset>().FirstOrDefault();
            var ext = e.Descendants<A.Extents>().FirstOrDefault();
            if (off == null || ext == null) return null;
            return Tuple.Create(off.X.Value / 12700.0, off.Y.Value / 12700.0, ext.Cx.Value / 12700.0, ext.Cy.Value / 12700.0);
        }

        static Tuple<double, double, double, double> Inherited(SlidePart part, P.PlaceholderShape ph)
        {
            if (ph == null) return null;
            var trees = new OpenXmlElement[] { part.SlideLayoutPart?.SlideLayout, part.SlideLayoutPart?.SlideMasterPart?.SlideMaster };
            foreach (var t in trees.Where(t => t != null))
                foreach (var sh in t.Descendants<P.Shape>())
                {
                    var p = sh.Descendants<P.PlaceholderShape>().FirstOrDefault();
                    if (p == null) continue;
                    bool same = ph.Index != null ? p.Index?.Value == ph.Index.Value : (p.Type?.Value ?? P.PlaceholderValues.Body) == (ph.Type?.Value ?? P.PlaceholderValues.Body);
                    if (same && Frame(sh) != null) return Frame(sh);
                }
            return null;
        }

        public void Dispose() => Doc.Dispose();
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Pptx, Pdf }
}
