using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalviTra.bllBase;

namespace ZalviTra.bllConvert
{
    /// <summary>
    /// 页码范围："1-3,5"，";" 分隔各组（每组一个输出文件），本地化的“全部页”文字表示全部页
    /// </summary>
    public static class Fpagenum
    {
        /// <summary>
        /// 去掉空白，全角数字和符号转半角；isGroup 为 false 时 ";" 当作 ","
        /// </summary>
        public static string strRemoveTrim(string str, bool isGroup)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                char ch = c;
                if (char.IsWhiteSpace(c))
                    continue;
                // Full-width digits map by offset, e.g. '３' becomes '3'.
                if (c >= '０' && c <= '９')
                    ch = (char)('0' + (c - '０'));
                else if (c == '，' || c == '、')
                    ch = ',';
                else if (c == '；')
                    ch = ';';
                else if (c == '－' || c == '—' || c == '～' || c == '~')
                    ch = '-';
                if (ch == ';' && !isGroup)
                    ch = ',';
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 整理页码范围，去掉空白和多余的分隔符，保留 ";" 分组；不是页码的文字（如“全部页”）原样返回
        /// </summary>
        public static string strMergeNum(string str, bool isGroup)
        {
            string s = strRemoveTrim(str, isGroup);
            // Any character other than digits , ; - means plain text such as the "all pages"
            // wording. It is returned trimmed, not cleaned.
            if (!Regex.IsMatch(s, @"^[\d,;-]*$"))
                return str.Trim();
            List<string> groups = new List<string>();
            foreach (string g in s.Split(';'))
            {
                // Empty items are dropped. Example: " 1,,3;;5 " becomes "1,3;5", or "1,3,5" when
                // isGroup is false.
                string merged = string.Join(",", g.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                if (merged.Length > 0)
                    groups.Add(merged);
            }
            return string.Join(";", groups);
        }

        /// <summary>
        /// 一组页码拆成 [起, 止]；格式不对、页码小于 1 或起大于止时返回 null
        /// </summary>
        private static List<int[]> Ranges(string group)
        {
            // Each item must be n or n-m, so "3-", "-3" and "1-2-3" are rejected.
            if (!Regex.IsMatch(group, @"^\d+(-\d+)?(,\d+(-\d+)?)*$"))
                return null;
            List<int[]> ranges = new List<int[]>();
            foreach (string item in group.Split(','))
            {
                string[] ends = item.Split('-');
                int start, end;
                // For a single number, ends[0] and the last end are the same, so start equals end.
                // Numbers beyond int range fail TryParse and give null.
                if (!int.TryParse(ends[0], out start) || !int.TryParse(ends[ends.Length - 1], out end) || start < 1 || start > end)
                    return null;
                ranges.Add(new int[] { start, end });
            }
            return ranges;
        }

        /// <summary>
        /// 页码范围格式是否正确
        /// </summary>
        public static bool VerifyNumber(string str, bool isGroup)
        {
            string s = strMergeNum(str, isGroup);
            // Input that cleans up to nothing counts as invalid.
            if (s.Length == 0)
                return false;
            foreach (string g in s.Split(';'))
            {
                if (Ranges(g) == null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 页码是否都不超过 pageCount；超过时提示（页码不能超过 pageCount）
        /// </summary>
        public static bool verifyValidate(string lang, string formName, string fileName, string str, int pageCount)
        {
            if (!VerifyNumber(str, true))
                return false;
            foreach (string g in strMergeNum(str, true).Split(';'))
            {
                foreach (int[] r in Ranges(g))
                {
                    // Only the end is compared, since Ranges already ensures start ≤ end.
                    if (r[1] > pageCount)
                    {
                        string title = GetINI.Language_Load(lang, formName, "MSG_01");
                        string body = GetINI.Language_Load(lang, "Convert.cs", "MSG_10");
                        body = GetINI.strReplace(body, "$S", new string[] { pageCount.ToString() });
                        MessageBox.Show(body + "\r\n\r\n" + fileName, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 范围内的页码（从 1 起，按范围的顺序，不重复，大于 maxPage 的去掉）；
        /// 空、格式不对或含 strAll（全部页）时返回 null
        /// </summary>
        public static List<int> GetPage(string str, int maxPage, string strAll)
        {
            // strAll is looked for in the raw text. A null or empty strAll never means all pages.
            if (string.IsNullOrEmpty(str) || (!string.IsNullOrEmpty(strAll) && str.Contains(strAll)))
                return null;
            // With isGroup false, ";" has become ",", so all groups are read as one.
            List<int[]> ranges = Ranges(strMergeNum(str, false));
            if (ranges == null)
                return null;
            List<int> pages = new List<int>();
            foreach (int[] r in ranges)
            {
                // Order of first appearance is kept. Example: "5,1-3" gives 5,1,2,3. Pages past
                // maxPage are skipped.
                for (int p = r[0]; p <= r[1] && p <= maxPage; p++)
                {
                    if (!pages.Contains(p))
                        pages.Add(p);
                }
            }
            return pages;
        }

        /// <summary>
        /// 要删除的页：1..pageCount 中不在范围内的页，如 "4-10"；全部页或范围内没有页时返回 ""
        /// </summary>
        public static string numberDeduction(string str, string strAll, int pageCount)
        {
            // Example, 10 pages: "1-3" gives "4-10", and "2,5" gives "1,3-4,6-10".
            List<int> pages = GetPage(str, pageCount, strAll);
            if (pages == null || pages.Count < 1)
                return string.Empty;
            List<string> parts = new List<string>();
            for (int p = 1; p <= pageCount; p++)
            {
                if (pages.Contains(p))
                    continue;
                int end = p;
                // Extends the run while the following page is also outside the range.
                while (end < pageCount && !pages.Contains(end + 1))
                    end++;
                parts.Add(end == p ? p.ToString() : p + "-" + end);
                // The loop's p++ then moves past the run.
                p = end;
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 从 page 起 interval 页的范围，如 "4-6"；page 超出 pageCount 时返回 ""（结束）
        /// </summary>
        public static string analyzeInterval(int page, int pageCount, int interval)
        {
            if (interval < 1 || page < 1 || page > pageCount)
                return string.Empty;
            // Clamped to the last page. Example: page 4, interval 3, pageCount 5 gives "4-5".
            int end = Math.Min(page + interval - 1, pageCount);
            return end == page ? page.ToString() : page + "-" + end;
        }

        /// <summary>
        /// isOdd 为 true 取奇数页，false 取偶数页；不取的页返回 ""
        /// </summary>
        public static string analyzeOddEven(int page, bool isOdd)
        {
            // Pages are 1-based, so page 1 counts as odd.
            return (page % 2 == 1) == isOdd ? page.ToString() : string.Empty;
        }

        /// <summary>
        /// PDF（CAJ）、Word、Excel、PPT 文件的页数（工作表数、幻灯片数）；图片为 1，读不出时为 0
        /// </summary>
        public static string filePageCountGet(string filePath)
        {
            try
            {
                switch (Path.GetExtension(filePath).ToLower())
                {
                    case ".pdf":
                    // CAJ files are opened with the PDF reader. If that fails, the catch gives
                    // "0".
                    case ".caj":
                        Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(filePath);
                        int pdfCount = pdfDoc.Pages.Count;
                        pdfDoc.Dispose();
                        return pdfCount.ToString();
                    case ".doc":
                    case ".docx":
                        return new Aspose.Words.Document(filePath).PageCount.ToString();
                    case ".xls":
                    case ".xlsx":
                        using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        {
                            Aspose.Cells.Workbook book = new Aspose.Cells.Workbook(fs);
                            int sheetCount = book.Worksheets.Count;
                            book.Dispose();
                            return sheetCount.ToString();
                        }
                    case ".ppt":
                    case ".pptx":
                        Aspose.Slides.Presentation ppt = new Aspose.Slides.Presentation(filePath, new Aspose.Slides.LoadOptions(Aspose.Slides.LoadFormat.Auto));
                        int slideCount = ppt.Slides.Count;
                        ppt.Dispose();
                        return slideCount.ToString();
                    case ".jpg":
                    case ".jpeg":
                    case ".gif":
                    case ".bmp":
                    case ".png":
                    case ".tif":
                    case ".tiff":
                        // Images count as one page without being opened.
                        return "1";
                }
            }
            catch
            {
            }
            // An unknown extension or any load failure gives "0", returned as text like every
            // other count.
            return "0";
        }
    }
}
