// Stand-in for the spreadsheet library the program calls (namespaces Aspose.Cells and
// Aspose.Cells.Rendering), written from the program's callers: only the members Convert.cs and the
// licence code use. Workbooks are read and written with NPOI: .xls (Excel 97-2003) and .xlsx, the
// format found from the content. A sheet as PDF or as an image is a plain drawing of its used
// cells: grid boxes and the formatted cell text, one page per visible sheet.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public enum SaveFormat { Auto, Pdf }

    public class License
    {
        /// <summary>Reads the given file; the stand-in has no evaluation mode, so nothing changes.</summary>
        public void SetLicense(string fileName) { File.ReadAllBytes(fileName); }
    }

    public abstract class SaveOptions { }

    /// <summary>Text of the active sheet, one line per row, cells split by Separator.</summary>
    public class TxtSaveOptions : SaveOptions
    {
        public char Separator { get; set; } = '\t';
    }

    /// <summary>PDF of the visible sheets; the stand-in always puts a whole sheet on one page.</summary>
    public class PdfSaveOptions : SaveOptions
    {
        /// <summary>
        /// The format is ignored here, and so are OnePagePerSheet, AllColumnsInOnePagePerSheet and
        /// OptimizationType below; Aspose applies them.
        /// </summary>
        public PdfSaveOptions(SaveFormat saveFormat) { }
        public bool OnePagePerSheet { get; set; }
        public bool AllColumnsInOnePagePerSheet { get; set; }
        public Rendering.PdfOptimizationType OptimizationType { get; set; }
    }

    public class Workbook : IDisposable
    {
        internal IWorkbook Book;

        /// <summary>A new Excel 97-2003 workbook with one empty sheet.</summary>
        public Workbook() { Book = new HSSFWorkbook(); Book.CreateSheet("Sheet1"); }

        public Workbook(Stream stream) { Book = WorkbookFactory.Create(new MemoryStream(PlainPage.ReadAll(stream))); }

        public WorksheetCollection Worksheets => new WorksheetCollection(this);

        /// <summary>Saves by the file's extension: .xlsx/.xlsm as Open XML, .xls as Excel 97-2003,
        /// .pdf and .txt as those; any other keeps the workbook's own format.</summary>
        public void Save(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            using (var f = new FileStream(fileName, FileMode.Create))
            {
                if (ext == ".pdf") Save(f, new PdfSaveOptions(SaveFormat.Pdf));
                else if (ext == ".txt") Save(f, new TxtSaveOptions());
                else Write(f, ext == ".xlsx" || ext == ".xlsm" ? true : ext == ".xls" ? false : Book is XSSFWorkbook);
            }
        }

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Pdf) Save(stream, new PdfSaveOptions(saveFormat));
            else Write(stream, Book is XSSFWorkbook);
        }

        public void Save(Stream stream, SaveOptions saveOptions)
        {
            if (saveOptions is TxtSaveOptions txt)
            {
                var sheet = Book.GetSheetAt(Book.ActiveSheetIndex);
                var sb = new StringBuilder();
                foreach (var row in Cells(sheet)) sb.Append(string.Join(txt.Separator.ToString(), row.Select(c => c.Item3))).Append("\r\n");
                byte[] b = new UTF8Encoding(false).GetBytes(sb.ToString());
                stream.Write(b, 0, b.Length);
            }
            else
            {
                var pages = new List<PlainPage>();
                for (int i = 0; i < Book.NumberOfSheets; i++)
                    if (!Book.IsSheetHidden(i)) pages.Add(SheetPage(Book.GetSheetAt(i)));
                PlainPage.ToPdf(pages, stream);
            }
        }

        void Write(Stream stream, bool xlsx)
        {
            var book = Book;
            if (xlsx != book is XSSFWorkbook)
            {
                book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                for (int i = 0; i < Book.NumberOfSheets; i++)
                {
                    Worksheet.CopySheet(Book.GetSheetAt(i), book.CreateSheet(Book.GetSheetName(i)));
                    if (Book.IsSheetHidden(i)) book.SetSheetHidden(i, SheetState.Hidden);
                }
            }
            var ms = new MemoryStream();
            book.Write(ms, true);
            ms.WriteTo(stream);
        }

        /// <summary>The used rows of a sheet: (row, column, formatted text) for every cell up to the last.</summary>
        internal static IEnumerable<List<Tuple<IRow, int, string>>> Cells(ISheet sheet)
        {
            var fmt = new DataFormatter();
            var eval = sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                var row = sheet.GetRow(r);
                var list = new List<Tuple<IRow, int, string>>();
                for (int c = 0; row != null && c < row.LastCellNum; c++)
                {
                    var cell = row.GetCell(c);
                    string t = "";
                    if (cell != null)
                        try { t = fmt.FormatCellValue(cell, eval); } catch { t = cell.ToString(); }
                    list.Add(Tuple.Create(row, c, t));
                }
                yield return list;
            }
        }

        /// <summary>One page holding the sheet's used cells (at most a PDF page's 14400 points tall).</summary>
        internal static PlainPage SheetPage(ISheet sheet)
        {
            const double m = 36, max = 14400;
            var rows = Cells(sheet).ToList();
            int cols = rows.Count == 0 ? 0 : rows.Max(r => r.Count);
            var xs = new double[cols + 1];
            for (int c = 0; c < cols; c++) xs[c + 1] = xs[c] + sheet.GetColumnWidthInPixels(c) * 0.75;
            double h = 0;
            var heights = new List<double>();
            foreach (var r in rows)
            {
                double rh = sheet.GetRow(heights.Count)?.HeightInPoints ?? 0;
                if (rh <= 0) rh = sheet.DefaultRowHeightInPoints > 0 ? sheet.DefaultRowHeightInPoints : 15;
                // Rows past this height are dropped here, not carried onto further pages as Aspose
                // does.
                if (h + rh > max - 2 * m) break;
                heights.Add(rh);
                h += rh;
            }
            var page = new PlainPage(Math.Min(max, Math.Max(595, xs[cols] + 2 * m)), Math.Max(842, h + 2 * m));
            double y = m;
            for (int r = 0; r < heights.Count; r++)
            {
                foreach (var cell in rows[r])
                {
                    page.Box(m + xs[cell.Item2], y, xs[cell.Item2 + 1] - xs[cell.Item2], heights[r]);
                    var style = cell.Item1.GetCell(cell.Item2)?.CellStyle;
                    var font = style == null ? null : sheet.Workbook.GetFontAt(style.FontIndex);
                    if (cell.Item3.Length > 0)
                        page.Text(m + xs[cell.Item2] + 2, y + 1, cell.Item3, Math.Min(font?.FontHeightInPoints ?? 11, heights[r]), font?.IsBold ?? false);
                }
                y += heights[r];
            }
            return page;
        }

        public void Dispose() => Book.Close();
    }

    public class WorksheetCollection
    {
        readonly Workbook wb;
        internal WorksheetCollection(Workbook wb) { this.wb = wb; }
        IWorkbook Book => wb.Book;

        public int Count => Book.NumberOfSheets;
        public Worksheet this[int index] => new Worksheet(Book.GetSheetAt(index));
        public Worksheet this[string name] => new Worksheet(Book.GetSheet(name) ?? throw new ArgumentException(name));
        public int ActiveSheetIndex { set { Book.SetActiveSheet(value); } }

        public int Add(string sheetName)
        {
            Book.CreateSheet(sheetName);
            return Book.NumberOfSheets - 1;
        }

        public void Clear()
        {
            while (Book.NumberOfSheets > 0) Book.RemoveSheetAt(Book.NumberOfSheets - 1);
        }
    }

    public class Worksheet
    {
        internal readonly ISheet Sheet;
        internal Worksheet(ISheet sheet) { Sheet = sheet; }

        public string Name => Sheet.SheetName;

        public bool IsVisible
        {
            set { Sheet.Workbook.SetSheetHidden(Sheet.Workbook.GetSheetIndex(Sheet), value ? SheetState.Visible : SheetState.Hidden); }
        }

        /// <summary>Replaces this sheet's content with the source sheet's values, formats, widths and merges.</summary>
        public void Copy(Worksheet source) => CopySheet(source.Sheet, Sheet);

        internal static void CopySheet(ISheet from, ISheet to)
        {
            for (int r = to.LastRowNum; r >= 0; r--) { var row = to.GetRow(r); if (row != null) to.RemoveRow(row); }
            bool same = from.Workbook.GetType() == to.Workbook.GetType();
            var styles = new Dictionary<short, ICellStyle>();
            var eval = from.Workbook.GetCreationHelper().CreateFormulaEvaluator();
            int cols = 0;
            for (int r = 0; r <= from.LastRowNum; r++)
            {
                var src = from.GetRow(r);
                if (src == null) continue;
                var dst = to.CreateRow(r);
                if (src.Height > 0) dst.Height = src.Height;
                cols = Math.Max(cols, (int)src.LastCellNum);
                foreach (var c in src.Cells)
                {
                    var d = dst.CreateCell(c.ColumnIndex);
                    CellValue v = null;
                    try { v = eval.Evaluate(c); } catch { }
                    // Formulas arrive only as their computed values, and a cell that cannot be
                    // evaluated is left blank; Aspose's Copy keeps the formulas.
                    if (v?.CellType == CellType.Numeric) d.SetCellValue(v.NumberValue);
                    else if (v?.CellType == CellType.String) d.SetCellValue(v.StringValue);
                    else if (v?.CellType == CellType.Boolean) d.SetCellValue(v.BooleanValue);
                    if (!styles.TryGetValue(c.CellStyle.Index, out var st))
                    {
                        st = to.Workbook.CreateCellStyle();
                        try
                        {
                            if (same) st.CloneStyleFrom(c.CellStyle);
                            else
                            {
                                var sf = from.Workbook.GetFontAt(c.CellStyle.FontIndex);
                                var df = to.Workbook.CreateFont();
                                df.IsBold = sf.IsBold;
                                df.IsItalic = sf.IsItalic;
                                df.FontHeightInPoints = sf.FontHeightInPoints;
                                st.SetFont(df);
                                st.Alignment = c.CellStyle.Alignment;
                                st.WrapText = c.CellStyle.WrapText;
                                st.DataFormat = to.Workbook.CreateDataFormat().GetFormat(c.CellStyle.GetDataFormatString());
                            }
                        }
                        catch { }
                        styles[c.CellStyle.Index] = st;
                    }
                    d.CellStyle = st;
                }
            }
            for (int c = 0; c < cols; c++) to.SetColumnWidth(c, Math.Min(255 * 256, from.GetColumnWidth(c)));
            for (int i = 0; i < from.NumMergedRegions; i++) to.AddMergedRegion(from.GetMergedRegion(i).Copy());
        }
    }
}

namespace Aspose.Cells.Rendering
{
    public enum PdfOptimizationType { Standard }

    public class ImageOrPrintOptions
    {
        public ImageFormat ImageFormat { get; set; }
    }

    /// <summary>Draws a sheet as one page at 96 dpi, encoded in the asked image format where
    /// System.Drawing can write it (EMF and WMF stay a plain bitmap).</summary>
    public class SheetRender
    {
        readonly Worksheet sheet;
        readonly ImageOrPrintOptions options;
        public SheetRender(Worksheet sheet, ImageOrPrintOptions options) { this.sheet = sheet; this.options = options; }

        public Bitmap ToImage(int pageIndex)
        {
            // Only page 0 exists in this stub; Aspose splits a large sheet into several pages.
            if (pageIndex != 0) throw new ArgumentOutOfRangeException(nameof(pageIndex));
            var bmp = Workbook.SheetPage(sheet.Sheet).ToBitmap(96);
            var f = options.ImageFormat ?? ImageFormat.Png;
            if (f.Guid == ImageFormat.Emf.Guid || f.Guid == ImageFormat.Wmf.Guid) return bmp;
            var ms = new MemoryStream();
            bmp.Save(ms, f);
            bmp.Dispose();
            return new Bitmap(ms);
        }
    }
}
