using System;

namespace ZalviTra.bllConvert
{
    /// <summary>
    /// 转换功能、文件类型和设置
    /// </summary>
    public static class Fconstant
    {
        /// <summary>
        /// 转换功能。Convert.cs 用 PDFToWord... 的名字，窗体用 File2...、PDF2... 的名字；
        /// 同一功能的名字取同一个值（见各行）。第一个值（new FORMAT()）是 PDF 转 Word。
        /// </summary>
        public enum FORMAT
        {
            /// <summary>
            /// An alias takes its target's value, and the next plain member continues from it, so
            /// PDFToExcel is 1. Inserting a plain member shifts every later value. A switch cannot
            /// list two names of one value.
            /// </summary>
            PDFToWord, File2WORD = PDFToWord,
            PDFToExcel, File2EXCEL = PDFToExcel,
            PDFToPPT, File2PPT = PDFToPPT,
            PDFToHTML, File2HTML = PDFToHTML,
            PDFToTXT, File2TXT = PDFToTXT,
            // 显示图片格式菜单的两个功能：PDF 转图片、提取图片
            PDFToIMG, File2IMG = PDFToIMG,
            /// <summary>
            /// Plain member: PDFToIMG + 1.
            /// </summary>
            PDFGetImg,
            // 图片转 PDF：合并选项（rbtnMergeY）和水印
            ImageToPDF, File2PDF = ImageToPDF, PDF2Word2 = ImageToPDF,
            // Word/Excel/PPT 转 PDF：有水印（frmMainInfo.ListAndButtons.cs 启用、frmMainInfo.ContextMenuAndWorker.cs 打开水印窗）和页码设置
            WordToPDF, PDF2Print = WordToPDF,
            ExcelToPDF, PDF2Digital = ExcelToPDF,
            PPTToPDF, PDF2Compress = PPTToPDF,
            PDFSplit,
            // 合并：至少 2 个 PDF、试用版 5 个文件
            PDFMerge, AutoMerge = PDFMerge, PDF2Composition = PDFMerge,
            PDFCompress,
            PDFDecode,
            // 电子书（Calibre）
            EbookConvert,
            PDFToEpub,
            PDFToDoc,
            PDFToMobi,
            PDFToTxt,
            // CAJ 转 Word
            DocToPDF,
            // 本程序没有的功能
            File2CHM,
            File2CDR,
            File2JzDh,
            PDF2Image,
            PDF2Executable,
            PDF2Ppt,
            PDF2p7z,
            PDF2Spell,
            PDF2Xls,
            PDF2Html
        }

        /// <summary>
        /// JPEG equals JPG and TIFF equals TIF. ToString of such a value is not guaranteed to give
        /// a particular one of its names.
        /// </summary>
        public enum picFormat { BMP, EMF, GIF, JPG, JPEG = JPG, PNG, TIF, TIFF = TIF, WMF }

        /// <summary>
        /// 拆分方式：间隔（每页一个文件）、奇偶页、倒序、每几页、间隔页
        /// </summary>
        public enum tsplitpagemode { 间隔, page_interval = 间隔, 奇偶页, 倒序, 每几页, 间隔页 }

        public class WaterSettings
        {
            /// <summary>1 文字，2 图片</summary>
            public int int_mode = 0;
            public string textStamp = "";
            public string imageStamp = "";
        }

        public class SplitSettings
        {
            /// <summary>
            /// page_interval is the same value as 间隔, the first mode.
            /// </summary>
            public tsplitpagemode split_page_mode = tsplitpagemode.page_interval;
            /// <summary>
            /// One page per output file by default.
            /// </summary>
            public int split_page_interval = 1;
        }

        /// <summary>
        /// Process-wide mutable settings, shared by every conversion that reads them.
        /// </summary>
        public static WaterSettings g_WaterSettings = new WaterSettings();
        public static SplitSettings g_splitsettings = new SplitSettings();
        /// <summary>
        /// Holds the JPG value, since JPEG is an alias of it.
        /// </summary>
        public static picFormat pictureFormat = picFormat.JPEG;

        private static readonly string[] extPdf = { ".pdf" };
        private static readonly string[] extImage = { ".jpg", ".jpeg", ".gif", ".bmp", ".png", ".tif", ".tiff" };

        /// <summary>
        /// Convert.cs 各分支处理的源文件类型，和 GetFunFileExt 的第几条文字
        /// </summary>
        private static string[] FileExts(FORMAT format, out int textIndex)
        {
            switch (format)
            {
                case FORMAT.PDFToWord:
                case FORMAT.DocToPDF:
                    // textIndex is an index into the nine texts of GetFunFileExt, 0 to 8. Changing
                    // a number changes which text is shown.
                    textIndex = 5; return new[] { ".pdf", ".caj", ".ppt", ".pptx", ".xls", ".xlsx" };
                case FORMAT.PDFToExcel:
                    textIndex = 6; return new[] { ".pdf", ".ppt", ".pptx", ".doc", ".docx" };
                case FORMAT.PDFToPPT:
                    textIndex = 7; return new[] { ".pdf", ".xls", ".xlsx", ".doc", ".docx" };
                case FORMAT.PDFToHTML:
                case FORMAT.PDFToTXT:
                case FORMAT.PDFToIMG:
                    textIndex = 8; return new[] { ".pdf", ".doc", ".docx", ".ppt", ".pptx", ".xls", ".xlsx" };
                case FORMAT.ImageToPDF:
                    // extImage and extPdf are returned as shared arrays; callers here only read
                    // them.
                    textIndex = 1; return extImage;
                case FORMAT.WordToPDF:
                    textIndex = 2; return new[] { ".doc", ".docx" };
                case FORMAT.ExcelToPDF:
                    textIndex = 3; return new[] { ".xls", ".xlsx" };
                case FORMAT.PPTToPDF:
                    textIndex = 4; return new[] { ".ppt", ".pptx" };
                // Covers PDFGetImg, split, merge, compress, decode, the ebook values and the
                // unsupported ones.
                default: // PDF 的其他操作、电子书
                    textIndex = 0; return extPdf;
            }
        }

        /// <summary>
        /// 左侧菜单项对应的功能；showFun 1 显示 Word 选项，2 显示图片合并选项；电子书功能需要下载 Calibre
        /// </summary>
        public static void GetFunMenuFormat(string funcLabelName, ref int showFun, ref bool isNeedDownload, ref FORMAT format)
        {
            // Reset on every call. format is a ref, so an unknown label name leaves it unchanged.
            showFun = 0;
            isNeedDownload = false;
            switch (funcLabelName)
            {
                case "lblPword": format = FORMAT.PDFToWord; showFun = 1; break;
                case "lblPexcel": format = FORMAT.PDFToExcel; break;
                case "lblPppt": format = FORMAT.PDFToPPT; break;
                case "lblPhtml": format = FORMAT.PDFToHTML; break;
                case "lblPtxt": format = FORMAT.PDFToTXT; break;
                case "lblPimg": format = FORMAT.PDFToIMG; break;
                case "lblOimg": format = FORMAT.ImageToPDF; showFun = 2; break;
                case "lblOword": format = FORMAT.WordToPDF; break;
                case "lblOexcel": format = FORMAT.ExcelToPDF; break;
                case "lblOppt": format = FORMAT.PPTToPDF; break;
                case "lblPSsplit": format = FORMAT.PDFSplit; break;
                case "lblPSmerge": format = FORMAT.PDFMerge; break;
                case "lblPSdecode": format = FORMAT.PDFDecode; break;
                case "lblPScompress": format = FORMAT.PDFCompress; break;
                case "lblPSgetimg": format = FORMAT.PDFGetImg; break;
                case "lblEpdf": format = FORMAT.EbookConvert; isNeedDownload = true; break;
                case "lblEword": format = FORMAT.PDFToDoc; isNeedDownload = true; break;
                case "lblEtxt": format = FORMAT.PDFToTxt; isNeedDownload = true; break;
                case "lblEmobi": format = FORMAT.PDFToMobi; isNeedDownload = true; break;
                case "lblEepub": format = FORMAT.PDFToEpub; isNeedDownload = true; break;
                case "lblCword": format = FORMAT.DocToPDF; showFun = 1; break;
            }
        }

        /// <summary>
        /// 打开文件对话框的过滤器
        /// </summary>
        public static string GetFileFilter(FORMAT format)
        {
            int textIndex;
            string exts = "*" + string.Join(";*", FileExts(format, out textIndex));
            // Description and pattern are the same text, e.g. "*.doc;*.docx|*.doc;*.docx".
            return exts + "|" + exts;
        }

        /// <summary>
        /// 扩展名（大写，带点）是否为该功能可转换的类型
        /// </summary>
        public static bool IsMatched(string EXT, FORMAT format)
        {
            return ChekFileExt(EXT, format);
        }

        /// <summary>
        /// 扩展名（小写，带点）是否为该功能可转换的类型
        /// </summary>
        public static bool ChekFileExt(string ext, FORMAT format)
        {
            int textIndex;
            // The entries are lower-case with a dot, so "PDF" matches but "pdf" without a dot does
            // not. null becomes "" and matches nothing.
            return Array.IndexOf(FileExts(format, out textIndex), (ext ?? "").ToLower()) >= 0;
        }

        /// <summary>
        /// 九条文字（PDF、图片、Word、Excel、PPT，及转 Word、转 Excel、转 PPT、转 HTML/TXT/图片 可用的类型）中说明该功能可用类型的一条
        /// </summary>
        public static string GetFunFileExt(FORMAT format, string msg_11, string msg_12, string msg_13, string msg_14, string msg_25,
            string msg_32, string msg_33, string msg_34, string msg_35)
        {
            int textIndex;
            FileExts(format, out textIndex);
            // The array order must follow the textIndex numbers in FileExts.
            return new[] { msg_11, msg_12, msg_13, msg_14, msg_25, msg_32, msg_33, msg_34, msg_35 }[textIndex];
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public static void memoryDispose(object obj)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
