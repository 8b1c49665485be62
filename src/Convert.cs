using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using ZalviTra.bllConvert;
using ZalviTra.bllBase;
using System.Runtime.InteropServices;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// Wraps one source file and converts it to the target format chosen at construction. The
    /// source is opened once in the constructor and shared by every conversion branch. Progress and
    /// status are reported through the main form's list view, and each ListViewItem's Tag is
    /// expected to be an ItemInfomation.
    /// </summary>
    public class Convert
    {
        public event ErrorMessageHandler ErrorMessageEvent;
        private bool disposed = false;
        private bool file_can_work = true;
        public string OtherMessage = String.Empty;
        private string err_msg = String.Empty;
        /// <summary>
        /// Read once per process. Used to pick the language for every message box and status text
        /// shown by this class.
        /// </summary>
        private static string strLan = ZalviTra.bllBase.ini_config.read_ini("language", "App").ToLower();
        //调用多语言资源文件
        private ResourceManager rm = new ResourceManager(typeof(frmMainInfo));

        /// <summary>
        /// Only the field matching the source extension is loaded. The others stay null, so each
        /// branch must read only the document that fits its fileType.
        /// </summary>
        private Aspose.Pdf.Document pdf_doc;
        private Aspose.Words.Document word_doc;
        private Aspose.Cells.Workbook excel_doc;
        private Aspose.Slides.Presentation ppt_doc;
        private FileStream fileStream;
        /// <summary>
        /// Page, slide or worksheet count of the loaded source. It stays 0 when the extension
        /// matches none of the loaders.
        /// </summary>
        private int pages;
        private string outPath = null;

        [DllImport("Kernel32.dll")]
        public extern static IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll")]
        public extern static IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll")]
        public extern static bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Native entry point signature. It takes the source path, the target path and the target
        /// extension as ANSI strings, and returns 0 on success.
        /// </summary>
        public delegate int PDFToWordMethod([MarshalAs(UnmanagedType.LPStr)]string pdfPath, [MarshalAs(UnmanagedType.LPStr)]string wordPath, [MarshalAs(UnmanagedType.LPStr)]string fileEXt);

        public bool CloseDirect = false;
        private ZalviTra.bllConvert.Fconstant.FORMAT targetFormat;
        /// <summary>
        /// Makes sure Count is taken from the first document measured only. Later DocToPDF,
        /// PptToPDF or PDFSplit_File calls leave it unchanged.
        /// </summary>
        private bool SetCount = false;
        public int Count = 10;

        public delegate void save_progress(int cur, int i);

        /// <summary>
        /// A single module handle shared by every instance. LoadLib overwrites it and FreeLib
        /// releases it, so native calls must not overlap between instances.
        /// </summary>
        static IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// Localised "all pages" token, passed to every Fpagenum call so that this word in a page
        /// range is read as the whole document.
        /// </summary>
        private string strappTips = GetINI.Language_Load(ini_config.read_ini("language", "App").ToLower(), "Convert.cs", "MSG_11");
        /// <summary>
        /// 传入源文件、输出路径、目标格式和主窗体
        /// </summary>
        /// <param name="file_path">转换的文件</param>
        /// <param name="file_outPath">输出路径</param>
        /// <param name="format">目标格式</param>
        /// <param name="mainInfo">主窗体</param>
        public Convert(string file_path, string file_outPath, ZalviTra.bllConvert.Fconstant.FORMAT format, frmMainInfo mainInfo)
        {
            try
            {
                // Merge reads each listed file itself, so no stream is opened for the source in
                // that mode.
                if (format != Fconstant.FORMAT.PDFMerge)
                {
                    fileStream = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                }
                this.outPath = file_outPath;
                targetFormat = format;
            }
            catch
            {
                string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_15");
                strBody = GetINI.strReplace(strBody, "$S", new string[] { Path.GetFileName(file_path) });
                MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // When the file cannot be opened, the rest of the constructor is skipped. All
                // document fields stay null and file_can_work stays true.
                return;
            }
            try
            {
                string file_ext = Path.GetExtension(file_path).ToLower();
                
                // A .caj file goes through the PDF loader too. For merge mode the PDF is not
                // loaded here for the same reason as above.
                if ((file_ext.Equals(".pdf") || file_ext.Equals(".caj")) && format != Fconstant.FORMAT.PDFMerge)
                {
                    pdf_doc = new Aspose.Pdf.Document(fileStream);
                    pages = pdf_doc.Pages.Count;
                }
                else if (file_ext.Equals(".doc") || file_ext.Equals(".docx"))
                {
                    word_doc = new Aspose.Words.Document(file_path);
                    pages = word_doc.PageCount;
                }
                else if (file_ext.Equals(".ppt") || file_ext.Equals(".pptx"))
                {
                    try
                    {

                        // Slides is loaded with a fixed default font for Latin and Asian text, so
                        // that slides whose fonts are missing still get a usable face.
                        ppt_doc = new Aspose.Slides.Presentation(file_path, new Aspose.Slides.LoadOptions(Aspose.Slides.LoadFormat.Auto) { DefaultRegularFont = "Microsoft YaHei UI", DefaultAsianFont = "Microsoft YaHei UI" });
                    }
                    catch 
                    {
                        // An unreadable presentation is not a locked PDF: the caller reports it
                        // and removes the row, with no password prompt.
                        file_can_work = false;
                        return;
                    }
                    pages = ppt_doc.Slides.Count;
                }
                else if (file_ext.Equals(".xls") || file_ext.Equals(".xlsx"))
                {
                    // Workbooks are read from the shared stream. Word and PowerPoint files are
                    // opened from the path instead.
                    excel_doc = new Aspose.Cells.Workbook(fileStream);
                    pages = excel_doc.Worksheets.Count;
                }
            }
            catch
            {
                // Any load failure in DocToPDF mode offers to open the online converter page
                // instead of asking for a password.
                if (format == Fconstant.FORMAT.DocToPDF)
                {
                    string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                    string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_18");
                    DialogResult dr = MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.OK)
                    {
                        try
                        {
                            System.Diagnostics.Process.Start("http://converter.example/pdf2word/home/");
                        }
                        catch
                        {
                            System.Diagnostics.Process.Start("iexplore.exe", "http://converter.example/pdf2word/home/");
                        }
                    }
                }
                else if(format != Fconstant.FORMAT.PDFMerge)
                {
                    // Every other load failure is treated as an encrypted PDF. The user is asked
                    // once for a password, and a wrong password ends the loop after one error
                    // message.
                    frmPasswordDlg pwdialog = new frmPasswordDlg(Path.GetFileName(file_path));
                    DialogResult dr = pwdialog.ShowDialog();
                    bool trying = true;
                    while (dr == DialogResult.OK && trying)
                    {
                        try
                        {
                            fileStream = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                            pdf_doc = new Aspose.Pdf.Document(fileStream, pwdialog.new_password);
                            pages = pdf_doc.Pages.Count;
                            trying = false;
                        }
                        catch
                        {
                            string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                            string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_04");
                            MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            trying = false;
                        }
                    }

                    // A cancelled password prompt marks the file as unusable, so SaveConvert
                    // returns at once and the caller can close the item directly.
                    if (dr == DialogResult.Cancel || dr.ToString() == "Cancel")
                    {
                        this.err_msg = String.Empty;
                        this.file_can_work = false;
                        string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                        string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_05");
                        MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        CloseDirect = true;
                    }

                    // The stream is closed on every failure path, including a successful password
                    // retry. The document already holds what it needs.
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// 智能判断输出文件类型，封装调用
        /// </summary>
        public void SaveConvert(Form dlg = null, string fileType = "", ListViewItem lv = null)
        {
            // Set only when the password prompt was cancelled or a presentation could not be
            // read. Nothing is converted for such a file.
            if (file_can_work == false)
                return;

            try
            {
                // Dispatches on the target format fixed in the constructor. Every branch reports
                // its own progress and errors through lv; an exception that escapes one marks the
                // row failed here.
                switch (targetFormat)
                {
                    case Fconstant.FORMAT.PDFToWord:
                        FileToWord(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFToExcel:
                        FileToExcel(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFToPPT:
                        FileToPPT(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFToHTML:
                        FileToHTML(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFToTXT:
                        FileToTXT(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFToIMG:
                        FileToIMG(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.ImageToPDF:
                        IMGToPDF(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.WordToPDF:
                    case Fconstant.FORMAT.ExcelToPDF:
                    case Fconstant.FORMAT.PPTToPDF:
                        FileToPDF(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFSplit:
                        PDFSplit(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFMerge:
                        PDFMerge(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFCompress:
                        PDFCompress(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFDecode:
                        PDFDecode(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.PDFGetImg:
                        FileExtractImg(dlg, fileType, lv);
                        break;
                    case Fconstant.FORMAT.EbookConvert:
                    case Fconstant.FORMAT.PDFToEpub:
                    case Fconstant.FORMAT.PDFToDoc:
                    case Fconstant.FORMAT.PDFToMobi:
                    case Fconstant.FORMAT.PDFToTxt:
                        // Each e-book target maps to one output extension. EbookConvert itself
                        // produces a PDF.
                        string strFormat;
                        if (targetFormat == Fconstant.FORMAT.EbookConvert)
                            strFormat = ".pdf";
                        else if (targetFormat == Fconstant.FORMAT.PDFToDoc)
                            strFormat = ".docx";
                        else if (targetFormat == Fconstant.FORMAT.PDFToTxt)
                            strFormat = ".txt";
                        else if (targetFormat == Fconstant.FORMAT.PDFToMobi)
                            strFormat = ".mobi";
                        else if (targetFormat == Fconstant.FORMAT.PDFToEpub)
                            strFormat = ".epub";
                        else
                            strFormat = ".pdf";
                        frmMainInfo mainInfo = dlg as frmMainInfo;
                        try
                        {
                            string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                            // The external converter reports no progress. The bar is set to 50%
                            // before the call and to 100% after it.
                            UpdateProcess(mainInfo, lv, 50);
                            bllConvert.EbookConvert myConvert = new bllConvert.EbookConvert();
                            string strResult = myConvert.EBOOK(FilePath, strFormat, outPath, lv);
                            ((ItemInfomation)lv.Tag).FileFullConvertPath = strResult;
                            UpdateProcess(mainInfo, lv, 100);
                        }
                        catch
                        {
                            ((ItemInfomation)lv.Tag).HasError = true;
                            UpdateProcess(mainInfo, lv, 100);
                        }
                        break;
                    // DocToPDF is routed through the PDF-to-Word path.
                    case Fconstant.FORMAT.DocToPDF:
                        FileToWord(dlg, fileType, lv);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                ((ItemInfomation)lv.Tag).HasError = true;
                UpdateProcess(dlg as frmMainInfo, lv, 100);
            }
        }

        /// <summary>
        /// PDF文件 转换成 Word文件　（Word不支持多项设置页范围，需要分开执行）
        /// </summary>
        private void FileToWord(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;

            // The range is normalised first, so that ';' separates independent output groups.
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            // Single group: one output covering the whole 5–100% span.
            if (!strPages.Contains(";"))
            {
                FileToWord(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {
              
                // Several groups: each one writes to outPath plus its group text, so group outputs
                // never share a name.
                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    // The 95% span is split evenly with integer division. With 3 groups, 95/3 =
                    // 31, so the spans are 5–36, 36–67 and 67–98. The last end stays below 100 so
                    // that the 100% step, which finalises the item, runs only once, after every
                    // group.
                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;

                    FileToWord(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            // Restores the base output path, because the group loop overwrote the field.
            this.outPath = outPath;
        }

        /// <summary>
        /// Converts one page group to .docx or .doc. Office sources are first rendered to PDF in
        /// the first half of the span, and the Word conversion uses the second half.
        /// </summary>
        protected void FileToWord(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {

            // The extension is added only once, so a path that already ends in .docx is left as it
            // is.
            if (!outPath.EndsWith(".docx"))
                outPath += ".docx";
            
            
            //创建PDF文档
            Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document();

            frmMainInfo mainInfo = dlg as frmMainInfo;

            bool saveAsDoc = mainInfo.rbtnDoc.Checked;
            if (saveAsDoc) //doc文档，以前的老格式
            {
                // For the legacy .doc choice the trailing 'x' is dropped, turning ".docx" into
                // ".doc".
                outPath = outPath.Remove(outPath.Length - 1, 1);  //去除"x"，保存为"doc"格式
            }
            (lv.Tag as ItemInfomation).FileFullConvertPath = outPath;                     

            int intRate = 0;
            try
            {
                // Split point between the Office-to-PDF stage and the PDF-to-Word stage. For the
                // span 5–100 this is 5 + 95/2 = 52.
                int midBar = startBar + (endBar - startBar) / 2;

                if (fileType == ".pdf" || fileType == ".caj")
                {
                    // PDF and CAJ sources reuse the already-loaded document. No pre-render stage
                    // runs, so intRate stays 0 and the full span is used for Word output.
                    pdfDoc = pdf_doc;
                    // Column 2 of the list shows the page count. It is rewritten only when the
                    // count differs.
                    if (lv.SubItems[2].Text != pdfDoc.Pages.Count.ToString())
                    {
                        lv.SubItems[2].Text = pdfDoc.Pages.Count.ToString();
                    }
                    intRate = 0;
                }
                else if (fileType == ".ppt" || fileType == ".pptx")
                {
                    if (lv.SubItems[2].Text != ppt_doc.Slides.Count.ToString())
                    {
                        lv.SubItems[2].Text = ppt_doc.Slides.Count.ToString();
                    }
                    pdfDoc = PptToPDF(dlg, lv, strPages, startBar, midBar);
                    // 50 marks that the first half of the bar was spent on the PDF render.
                    intRate = 50;
                }
                else if (fileType == ".xls" || fileType == ".xlsx")
                {
                    if (lv.SubItems[2].Text != excel_doc.Worksheets.Count.ToString())
                    {
                        lv.SubItems[2].Text = excel_doc.Worksheets.Count.ToString();
                    }
                    pdfDoc = XlsToPDF(dlg, lv, strPages, startBar, midBar);
                    intRate = 50;
                }

                // After a pre-render, the remaining work starts from the midpoint.
                if (intRate > 0)
                {
                    startBar = midBar;
                    UpdateProcess(mainInfo, lv, startBar);
                }

                int docPcount = (int)pdfDoc.Pages.Count;

                // A document with no pages gets a warning event and no output file.
                if (docPcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {
                    // With the layout-preserving option the conversion is done in-process with
                    // Aspose. Otherwise the selected pages go into a temporary PDF for the native
                    // DLL.
                    if (mainInfo.rbtnView.Checked)
                    {
                        FileToWord(dlg, lv, pdfDoc, strPages, outPath, intRate, docPcount, startBar, endBar);
                    }
                    else
                    {

                        //重新生成一个指定页数的临时文件，使用组件转换
                        string tempFolder = Path.Combine(Application.StartupPath, "Temp");
                        // Temporary files go under the program folder. A GUID in the name keeps
                        // concurrent conversions from colliding.
                        if (!Directory.Exists(tempFolder))
                        {
                            Directory.CreateDirectory(tempFolder);
                        }
                        string tempFileName = Path.Combine(tempFolder, "temp" + Guid.NewGuid().ToString("N") + ".pdf");
                        Aspose.Pdf.Document tempDoc = new Aspose.Pdf.Document();

                        bool isreg = new reg().Is_Reg();
                        int intFnum = pdfDoc.Pages.Count;
                        // Trial use: at most the first 5 pages are considered.
                        if (!isreg)
                        {
                            intFnum = pdfDoc.Pages.Count > 5 ? 5 : pdfDoc.Pages.Count;
                        }
                        List<int> intPages = Fpagenum.GetPage(strPages, intFnum, strappTips);
                        // An empty or invalid range means every allowed page, so a document of 3
                        // pages in trial mode becomes [1,2,3].
                        if (intPages == null || intPages.Count < 1)
                        {
                            intPages = new List<int>();
                            for (int i = 1; i <= intFnum; i++)
                            {
                                intPages.Add(i);
                            }
                        }

                        // Pages are copied in range order, so the temporary PDF holds exactly the
                        // pages to convert.
                        for (int i = 0; i < intPages.Count; i++)
                        {
                            tempDoc.Pages.Add(pdfDoc.Pages[intPages[i]]);
                        }

                        // Saved and released before the native call, which reads the file from
                        // disk.
                        tempDoc.Save(tempFileName);
                        tempDoc.FreeMemory();
                        
                        UpdateProcess(mainInfo, lv, midBar);

                        EasyFileToWord(dlg, lv, tempFileName, outPath, strPages, intRate, startBar, endBar);

                        // Removed after the native converter has written its output.
                        File.Delete(tempFileName);  //删除临时文件
                    }                          
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }


        /// <summary>
        /// PDF文件 转换成 Word文件　（用dll方式）
        /// </summary>
        protected void EasyFileToWord(Form dlg,ListViewItem lv,string filePath, string outPath, string strPages, int startRate, int startBar, int endBar)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                string file = System.IO.Path.Combine(Application.StartupPath, "PDF2Word.dll");


                // The library is loaded from the program folder on every call and released after a
                // successful lookup.
                LoadLib(file);

                // Returns null when the export is absent. In that case no progress is reported and
                // the item is left unchanged.
                PDFToWordMethod method = (PDFToWordMethod)GetAddress("PDFToWord", typeof(PDFToWordMethod));
                if (method != null)
                {
                    // The target extension is passed through, so the native side knows whether
                    // .doc or .docx is wanted.
                    int iResult = method(filePath, outPath, Path.GetExtension(outPath));

                    if (iResult == 0)
                    {
                        UpdateProcess(mainInfo, lv, endBar);
                    }
                    else
                    {
                        (lv.Tag as ItemInfomation).HasError = true;
                        UpdateProcess(mainInfo, lv, 100);                      
                    }
                    FreeLib();
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }


        /// <summary>
        /// Aspose-based PDF-to-Word. The page list and document size decide which strategy is used:
        /// in-memory per page, chunked through temporary files, or chunked with a temporary-PDF
        /// split.
        /// </summary>
        protected void FileToWord(Form dlg, ListViewItem lv, Aspose.Pdf.Document pdfDoc, string strPages, string outPath, int startRate, int count, int startBar, int endBar)
        {
            try
            {
                // Flow mode gives editable paragraphs instead of positioned frames. Images are
                // rendered at 300 DPI.
                Aspose.Pdf.DocSaveOptions docXOptions = new Aspose.Pdf.DocSaveOptions
                {
                    Format = Aspose.Pdf.DocSaveOptions.DocFormat.DocX,
                    RecognizeBullets = false,
                    TryMergeAdjacentSameBackgroundImages = false,
                    AddReturnToLineEnd = true,
                    Mode = Aspose.Pdf.DocSaveOptions.RecognitionMode.Flow,
                    ImageResolutionX = 300,
                    ImageResolutionY = 300
                };

                frmMainInfo mainInfo = dlg as frmMainInfo;

                List<int> PageRange = Fpagenum.GetPage(strPages, pdfDoc.Pages.Count, strappTips);
                //转换全部页数
                if (!(PageRange != null && PageRange.Count >= 1 || !new reg().Is_Reg()) || startRate > 0)
                {
                    PageRange = new List<int>();
                    for (int i = 1; i <= pdfDoc.Pages.Count; i++)
                    {
                        PageRange.Add(i);
                    }

                    // Up to 80 pages are merged in memory. Up to 200 pages use 50-page temporary
                    // .docx chunks. Larger documents first split into 50-page temporary PDFs, to
                    // keep the peak memory bounded.
                    if (pdfDoc.Pages.Count <= 80)
                    {
                        FileToWord_Page_Stream(dlg, startBar, endBar, pdfDoc, docXOptions, outPath, PageRange,lv);
                    }
                    else if (pdfDoc.Pages.Count <= 200)
                    {
                        FileToWord_Page_Stream_File(dlg, startBar, endBar, pdfDoc, docXOptions, outPath, PageRange, lv);
                    }
                    else
                    {
                        FileToWord_Page_Stream_File_Split(dlg, startBar, endBar, pdfDoc, docXOptions, outPath, PageRange, lv);
                    }
                }
                else 
                {
                    
                    // Explicit range, or trial mode: at most 5 pages are converted when
                    // unregistered.
                    int intFnum = count;

                    bool isreg = new reg().Is_Reg();
                    if (!isreg && count >= 5)
                    {
                        intFnum = 5;
                    }
                    PageRange = Fpagenum.GetPage(strPages, intFnum, strappTips);

                    if (PageRange == null || PageRange.Count < 1)
                    {
                        PageRange = new List<int>();
                        for (int i = 1; i <= intFnum; i++)
                        {
                            PageRange.Add(i);
                        }
                    }

                    FileToWord_Page_Stream(dlg, startBar, endBar, pdfDoc, docXOptions, outPath, PageRange, lv);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
            }

        }
        /// <summary>
        /// Converts pages one at a time into a single Word document in memory, honouring close,
        /// pause and removal of the list item between pages.
        /// </summary>
        protected void FileToWord_Page_Stream(Form dlg, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Pdf.DocSaveOptions docXOptions, string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            try
            {
                frmMainInfo frmmainInfo = dlg as frmMainInfo;
                Aspose.Pdf.Document tempPDF = new Aspose.Pdf.Document();
                Aspose.Words.Document DocResult = new Aspose.Words.Document();
                Aspose.Words.Document tempDoc = new Aspose.Words.Document();
                // The new blank document's default nodes are removed, so the first appended page
                // is not preceded by an empty section.
                foreach (Aspose.Words.Node node in DocResult.ChildNodes)
                {
                    node.Remove();
                }
                for (int i = 0; i < pageLst.Count; i++)
                {
                    if (frmmainInfo.isClose)
                        break;

                    // Pauses by pumping UI messages until the user resumes or removes the item. A
                    // removed item stops the conversion.
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    int p = pageLst[i];

                    //以下防止词条重复
                    tempPDF.Pages.Delete();
                    tempPDF.Pages.Add(pdfDoc.Pages[p]);

                    // Pre-sized at 8 MB, so that typical one-page DOCX output does not have to
                    // grow the buffer.
                    MemoryStream msWord = new MemoryStream(1024 * 1024 * 8);

                    try
                    {
                        tempPDF.Save(msWord, docXOptions);      
                    }
                    catch
                    {
                        // When a page fails to convert, an empty document is written in its place.
                        // The page slot stays and the run continues.
                        tempDoc.Save(msWord, Aspose.Words.SaveFormat.DocX);
                    }

                    Aspose.Words.Document wordDoc = new Aspose.Words.Document(msWord);
                    DocResult.AppendDocument(wordDoc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);

                    tempPDF.FreeMemory();
                    msWord.Close();
                    msWord.Dispose();

                    // The bar stays one step below endBar while pages are processed. For the span
                    // 5–100 with 10 pages, page index 9 gives 9·94/10 + 5 = 89. endBar is set only
                    // after the save.
                    UpdateProcess(frmmainInfo, lv, i * (endBar - startBar - 1) / pageLst.Count + startBar);
                    Fconstant.memoryDispose(this);
                }

                // The user's .doc choice saves in the legacy binary format. Otherwise the format
                // follows the extension of outPath.
                bool saveAsDoc = frmmainInfo.rbtnDoc.Checked;
                if(saveAsDoc) //doc文档，以前的老格式
                {
                    DocResult.Save(outPath, Aspose.Words.SaveFormat.Doc);
                }
                else
                {
                    DocResult.Save(outPath);
                }
                UpdateProcess(frmmainInfo, lv, endBar);

                Fconstant.memoryDispose(this);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
            }

        }

        /// <summary>
        /// For 81–200 pages. Each 50-page chunk is converted and saved to its own temporary .docx,
        /// and the chunks are then merged into the final file.
        /// </summary>
        protected void FileToWord_Page_Stream_File(Form dlg, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Pdf.DocSaveOptions docXOptions,
            string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            frmMainInfo frmmainInfo = dlg as frmMainInfo;

            Aspose.Words.Document DocResult = new Aspose.Words.Document();

            // Number of 50-page chunks. For example, 130 pages gives ceil(2.6) = 3 chunks: 0–49,
            // 50–99 and 100–129.
            int count = (int)(Math.Ceiling((double)pageLst.Count / 50));
            string tempFolder = Path.Combine(Application.StartupPath, "Temp");
            // One GUID prefix per run. Each chunk file name adds its 1-based chunk number.
            string tempFileName =     "temp" + Guid.NewGuid().ToString("N") +"_";
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }
            

            // The last 4 points of the span are kept for the merge phase. For the span 5–100 this
            // leaves 91 points for page conversion. A span under 4 points goes entirely to the
            // merge phase.
            int intrateBar = endBar - startBar;
            int pdfdevEndRate = 4;
            if (intrateBar < 4)
            {
                pdfdevEndRate = intrateBar;
                intrateBar = 0;
            }
            else
            {
                intrateBar = intrateBar - 4;
            }

            for (int lst = 1; lst <= count; lst++)
            {
                if (frmmainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                Aspose.Words.Document tempDoc = new Aspose.Words.Document();
                foreach (Aspose.Words.Node node in tempDoc.ChildNodes)
                {
                    node.Remove();
                }

                Aspose.Pdf.Document tempPDF = new Aspose.Pdf.Document();
                FileStream f1 = new FileStream(Path.Combine(tempFolder,tempFileName + lst.ToString()+".docx"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // Zero-based start and exclusive end indexes of this chunk within pageLst. The end
                // is clamped to the list length for the last chunk.
                int chunkStart = (lst - 1) * 50;
                int chunkEnd = lst * 50 > pageLst.Count ? pageLst.Count : lst * 50;
                for (int i = chunkStart; i < chunkEnd; i++)
                {
                    if (frmmainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    int p = pageLst[i];

                    tempPDF.Pages.Delete();
                    Aspose.Pdf.Page pp = pdfDoc.Pages[p];
                    tempPDF.Pages.Add(pp);

                    MemoryStream msWord = new MemoryStream(1024 * 1024 * 8);

                    try
                    {
                        tempPDF.Save(msWord, docXOptions);
                    }
                    catch
                    {
                        // When a page fails to convert, the empty result document is written in
                        // its place, so the page still takes a slot in the chunk.
                        DocResult.Save(msWord, Aspose.Words.SaveFormat.DocX);
                    }

                    Aspose.Words.Document wordDoc = new Aspose.Words.Document(msWord);
                    tempDoc.AppendDocument(wordDoc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
                    tempPDF.FreeMemory();

                    msWord.Flush();
                    msWord.Close();
                    msWord.Dispose();

                    // Progress across all chunks. The index is global, so the bar keeps rising
                    // from one chunk to the next.
                    UpdateProcess(frmmainInfo, lv, i * intrateBar / pageLst.Count + startBar);
                    pp.FreeMemory();
                    Fconstant.memoryDispose(this);
                }

                // Each chunk is written and closed before the next one starts, so only one chunk
                // document is held in memory.
                tempDoc.Save(f1, Aspose.Words.SaveFormat.DocX);
                f1.Flush();
                f1.Close();
                f1.Dispose();

                tempPDF.Dispose();

            }

            Aspose.Words.Document DocResult2 = new Aspose.Words.Document();
            foreach (Aspose.Words.Node node in DocResult2.ChildNodes)
            {
                node.Remove();
            }
            // The merge reads the chunks back in chunk order, appends them and deletes each
            // temporary file after use.
            for (int lst = 1; lst <= count; lst++)
            {
                if (frmmainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                string TempResults = Path.Combine(tempFolder, tempFileName + lst.ToString() + ".docx");

                FileStream f2 = new FileStream(TempResults, FileMode.Open, FileAccess.Read);
                Aspose.Words.Document DocResult3 = new Aspose.Words.Document(f2);
                DocResult2.AppendDocument(DocResult3, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
                f2.Close();
                f2.Dispose();
                if (File.Exists(TempResults))
                    File.Delete(TempResults);

                // Uses the reserved merge points. With 3 chunks and 4 points, chunk 3 adds 3·4/3 =
                // 4.
                UpdateProcess(frmmainInfo, lv, lst * pdfdevEndRate / count + startBar + intrateBar);

            }

            bool saveAsDoc = frmmainInfo.rbtnDoc.Checked;
            if (saveAsDoc) //doc文档，以前的老格式
            {
                DocResult2.Save(outPath, Aspose.Words.SaveFormat.Doc);
            }
            else
            {
                DocResult2.Save(outPath);
            }
            UpdateProcess(frmmainInfo, lv, endBar);

            Fconstant.memoryDispose(this);
        }


        /// <summary>
        /// For more than 200 pages. Pages are first copied into 50-page temporary PDFs, then each
        /// temporary PDF is converted page by page into a temporary .docx, and finally all .docx
        /// chunks are merged.
        /// </summary>
        protected void FileToWord_Page_Stream_File_Split(Form dlg, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Pdf.DocSaveOptions docXOptions,
            string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            frmMainInfo frmmainInfo = dlg as frmMainInfo;

            Aspose.Words.Document DocResult = new Aspose.Words.Document();

            int pages = pageLst.Count;

            int count = (int)(Math.Ceiling((double)pages / 50));
            string tempFolder = Path.Combine(Application.StartupPath, "Temp");
            string tempFileName = "temp" + Guid.NewGuid().ToString("N") + "_";
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }
            int pdfPageBar = 0;
            int intrateBar = endBar - startBar;
            // Reserved bar points: 5 for writing the temporary PDFs and 4 for the final merge. The
            // rest of the span is for page conversion. For the span 5–100 this gives 86 conversion
            // points.
            int pdfPageEndRate = 5;
            int pdfdevEndRate = 4;
            // Under 9 points no per-page progress is shown. A span under 5 goes entirely to the
            // merge phase. Otherwise 5 points go to the merge and the rest to the PDF split.
            if (intrateBar < 9)
            {
                if (intrateBar < 5)
                {
                    pdfPageEndRate = 0;
                    pdfdevEndRate = intrateBar;
                }
                else
                {
                    pdfPageEndRate = intrateBar - 5;
                    pdfdevEndRate = 5;
                }
                intrateBar = 0;
            }
            else
            {
                intrateBar = intrateBar - 9;
            }

            for (int lst = 1; lst <= count; lst++)
            {

                if (frmmainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }
                int chunkStart = (lst - 1) * 50;
                int chunkEnd = lst * 50 > pages ? pages : lst * 50;

                Aspose.Pdf.Document tempPDF = new Aspose.Pdf.Document();

                for (int i = chunkStart; i < chunkEnd; i++)
                {
                    if (frmmainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }

                    Aspose.Pdf.Page pp = pdfDoc.Pages[pageLst[i]];
                    tempPDF.Pages.Add(pp);
                    // Each source page is released right after copying, so that at most one
                    // 50-page chunk is held in memory.
                    pp.FreeMemory();
                    pp.Dispose();
                }

                tempPDF.Save(tempFolder + "\\" + tempFileName + "pdf_" + lst + ".pdf");
                tempPDF.FreeMemory();
                tempPDF.Dispose();

                if (pdfPageEndRate > 0)
                {
                    UpdateProcess(frmmainInfo, lv, lst * pdfPageEndRate / count + startBar);
                }
            }


            Aspose.Words.Document tempDoc = new Aspose.Words.Document();
            for (int lst = 1; lst <= count; lst++)
            {

                if (frmmainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                int chunkStart = (lst - 1) * 50;
                int chunkEnd = lst * 50 > pages ? pages : lst * 50;

                foreach (Aspose.Words.Node node in tempDoc.ChildNodes)
                {
                    node.Remove();
                }


                Aspose.Pdf.Document tempPDF = new Aspose.Pdf.Document(tempFolder + "\\" + tempFileName + "pdf_" + lst + ".pdf");
                int pageCount = tempPDF.Pages.Count;

                FileStream f1;
                f1 = new FileStream(tempFolder + "\\" + tempFileName + lst + ".docx", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // Running total of pages converted so far. pagesBefore is the number of pages in
                // the chunks before this one, so progress is measured across the whole document.
                pdfPageBar += pageCount;
                int pagesBefore = pdfPageBar - pageCount;
                Aspose.Pdf.Document pdfDoc1 = new Aspose.Pdf.Document();
                for (int i = 1; i <= pageCount; i++)
                {
                    if (frmmainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!frmmainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }

                    // The single-page holder is cleared before each page, so each DOCX save holds
                    // one page only.
                    pdfDoc1.Pages.Delete();
                    Aspose.Pdf.Page pp = tempPDF.Pages[i];
                    pdfDoc1.Pages.Add(pp);

                    MemoryStream msWord = new MemoryStream(1024 * 1024 * 8);

                    try
                    {
                        pdfDoc1.Save(msWord, docXOptions);
                        pdfDoc1.FreeMemory();
                    }
                    catch
                    {
                        DocResult.Save(msWord, Aspose.Words.SaveFormat.DocX);
                    }

                    Aspose.Words.Document wordDoc = new Aspose.Words.Document(msWord);
                    tempDoc.AppendDocument(wordDoc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);

                    msWord.Close();
                    msWord.Dispose();

                    if (intrateBar > 0)
                    {
                        // Example with 250 pages, span 5–100 (86 conversion points): page 10 of
                        // chunk 2 gives (10+50)·86/250 + 5 + 5 = 30.
                        UpdateProcess(frmmainInfo, lv, (i + pagesBefore) * intrateBar / pages + startBar + pdfPageEndRate);
                    }
                    pp.FreeMemory();

                    Fconstant.memoryDispose(this);
                }

                tempDoc.Save(f1, Aspose.Words.SaveFormat.DocX);
                f1.Flush();
                f1.Close();
                f1.Dispose();
                tempPDF.FreeMemory();
                tempPDF.Dispose();
                pdfDoc1.FreeMemory();
                pdfDoc1.Dispose();

            }

            Aspose.Words.Document DocResult2 = new Aspose.Words.Document();
            foreach (Aspose.Words.Node node in DocResult2.ChildNodes)
            {
                node.Remove();
            }
            for (int lst = 1; lst <= count; lst++)
            {
                if (frmmainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!frmmainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                // Each chunk has a .docx and a .pdf temporary file. Both are deleted once the
                // chunk has been merged.
                string TempResults = tempFolder + "\\" + tempFileName + lst + ".docx";
                string TempPdfResults = tempFolder + "\\" + tempFileName + "pdf_" + lst + ".pdf";

                FileStream f2 = new FileStream(TempResults, FileMode.Open, FileAccess.Read);
                Aspose.Words.Document DocResult3 = new Aspose.Words.Document(f2);
                DocResult2.AppendDocument(DocResult3, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
                f2.Close();
                f2.Dispose();
                if (File.Exists(TempResults))
                    File.Delete(TempResults);
                if (File.Exists(TempPdfResults))
                    File.Delete(TempPdfResults);

                UpdateProcess(frmmainInfo, lv, lst * pdfdevEndRate / count + startBar + pdfPageEndRate + intrateBar);

            }

            bool saveAsDoc = frmmainInfo.rbtnDoc.Checked;
            if (saveAsDoc) //doc文档，以前的老格式
            {
                DocResult2.Save(outPath, Aspose.Words.SaveFormat.Doc);
            }
            else
            {
                DocResult2.Save(outPath);
            }
            UpdateProcess(frmmainInfo, lv, endBar);

            Fconstant.memoryDispose(this);
        }


        /// <summary>
        /// Shows the "page beyond the allowed count" message for the list row at Vindex, quoting
        /// the allowed count and the file name.
        /// </summary>
        private void PagePrompt(int Vindex, int Pcount)
        {
            frmMainInfo m = new frmMainInfo();
            string filePath = ((ItemInfomation)m.lviewFile.Items[Vindex].Tag).FileFullPath;
            string fileName = Path.GetFileName(filePath);
            string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
            string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_10");
            strBody = GetINI.strReplace(strBody, "$S", new string[] { Pcount.ToString() });
            MessageBox.Show(strBody + "\r\n\r\n" + fileName, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        /// <summary>
        /// PDF文件 转换成 Excel文件　
        /// </summary>
        private void FileToExcel(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            if (!strPages.Contains(";"))
            {
                FileToExcel(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {

                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    // Same span split as for Word. With 2 groups, 95/2 = 47, so the spans are 5–52
                    // and 52–99.
                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;

                    FileToExcel(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            this.outPath = outPath;
        }

        private void FileToExcel(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                // The output is always given the .xls extension. The format written is the one the
                // workbook save chooses for that extension.
                if (!outPath.EndsWith(".xls"))
                    outPath += ".xls";

                ItemInfomation itm = (ItemInfomation)lv.Tag;
                itm.FileFullConvertPath = outPath;

                Aspose.Pdf.Document pdfDoc = null;
                int intRate = 0;
                // Midpoint between the Office-to-PDF stage and the Excel stage.
                int midRate = startBar + (endBar - startBar) / 2;
                if (fileType == ".pdf")
                {
                    if (lv.SubItems[2].Text != pdf_doc.Pages.Count.ToString())
                    {
                        lv.SubItems[2].Text = pdf_doc.Pages.Count.ToString();
                    }
                    pdfDoc = pdf_doc;
                    intRate = 0;
                }
                else if (fileType == ".ppt" || fileType == ".pptx")
                {

                    if (lv.SubItems[2].Text != ppt_doc.Slides.Count.ToString())
                    {
                        lv.SubItems[2].Text = ppt_doc.Slides.Count.ToString();
                    }
                    pdfDoc = PptToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }
                else if (fileType == ".doc" || fileType == ".docx")
                {
                    if (lv.SubItems[2].Text != word_doc.PageCount.ToString())
                    {
                        lv.SubItems[2].Text = word_doc.PageCount.ToString();
                    }
                    pdfDoc = DocToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }

                if (intRate > 0)
                {
                    startBar = midRate;
                    UpdateProcess(mainInfo, lv, startBar);
                }

                int docPcount = pdfDoc.Pages.Count;
                int intFnum = docPcount;

                // Trial cap: at most 5 pages when the copy is unregistered.
                bool isreg = new reg().Is_Reg();
                if (!isreg && pdfDoc.Pages.Count >= 5)
                {
                    intFnum = 5;
                }

                Aspose.Pdf.ExcelSaveOptions xlsOptions = new Aspose.Pdf.ExcelSaveOptions()
                {
                    UniformWorksheets = true,
                    MinimizeTheNumberOfWorksheets = false
                };               

                List<int> PageRange = Fpagenum.GetPage(strPages, intFnum, strappTips);
                //转换全部页数
                if (!(PageRange != null && PageRange.Count >= 1 || !new reg().Is_Reg()) || intRate > 0)
                {
                    // Up to 10 pages are saved in one call. Up to 50 pages are assembled in
                    // memory, sheet by sheet. More than 50 pages go through 50-page temporary
                    // workbooks.
                    if (pdfDoc.Pages.Count > 10)
                    {
                        PageRange = new List<int>();
                        for (int i = 1; i <= pdfDoc.Pages.Count; i++)
                        {
                            PageRange.Add(i);
                        }

                        if(pdfDoc.Pages.Count > 50)
                        {
                            FileToExcel_Page_File(mainInfo, startBar, endBar, pdfDoc, xlsOptions, outPath, PageRange, lv);
                        }
                        else
                        {
                            FileToExcel_Page(mainInfo, startBar, endBar, pdfDoc, xlsOptions, outPath, PageRange, lv);
                        }
                    }
                    else
                    {
                        pdfDoc.Save(outPath, xlsOptions);
                        UpdateProcess(mainInfo, lv, endBar);
                    }

                }
                else
                {
                    if (PageRange == null || PageRange.Count < 1)
                    {
                        PageRange = new List<int>();
                        for (int i = 1; i <= intFnum; i++)
                        {
                            PageRange.Add(i);
                        }
                    }
                    FileToExcel_Page(mainInfo, startBar, endBar, pdfDoc, xlsOptions, outPath, PageRange, lv);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }


        /// <summary>
        /// Builds the workbook one page at a time. Each page's single-sheet export is copied into a
        /// sheet named after its page number.
        /// </summary>
        protected void FileToExcel_Page(frmMainInfo mainInfo, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Pdf.ExcelSaveOptions xlsOptions, string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
            // The default blank sheet is removed, so that sheet index i matches pageLst[i].
            book.Worksheets.Clear();
            ItemInfomation itm = (ItemInfomation)lv.Tag;

            for (int i = 0; i < pageLst.Count; i++)
            {
                if (mainInfo.isClose)
                    break;

                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                // Stops without saving when the file has left the active dictionary, for example
                // after being cancelled.
                if (!mainInfo.diclst.ContainsKey(itm.FileFullPath))
                    return;

                Aspose.Pdf.Document pdfDoc1 = new Aspose.Pdf.Document();
                MemoryStream ms = new MemoryStream();

                Aspose.Pdf.Page pp = pdfDoc.Pages[pageLst[i]];
                pdfDoc1.Pages.Add(pp);

                try
                {
                    pdfDoc1.Save(ms, xlsOptions);
                    Aspose.Cells.Workbook book1 = new Aspose.Cells.Workbook(ms);
                    book.Worksheets.Add(pageLst[i].ToString());
                    // The sheet just added is at index i, because every iteration adds exactly one
                    // sheet.
                    book.Worksheets[i].Copy(book1.Worksheets[0]);
                    book1.Dispose();
                }
                catch
                {
                    // A failed page still gets a placeholder sheet when none was added, so the
                    // later pages keep their indexes.
                    if (book.Worksheets.Count < i + 1)
                    {
                        book.Worksheets.Add(pageLst[i].ToString());
                    }
                }
                pp.FreeMemory();
                pp.Dispose();
                pdfDoc1.FreeMemory();
                pdfDoc1.Dispose();
                ms.Close();
                ms.Dispose();

                // Uses (i + 1), so the last page reaches endBar exactly. For 20 pages on the span
                // 52–100, page 20 gives 20·48/20 + 52 = 100.
                UpdateProcess(mainInfo, lv, (i + 1) * (endBar - startBar) / pageLst.Count + startBar);
            }

            book.Save(outPath);

            Fconstant.memoryDispose(this);
            UpdateProcess(mainInfo, lv, endBar);
        }

        /// <summary>
        /// For more than 50 pages. Each 50-page chunk goes into a temporary workbook, and the
        /// sheets of all chunks are then copied into the final workbook.
        /// </summary>
        protected void FileToExcel_Page_File(frmMainInfo mainInfo, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Pdf.ExcelSaveOptions xlsOptions, string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            ItemInfomation itm = (ItemInfomation)lv.Tag;

            int count = (int)(Math.Ceiling((double)pageLst.Count / 50));
            string tempFolder = Path.Combine(Application.StartupPath, "Temp");
            string tempFileName = "temp" + Guid.NewGuid().ToString("N") + "_";
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }

            // 4 points are reserved for the merge. A span under 4 points goes entirely to the
            // merge phase.
            int intrateBar = endBar - startBar;
            int pdfPageEndRate = 4;

            if (intrateBar < 4)
            {
                pdfPageEndRate = intrateBar;
                intrateBar = 0;
            }
            else
            {
                intrateBar = intrateBar - 4;
            }

            for (int lst = 1; lst <= count; lst++)
            {
                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                // An item already marked as an error also ends the chunk loop.
                if (!mainInfo.lviewFile.Items.Contains(lv) || ((ItemInfomation)lv.Tag).Status == StatusType.Error)
                {
                    break;
                }
                Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
                book.Worksheets.Clear();
                FileStream f1 = new FileStream(Path.Combine(tempFolder, tempFileName + lst.ToString() + ".xls"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
                int chunkStart = (lst - 1) * 50;
                int chunkEnd = lst * 50 > pageLst.Count ? pageLst.Count : lst * 50;
                for (int i = chunkStart; i < chunkEnd; i++)
                {
                    if (mainInfo.isClose)
                        break;

                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv) || ((ItemInfomation)lv.Tag).Status == StatusType.Error)
                    {
                        break;
                    }
                    Aspose.Pdf.Document pdfDoc1 = new Aspose.Pdf.Document();
                    MemoryStream ms = new MemoryStream();

                    Aspose.Pdf.Page pp = pdfDoc.Pages[pageLst[i]];

                    try
                    {
                        pdfDoc1.Pages.Add(pp);
                        pdfDoc1.Save(ms, xlsOptions);
                        Aspose.Cells.Workbook book1 = new Aspose.Cells.Workbook(ms);
                        book.Worksheets.Add(pageLst[i].ToString());
                        // The sheet index is local to the chunk. Page index 73 in chunk 2 maps to
                        // sheet 73 − 50 = 23.
                        book.Worksheets[i - (lst - 1) * 50].Copy(book1.Worksheets[0]);
                        book1.Dispose();
                    }
                    catch
                    {
                        // Placeholder sheet for a failed page, named after the page number. The
                        // chunk's sheet count then stays aligned with its page slots.
                        if (book.Worksheets.Count < i - chunkStart + 1)
                        {
                            book.Worksheets.Add(pageLst[i].ToString());
                        }
                    }
                    pp.FreeMemory();
                    pp.Dispose();
                    pdfDoc1.FreeMemory();
                    pdfDoc1.Dispose();
                    ms.Close();
                    ms.Dispose();
                    UpdateProcess(mainInfo, lv, (i + 1) * intrateBar / pageLst.Count + startBar);
                }

                book.Save(f1, Aspose.Cells.SaveFormat.Auto);
                f1.Close();
                f1.Dispose();
            }

            Aspose.Cells.Workbook book2 = new Aspose.Cells.Workbook();
            book2.Worksheets.Clear();
            for (int lst = 1; lst <= count; lst++)
            {
                if (mainInfo.isClose)
                    break;

                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv) || ((ItemInfomation)lv.Tag).Status == StatusType.Error)
                {
                    break;
                }
                string TempResults = Path.Combine(tempFolder, tempFileName + lst.ToString() + ".xls");

                FileStream f2 = new FileStream(TempResults, FileMode.Open, FileAccess.Read);
                Aspose.Cells.Workbook book3 = new Aspose.Cells.Workbook(f2);
                // Sheets keep their page-number names, so the final workbook lists the pages in
                // order across chunks.
                for (int i = 0; i < book3.Worksheets.Count; i++)
                {
                    string name = book3.Worksheets[i].Name;
                    book2.Worksheets.Add(name);
                    book2.Worksheets[name].Copy(book3.Worksheets[i]);
                }
                f2.Close();
                f2.Dispose();
                book3.Dispose();
                if (File.Exists(TempResults))
                    File.Delete(TempResults);

                UpdateProcess(mainInfo, lv, lst * pdfPageEndRate / count + startBar + intrateBar);
            }

            book2.Save(outPath);
            book2.Dispose();

            Fconstant.memoryDispose(this);

            pdfDoc.FreeMemory();
            UpdateProcess(mainInfo, lv, endBar);
        }



        /// <summary>
        /// Entry for conversion to PowerPoint, with the same ';' grouping and span split as the
        /// other targets.
        /// </summary>
        private void FileToPPT(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            if (!strPages.Contains(";"))
            {
                FileToPPT(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {
                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;

                    FileToPPT(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            this.outPath = outPath;
        }

        /// <summary>
        /// Converts one page group to .pptx. Word and Excel sources are first rendered to PDF in
        /// the first half of the span.
        /// </summary>
        private void FileToPPT(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                if (!outPath.EndsWith(".pptx"))
                    outPath += ".pptx";

                ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;

                Aspose.Pdf.Document pdfDoc = null;
                int intRate = 0;
                int midRate = startBar + (endBar - startBar) / 2;
                if (fileType == ".pdf")
                {
                    if (lv.SubItems[2].Text != pdf_doc.Pages.Count.ToString())
                    {
                        lv.SubItems[2].Text = pdf_doc.Pages.Count.ToString();
                    }
                    pdfDoc = pdf_doc;
                    intRate = 0;
                }
                else if (fileType == ".xls" || fileType == ".xlsx")
                {
                    if (lv.SubItems[2].Text != excel_doc.Worksheets.Count.ToString())
                    {
                        lv.SubItems[2].Text = excel_doc.Worksheets.Count.ToString();
                    }
                    pdfDoc = XlsToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }
                else if (fileType == ".doc" || fileType == ".docx")
                {
                    if (lv.SubItems[2].Text != word_doc.PageCount.ToString())
                    {
                        lv.SubItems[2].Text = word_doc.PageCount.ToString();
                    }
                    pdfDoc = DocToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }

                if (intRate > 0)
                {
                    startBar = midRate;
                    UpdateProcess(mainInfo, lv, startBar);
                }

                // Created but not used on this path. The image fallback builds its own device.
                Aspose.Pdf.Devices.JpegDevice jpegDev = new Aspose.Pdf.Devices.JpegDevice(new Aspose.Pdf.Devices.Resolution(300), 100);

                string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                int docPcount = pdfDoc.Pages.Count;

                if (docPcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {
                    int intFnum = docPcount;

                    bool isreg = new reg().Is_Reg();
                    if (!isreg && docPcount >= 5)
                    {
                        intFnum = 5;
                    }

                    List<int> PageRange = new List<int>();
                    PageRange = Fpagenum.GetPage(strPages, intFnum, strappTips);                    
                    // Passed to the page helpers only. They build their own load options.
                    Aspose.Slides.LoadOptions pptOptions = new Aspose.Slides.LoadOptions() { LoadFormat = Aspose.Slides.LoadFormat.Pptx, OnlyLoadDocumentProperties = true };

                    //转换全部页数
                    if (!(PageRange != null && PageRange.Count >= 1 || !new reg().Is_Reg()) || intRate > 0)
                    {
                        bool useImageFallback = false;
                        // Up to 10 pages are saved to PPTX in one call. A failure there falls back
                        // to image slides. Larger documents go page by page, and above 80 pages
                        // through 50-page temporary files.
                        if (pdfDoc.Pages.Count > 10)
                        {
                            PageRange = new List<int>();
                            for (int i = 1; i <= pdfDoc.Pages.Count; i++)
                            {
                                PageRange.Add(i);
                            }
                            if (PageRange.Count > 80)
                            {
                                FileToPPT_Page_File(mainInfo, startBar, endBar, pdfDoc, pptOptions, outPath, PageRange, lv);
                            }
                            else
                            {
                                FileToPPT_Page(mainInfo, startBar, endBar, pdfDoc, pptOptions, outPath, PageRange, lv);
                            }
                        }
                        else
                        {
                            try
                            {
                                useImageFallback = false;
                                Aspose.Pdf.PptxSaveOptions options1 = new Aspose.Pdf.PptxSaveOptions();
                                pdfDoc.Save(outPath, options1);
                                UpdateProcess(mainInfo, lv, endBar);
                            }
                            catch
                            {
                                useImageFallback = true;
                            }
                        }

                        if (useImageFallback)
                        {
                            // The image fallback reopens the source file from disk.
                            FileToImgPPT(mainInfo, lv, pdfDoc, FilePath, outPath, intFnum, intRate);
                        }

                    }
                    else
                    {
                        if (PageRange == null || PageRange.Count < 1)
                        {
                            PageRange = new List<int>();
                            for (int i = 1; i <= intFnum; i++)
                            {
                                PageRange.Add(i);
                            }
                        }
                        FileToPPT_Page(mainInfo, startBar, endBar, pdfDoc, pptOptions, outPath, PageRange, lv);
                    }
                    UpdateProcess(mainInfo, lv, endBar);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }


        /// <summary>
        /// Collects the selected pages into one PDF and exports it to PPTX in one save. The Slides
        /// presentation prepared here is not the one that gets saved.
        /// </summary>
        protected void FileToPPT_Page(frmMainInfo mainInfo, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Slides.LoadOptions pptOptions, string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            Aspose.Slides.Presentation pptDoc = new Aspose.Slides.Presentation();

            foreach (Aspose.Slides.MasterSlide m in pptDoc.Masters)
            {
                m.Shapes.Clear();
            }

            pptDoc.SlideSize.SetSize(Aspose.Slides.SlideSizeType.Screen16x9, Aspose.Slides.SlideSizeScaleType.DoNotScale);

            if (pptDoc.Slides.Count > 0)
            {
                pptDoc.Slides.RemoveAt(0);
            }

            Aspose.Pdf.PptxSaveOptions option1 = new Aspose.Pdf.PptxSaveOptions();
            option1.TryMergeAdjacentSameBackgroundImages = false;
            option1.ExtractOcrSublayerOnly = false;
            option1.CloseResponse = false;

            int pdfdocCount = pdfDoc.Pages.Count;
            int docPcount = pageLst.Count;

            Aspose.Pdf.Document pdfTempResult = new Aspose.Pdf.Document();

            Aspose.Slides.LoadOptions pptOption1 = new Aspose.Slides.LoadOptions();
            pptOption1.LoadFormat = Aspose.Slides.LoadFormat.Pptx;
            pptOption1.OnlyLoadDocumentProperties = false;
            pptOption1.DefaultAsianFont = "SimSun";
            pptOption1.DefaultRegularFont = "SimSun";

            int i = 0;
            int p = 1;
            while (i < docPcount)
            {
                if (mainInfo.isClose)
                    break;

                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                pdfTempResult.Pages.Add(pdfDoc.Pages[pageLst[i]]);

                // Progress while collecting pages stays one step short of endBar. The save that
                // follows reports endBar.
                UpdateProcess(mainInfo, lv, i * (endBar - startBar - 1) / pageLst.Count + startBar);
                ++i;
                ++p;
            }

            Fconstant.memoryDispose(this);

            pdfTempResult.Save(outPath,Aspose.Pdf.SaveFormat.Pptx);

            pptDoc.Dispose();

            UpdateProcess(mainInfo, lv, endBar);
        }


        /// <summary>
        /// For more than 80 pages. Each 50-page chunk is converted slide by slide into a temporary
        /// 16:9 PPTX, and the chunks are then concatenated.
        /// </summary>
        protected void FileToPPT_Page_File(frmMainInfo mainInfo, int startBar, int endBar, Aspose.Pdf.Document pdfDoc, Aspose.Slides.LoadOptions pptOptions, string outPath, List<int> pageLst, ListViewItem lv = null)
        {
            Aspose.Pdf.PptxSaveOptions option1 = new Aspose.Pdf.PptxSaveOptions();
            int PdfPcount = pdfDoc.Pages.Count;

            int count = (int)(Math.Ceiling((double)pageLst.Count / 50));
            string tempFolder = Path.Combine(Application.StartupPath, "Temp");
            string tempFileName = "temp" + Guid.NewGuid().ToString("N") + "_";
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }

            int intrateBar = endBar - startBar;
            int pdfPageEndRate = 4;
            if (intrateBar < 4)
            {
                pdfPageEndRate = intrateBar;
                intrateBar = 0;
            }
            else
            {
                intrateBar = intrateBar - 4;
            }

            for (int lst = 1; lst <= count; lst++)
            {

                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }
                Aspose.Slides.Presentation pptDoc = new Aspose.Slides.Presentation();
                pptDoc.SlideSize.SetSize(Aspose.Slides.SlideSizeType.Screen16x9, Aspose.Slides.SlideSizeScaleType.EnsureFit);
                // The default first slide of a new presentation is removed, so the chunk holds
                // only cloned page slides.
                if (pptDoc.Slides.Count > 0)
                {
                    pptDoc.Slides.RemoveAt(0);
                }

                foreach (Aspose.Slides.MasterSlide m in pptDoc.Masters)
                {
                    m.Shapes.Clear();
                }
                Aspose.Pdf.Document pdfDoc1 = new Aspose.Pdf.Document();
                FileStream f1 = new FileStream(Path.Combine(tempFolder, tempFileName + lst.ToString() + ".pptx"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
                int chunkStart = (lst - 1) * 50;
                int chunkEnd = lst * 50 > pageLst.Count ? pageLst.Count : lst * 50;

                for (int i = chunkStart, p = 1 + chunkStart; i < chunkEnd; i++)
                {
                    if (mainInfo.isClose)
                        break;

                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    using (MemoryStream ms = new MemoryStream())
                    {
                        Aspose.Pdf.Document pdfDoc2 = new Aspose.Pdf.Document();
                        Aspose.Pdf.Page pp = pdfDoc.Pages[pageLst[i]];
                        pdfDoc2.Pages.Add(pp);

                        Aspose.Slides.LoadOptions pptOption1 = new Aspose.Slides.LoadOptions();
                        pptOption1.LoadFormat = Aspose.Slides.LoadFormat.Pptx;
                        pptOption1.OnlyLoadDocumentProperties = false;

                        try
                        {
                            pdfDoc2.Save(ms, option1);
                            ms.Position = 0;
                            Aspose.Slides.Presentation pptDoc1 = new Aspose.Slides.Presentation(ms, pptOption1);
                            // Each page becomes a one-slide PPTX in memory. Its only slide is
                            // cloned into the chunk.
                            pptDoc.Slides.AddClone(pptDoc1.Slides[0]);
                        }
                        catch
                        {
                            // A page that fails to convert becomes an empty slide, so the slide
                            // count still matches the page count.
                            pptDoc.Slides.AddEmptySlide(pptDoc.LayoutSlides[0]);
                        }
                        pp.FreeMemory();
                        pdfDoc2.FreeMemory();
                        pdfDoc2.Dispose();
                    }

                    UpdateProcess(mainInfo, lv, i * intrateBar / pageLst.Count + startBar);
                    Fconstant.memoryDispose(this);
                    ++p;
                }

                pptDoc.Save(f1, Aspose.Slides.Export.SaveFormat.Pptx);
                f1.Close();
                f1.Dispose();
                pptDoc.Dispose();

            }

            Aspose.Slides.Presentation pptDoc3 = new Aspose.Slides.Presentation();
            if (pptDoc3.Slides.Count > 0)
            {
                pptDoc3.Slides.RemoveAt(0);
            }
            foreach (Aspose.Slides.MasterSlide m in pptDoc3.Masters)
            {
                m.Shapes.Clear();
            }
            pptDoc3.SlideSize.SetSize(Aspose.Slides.SlideSizeType.Screen16x9, Aspose.Slides.SlideSizeScaleType.EnsureFit);

            for (int lst = 1; lst <= count; lst++)
            {
                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }
                string TempResults = Path.Combine(tempFolder, tempFileName + lst.ToString() + ".pptx");

                FileStream f2 = new FileStream(TempResults, FileMode.Open, FileAccess.Read);
                Aspose.Slides.Presentation pptDoc2 = new Aspose.Slides.Presentation(f2);
                // The first chunk is used as the base presentation, which keeps its masters and
                // size. The slides of later chunks are cloned onto it.
                if (lst == 1)
                {

                    pptDoc3.Dispose(); pptDoc3 = pptDoc2;
                }
                else
                {
                    pptDoc3.SlideSize.SetSize(Aspose.Slides.SlideSizeType.Screen16x9, Aspose.Slides.SlideSizeScaleType.EnsureFit);
                    foreach (Aspose.Slides.ISlide slide in pptDoc2.Slides)
                    {
                        pptDoc3.Slides.AddClone(slide);
                    }
                }
                f2.Close();
                f2.Dispose();
                if (lst > 1) pptDoc2.Dispose();
                if (File.Exists(TempResults))
                    File.Delete(TempResults);
                // For example, 3 chunks with 4 reserved points: chunk 2 reports 2·4/3 + startBar +
                // intrateBar.
                UpdateProcess(mainInfo, lv, lst * pdfPageEndRate / count + startBar + intrateBar);
                Fconstant.memoryDispose(this);
            }

            pptDoc3.Save(outPath, Aspose.Slides.Export.SaveFormat.Pptx);
            pptDoc3.Dispose();
            Fconstant.memoryDispose(this);
            UpdateProcess(mainInfo, lv, endBar);
        }

        /// <summary>
        /// 当PPT转Doc报错时将PDF另存为纯图片格式的PPT模式
        /// </summary>
        /// <param name="pdfDoc">PDF文件</param>
        /// <param name="filePath">转换文件路径</param>
        /// <param name="SaveFilePath">保存文件路径</param>
        /// <param name="docPcount">转换的页数</param>
        /// <param name="startRate"></param>
        private void FileToImgPPT(frmMainInfo mainInfo, ListViewItem lv, Aspose.Pdf.Document pdfDoc, string filePath, string SaveFilePath, int docPcount,int startRate=0)
        {
            Aspose.Slides.Presentation pptresults = new Aspose.Slides.Presentation();
            foreach (Aspose.Slides.MasterSlide m in pptresults.Masters)
            {
                m.Shapes.Clear();
            }
            Aspose.Pdf.Devices.JpegDevice jpegDev = new Aspose.Pdf.Devices.JpegDevice(new Aspose.Pdf.Devices.Resolution(300), 100);

            Aspose.Slides.ISlide slideTemp;
            // The first layout's placeholders are removed, so that image slides carry no stray
            // title or body boxes.
            for (int gos = pptresults.LayoutSlides[0].Shapes.Count - 1; gos >= 0; gos--)
            {
                pptresults.LayoutSlides[0].Shapes.RemoveAt(gos);
            }
            int i = 0;
            int p = 1;
            while (i < docPcount)
            {
                if (mainInfo.isClose)
                    break;

                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                try
                {
                    slideTemp = pptresults.Slides.AddEmptySlide(pptresults.LayoutSlides[0]);
                    pptresults.SlideSize.SetSize(Aspose.Slides.SlideSizeType.Screen16x9, Aspose.Slides.SlideSizeScaleType.EnsureFit);

                    MemoryStream msJpg = new MemoryStream();
                    jpegDev.Process(pdfDoc.Pages[p],msJpg);

                    Aspose.Slides.IPPImage newImage = pptresults.Images.AddImage(new System.Drawing.Bitmap(msJpg));
                    Aspose.Slides.IPictureFrame pictureFrame =
                    slideTemp.Shapes.AddPictureFrame(Aspose.Slides.ShapeType.Rectangle, 0, 0,
                        (float)pdfDoc.Pages[p].Rect.Width, (float)pdfDoc.Pages[p].Rect.Height, newImage);
                    pictureFrame.LineFormat.FillFormat.FillType = Aspose.Slides.FillType.Picture;

                }
                catch
                {
                    // A page that fails to render is skipped. Both counters still advance, so the
                    // page numbers stay in line with the source.
                    ++i;
                    ++p;
                    continue;
                }

                // A pre-render stage (startRate 50) leaves 50–99 for this pass. Otherwise it runs
                // from 5 to 99.
                if (startRate == 50)
                    UpdateProcess(mainInfo, lv, p * 49 / docPcount + 50);
                else
                    UpdateProcess(mainInfo, lv, p * 94 / docPcount + 5);

                ++i;
                ++p;
            }

            pptresults.Slides.RemoveAt(0);
            pptresults.Save(SaveFilePath, Aspose.Slides.Export.SaveFormat.Pptx);
            UpdateProcess(mainInfo, lv, 100);
        }

        /// <summary>
        /// PDF文件  转换成 HTML文件　（用Aspose）
        /// </summary>
        private void FileToHTML(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            if (!strPages.Contains(";"))
            {
                FileToHTML(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {

                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;
                    FileToHTML(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            this.outPath = outPath;
        }

        /// <summary>
        /// Prepares one page group as a PDF for HTML export. For PDF sources, the unwanted pages
        /// are deleted from a copy of the page list.
        /// </summary>
        private void FileToHTML(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            if (mainInfo.isClose)
                return;

            while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
            {
                Application.DoEvents();
            }
            if (!mainInfo.lviewFile.Items.Contains(lv))
            {
                return;
            }

            int intRate = 0;
            try
            {
                int midRate = startBar + (endBar - startBar) / 2;
                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document();
                if (fileType == ".pdf")
                {
                    if (lv.SubItems[2].Text != pdf_doc.Pages.Count.ToString())
                    {
                        lv.SubItems[2].Text = pdf_doc.Pages.Count.ToString();
                    }
                    // Pages are added into a fresh document, so that the deletions below never
                    // change the loaded source.
                    for (int i = 1; i <= pdf_doc.Pages.Count; i++)
                    {
                        pdfDoc.Pages.Add(pdf_doc.Pages[i]);
                    }
                    intRate = 0;
                }
                else if (fileType == ".doc" || fileType == ".docx")
                {
                    if (lv.SubItems[2].Text != word_doc.PageCount.ToString())
                    {
                        lv.SubItems[2].Text = word_doc.PageCount.ToString();
                    }
                    pdfDoc = DocToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }
                else if (fileType == ".ppt" || fileType == ".pptx")
                {
                    if (lv.SubItems[2].Text != ppt_doc.Slides.Count.ToString())
                    {
                        lv.SubItems[2].Text = ppt_doc.Slides.Count.ToString();
                    }
                    pdfDoc = PptToPDF(dlg, lv, strPages, startBar, midRate);
                    intRate = 50;
                }
                else if (fileType == ".xls" || fileType == ".xlsx")
                {
                    if (lv.SubItems[2].Text != excel_doc.Worksheets.Count.ToString())
                    {
                        lv.SubItems[2].Text = excel_doc.Worksheets.Count.ToString();
                    }
                    pdfDoc = XlsToPDF(dlg, lv, strPages, startBar,midRate);
                    intRate = 50;
                }

                if (intRate > 0)
                {
                    startBar = midRate;
                    UpdateProcess(mainInfo, lv, startBar);
                }

                // The page count comes from the list's page column. The branches above have just
                // refreshed it.
                int docPcount = int.Parse(lv.SubItems[2].Text);
              

                bool stop = new reg().Is_Reg();
                if (!stop && docPcount >= 5)
                {
                    docPcount = 5;
                }

                string strAll = GetINI.Language_Load(strLan, "Convert.cs", "MSG_11");
                // Explicit range on a PDF source: numberDeduction gives the pages to exclude, and
                // those pages are then deleted.
                if (strPages != string.Empty && !strPages.Contains(strAll) && intRate == 0)
                {
                    string filePageNum = Fpagenum.numberDeduction(strPages, strappTips, pdfDoc.Pages.Count);
                    List<int> PageRange = Fpagenum.GetPage(Fpagenum.strMergeNum(filePageNum, true), pdfDoc.Pages.Count, strappTips);
                    if (PageRange != null && PageRange.Count > 0)
                    {
                        pdfDoc.Pages.Delete(PageRange.ToArray());
                    }
                    FileToHTML(pdfDoc, startBar, endBar, dlg, fileType, lv);
                    pdfDoc.FreeMemory();
                    Fconstant.memoryDispose(this);
                }
                else
                {
                    // Office sources were already reduced by the pre-render, so no deletion runs
                    // for them.
                    if (intRate == 0)
                    {
                        string filePageNum = Fpagenum.numberDeduction(strPages, strappTips, docPcount);
                        List<int> PageRange = new List<int>();
                        if (filePageNum.Length > 0)
                        {
                            PageRange = Fpagenum.GetPage(Fpagenum.strMergeNum(filePageNum, true), docPcount, strappTips);
                        }
                        if (PageRange == null || PageRange.Count < 1)
                        {
                            PageRange = new List<int>();
                            for (int i = 1; i <= docPcount; i++)
                            {
                                PageRange.Add(i);
                            }
                        }
                        int[] arrayPages = PageRange.ToArray();
                        // Deletion runs only when the deduced exclusion set is a real list, not
                        // empty and not "all".
                        if (!filePageNum.Equals("all", StringComparison.OrdinalIgnoreCase) && !filePageNum.Equals(""))
                        {
                            pdfDoc.Pages.Delete(arrayPages);
                        }
                    }
                    FileToHTML(pdfDoc, startBar, endBar, dlg, fileType, lv);
                    pdfDoc.FreeMemory();
                    Fconstant.memoryDispose(this);
                }

            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }


        /// <summary>
        /// Exports HTML on a worker thread while this thread polls the "_files" folder the export
        /// creates, to estimate progress. It returns once style.css appears, the item is done, or
        /// the app is closing; an export thread that ends without style.css marks the item failed.
        /// </summary>
        private void FileToHTML(Aspose.Pdf.Document pdfDoc2, int startBar, int endBar, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            ((ItemInfomation)lv.Tag).FileFullConvertPath = this.outPath + ".html";
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                ThreadPar thd = new ThreadPar();
                thd.outfilePath = outPath + ".html";
                thd.pdfDochtml = pdfDoc2;
                System.Threading.Thread thread = new System.Threading.Thread(() => { try { thd.pdf_to_html_callback(); } catch { } });
                thread.Start();

                int i = 1;
                int PageCount = pdfDoc2.Pages.Count;
                if (PageCount == 0)
                {
                    UpdateProcess(mainInfo, lv, 100);
                    string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                    string fileName = Path.GetFileName(FilePath);
                    string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_12");
                    strErrorMsg = GetINI.strReplace(strErrorMsg, "$S", new string[] { fileName });
                    ErrorMessageArgs args = new ErrorMessageArgs(strErrorMsg);
                    if (ErrorMessageEvent != null)
                    {
                        ErrorMessageEvent(this, args);
                    }

                    return;
                }
                else
                {
                    UpdateProcess(mainInfo, lv, startBar);
                    int estimatedPage = 1;
                    int upperBar = endBar;
                    // Keeps 5 points below endBar for the final step, so that the bar moves
                    // visibly before completion.
                    if (endBar > 5) //防止最后一行数据不显示，给5做过度效果
                    {
                        upperBar = endBar - 5;
                    }
                    while (true)
                    {
                        if (mainInfo.isClose)
                            break;
                        if (((ItemInfomation)lv.Tag).Status == StatusType.Done)
                        {
                            break;
                        }
                        int j = i;
                        if (Directory.Exists(outPath + "_files") == true)
                        {
                            if (Directory.GetFiles(outPath + "_files").Length != 0
                                ||
                                Directory.GetFiles(outPath + "_files", "img_" + i.ToString().PadLeft(2, '0') + ".*").Length != 0)
                            {
                                i = i + 1;
                            }
                        }
                        else
                        {
                            // No output folder yet: the bar advances one page per wait. The wait
                            // grows with size: 1 s under 50 pages, 2 s under 100, 3 s under 200, 5
                            // s otherwise.
                            if (estimatedPage < PageCount)
                            {
                                estimatedPage++;
                                UpdateProcess(mainInfo, lv, estimatedPage * (upperBar - startBar - 1) / PageCount + startBar);
                            }

                            if (PageCount < 50)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            else if (PageCount < 100)
                            {
                                System.Threading.Thread.Sleep(2000);
                            }
                            else if (PageCount < 200)
                            {
                                System.Threading.Thread.Sleep(3000);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(5000);
                            }

                        }

                        // The page loop ends once the poll has counted up to the page count, or once
                        // the export thread has ended.
                        if (i == PageCount || !thread.IsAlive)
                        {
                            break;
                        }
                        if (j != i)
                        {
                            UpdateProcess(mainInfo, lv, i * (upperBar - startBar - 1) / PageCount + startBar);
                            System.Threading.Thread.Sleep(30);
                        }
                    }

                    // The export is treated as complete only after style.css exists. That file is
                    // taken as the last artefact written.
                    while (true)
                    {
                        if (mainInfo.isClose)
                            break;
                        if (((ItemInfomation)lv.Tag).Status == StatusType.Done)
                        {
                            break;
                        }

                        bool ended = !thread.IsAlive;
                        if (Directory.Exists(outPath + "_files") == true)
                        {
                            if (Directory.GetFiles(outPath + "_files", "style.css").Length != 0)
                            {
                                break;
                            }
                        }
                        // The export thread ended without writing style.css: the export failed.
                        if (ended)
                            throw new IOException(outPath + "_files\\style.css");
                        System.Threading.Thread.Sleep(30);
                    }
                    UpdateProcess(mainInfo, lv, endBar);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }


        /// <summary>
        /// IMAGE文件  转换成 PDF文件　（用Aspose）
        /// </summary>
        private void IMGToPDF(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            if (!outPath.EndsWith(".pdf"))
                outPath += ".pdf";

            string MergeY = mainInfo.rbtnMergeY.Checked ? "1" : "0";
            try
            {
                if ((MergeY == "1" && mainInfo.lviewFile.Items.Count > 1))
                {
                    PdfAllImg(mainInfo, lv, outPath);
                }
                else
                {
                    PdfOneImg(mainInfo, lv, outPath);
                }
                Fconstant.memoryDispose(this);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        /// <summary>
        /// PDF所有图片合并为一个PDF函数
        /// </summary>
        /// <param name="mainInfo"></param>
        /// <param name="lv"></param>
        /// <param name="fileSavePath"></param>
        public void PdfAllImg(frmMainInfo mainInfo, ListViewItem lv, string fileSavePath)
        {
            string fileSaveDir = System.IO.Path.GetDirectoryName(fileSavePath);
            System.Random ram = new Random();
            string strImagePDF = GetINI.Language_Load(strLan, "Convert.cs", "MSG_13");
            // The 1000–9999 random suffix keeps repeated merges in the same folder apart.
            fileSavePath = fileSaveDir + "\\img" + strImagePDF + "pdf_" + ram.Next(1000, 9999).ToString() + ".pdf";

            int count = (int)mainInfo.lviewFile.Items.Count;

            bool stop = new reg().Is_Reg();
            // Trial cap: only the first 5 list rows are merged.
            if (!stop && count >= 5)
            {
                count = 5;
            }

            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();

            for (int i = 0; i < count; i++)
            {
                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                        break;
                }
                // Rows still waiting are moved to Start, so the list shows them as being
                // processed.
                if (((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).Status == StatusType.Ready)
                {
                    ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).Status = StatusType.Start;
                }

                Aspose.Pdf.Page Page1 = pdf.Pages.Add();

                FileStream f = new FileStream(((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).FileFullPath, FileMode.Open, FileAccess.Read);
                byte[] fgBytes = new byte[f.Length];

                f.Read(fgBytes, 0, int.Parse(f.Length.ToString()));  //必须要这一句,否则后面会代出图片类型格式错误

                MemoryStream stream = new MemoryStream(fgBytes);
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(f);
                f.Close();
                f.Dispose();

                Page1.PageInfo.Margin.Bottom = 0;
                Page1.PageInfo.Margin.Top = 0;
                Page1.PageInfo.Margin.Left = 0;
                Page1.PageInfo.Margin.Right = 0;

                // The page takes the image's pixel size with zero margins and a matching crop box,
                // so the image fills the page with no border.
                Page1.SetPageSize(image.Width, image.Height);
                Page1.CropBox = new Aspose.Pdf.Rectangle(0, 0, image.Width, image.Height);
                Aspose.Pdf.Image imgTemp = new Aspose.Pdf.Image();
                Page1.Paragraphs.Add(imgTemp);
                imgTemp.ImageStream = stream;

                ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).Status = StatusType.Done;
                ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).FileFullConvertPath = fileSavePath;
                UpdateProcess(mainInfo, mainInfo.lviewFile.Items[i], 100);
            }

            pdf.Save(fileSavePath);
            pdf.FreeMemory();
            pdf.Dispose();

            Aspose.Pdf.TextStamp txt = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 1 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp.Length > 0)
                                              ? new Aspose.Pdf.TextStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp) : null;
            Aspose.Pdf.ImageStamp img = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 2 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp.Length > 0)
                                              ? new Aspose.Pdf.ImageStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp) : null;
            // The watermark runs on the saved file and overwrites it. Text mode (1) and image mode
            // (2) apply only when the stamp is non-empty.
            bllConvert.Fwatermark.PdfWaterMark(new Aspose.Pdf.Document(fileSavePath),
                txt, img).Save(fileSavePath);

        }


        /// <summary>
        /// 单个图片生成PDF函数
        /// </summary>
        /// <param name="mainInfo"></param>
        /// <param name="lv"></param>
        /// <param name="fileSavePath"></param>
        public void PdfOneImg(frmMainInfo mainInfo, ListViewItem lv, string fileSavePath)
        {
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();

            Aspose.Pdf.Page Page1 = pdf.Pages.Add();

            FileStream f = new FileStream(((ItemInfomation)lv.Tag).FileFullPath, FileMode.Open, FileAccess.Read);
            byte[] fgBytes = new byte[f.Length];

            f.Read(fgBytes, 0, int.Parse(f.Length.ToString()));  //必须要这一句,否则后面会代出图片类型格式错误

            // The byte copy backs the image stream until the PDF is saved. It must stay open until
            // then, which is why the save happens inside the using block.
            using (MemoryStream stream = new MemoryStream(fgBytes))
            {
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(f);
                f.Close();
                f.Dispose();

                Page1.PageInfo.Margin.Bottom = 0;
                Page1.PageInfo.Margin.Top = 0;
                Page1.PageInfo.Margin.Left = 0;
                Page1.PageInfo.Margin.Right = 0;

                Page1.SetPageSize(image.Width, image.Height);
                Page1.CropBox = new Aspose.Pdf.Rectangle(0, 0, image.Width, image.Height);
                Aspose.Pdf.Image imgTemp = new Aspose.Pdf.Image();
                Page1.Paragraphs.Add(imgTemp);
                imgTemp.ImageStream = stream;

                pdf.Save(fileSavePath);
                pdf.FreeMemory();
                pdf.Dispose();
            }

            ((ItemInfomation)lv.Tag).FileFullConvertPath = fileSavePath;

            Fconstant.memoryDispose(this);
            UpdateProcess(mainInfo, lv, 100);
        }

        /// <summary>
        /// PDF文件 转换成 txt文件　（用Aspose）
        /// </summary>
        private void FileToTXT(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            if (!strPages.Contains(";"))
            {
                FileToTXT(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {

                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;

                    FileToTXT(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            this.outPath = outPath;

            // Afterwards outPath holds the base path with .txt, not the last group's file.
            if (!this.outPath.EndsWith(".txt"))
                this.outPath += ".txt";

        }

        private void FileToTXT(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            if (!outPath.EndsWith(".txt"))
                outPath += ".txt";

            (lv.Tag as ItemInfomation).FileFullConvertPath = outPath;

            frmMainInfo mainInfo = dlg as frmMainInfo;

            bool isreg = new reg().Is_Reg();
            // The trial page cap passed to every text exporter.
            int intFnum = 5;
            if (fileType == ".pdf")
            {
                if (lv.SubItems[2].Text != pdf_doc.Pages.Count.ToString())
                {
                    lv.SubItems[2].Text = pdf_doc.Pages.Count.ToString();
                }
                PDFToTXT(startBar, endBar, strPages, mainInfo, lv, pdf_doc, isreg, intFnum, outPath);
            }
            else if (fileType == ".ppt" || fileType == ".pptx")
            {
                if (lv.SubItems[2].Text != ppt_doc.Slides.Count.ToString())
                {
                    lv.SubItems[2].Text = ppt_doc.Slides.Count.ToString();
                }
                PPTToTXT(startBar, endBar, strPages, mainInfo, lv, ppt_doc, isreg, intFnum, outPath);

            }
            else if (fileType == ".xls" || fileType == ".xlsx")
            {
                if (lv.SubItems[2].Text != excel_doc.Worksheets.Count.ToString())
                {
                    lv.SubItems[2].Text = excel_doc.Worksheets.Count.ToString();
                }
                EXCELToTxt(startBar, endBar, strPages, mainInfo, lv, excel_doc, isreg, intFnum, outPath);

            }
            else if (fileType == ".doc" || fileType == ".docx")
            {
                if (lv.SubItems[2].Text != word_doc.PageCount.ToString())
                {
                    lv.SubItems[2].Text = word_doc.PageCount.ToString();
                }
                WordToTXT(startBar, endBar, strPages, mainInfo, lv, word_doc, isreg, intFnum, outPath);

            }

        }

        /// <summary>
        /// PDF to text. A registered copy without a range takes every page, in one call when there
        /// are up to 10 pages and page by page otherwise. Explicit ranges and trial mode go page by
        /// page over the allowed pages.
        /// </summary>
        public void PDFToTXT(int startBar, int endBar, string strPages, frmMainInfo mainInfo, ListViewItem lv, Aspose.Pdf.Document PdfFile, bool boolReg, int intFnum, string fileSavePath)
        {
            try
            {
                int intcount = (int)PdfFile.Pages.Count;

                if (intcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {
                    if (!boolReg && intcount >= intFnum)
                    {
                        intcount = intFnum;
                    }
                    List<int> intPages = Fpagenum.GetPage(strPages, intcount, strappTips);


                    if ((intPages == null || intPages.Count < 1) && boolReg)
                    {
                        Aspose.Pdf.Document pdfDoc = PdfFile;
                        if (pdfDoc.Pages.Count > 10)
                        {
                            intPages = new List<int>();
                            for (int i = 1; i <= pdfDoc.Pages.Count; i++)
                            {
                                intPages.Add(i);
                            }

                            WriteTXT(startBar, endBar, mainInfo, lv, pdfDoc, fileSavePath, intPages, intcount);

                            pdfDoc.FreeMemory();
                            // Only the whole-document branch disposes the shared source PDF.
                            pdfDoc.Dispose();
                        }
                        else
                        {
                            Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();
                            pdfDoc.Pages.Accept(absorber);
                            string extractedText = absorber.Text;
                            TextWriter tw = new StreamWriter(fileSavePath);
                            tw.WriteLine(extractedText);
                            tw.Close();
                            tw.Dispose();
                            pdfDoc.FreeMemory();
                        }

                        UpdateProcess(mainInfo, lv, endBar);
                    }
                    else
                    {
                        if (intPages == null || intPages.Count < 1)
                        {
                            intPages = new List<int>();
                            for (int i = 1; i <= intcount; i++)
                            {
                                intPages.Add(i);
                            }
                        }

                        WriteTXT(startBar, endBar, mainInfo, lv, PdfFile, fileSavePath, intPages, intcount);

                        PdfFile.FreeMemory();
                    }

                    Fconstant.memoryDispose(this);

                    UpdateProcess(mainInfo, lv, endBar);

                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }


        }


        /// <summary>
        /// Writes each listed page's text on its own line block. A page that fails to extract is
        /// skipped without stopping the file.
        /// </summary>
        public void WriteTXT(int startBar, int endBar, frmMainInfo mainInfo, ListViewItem lv,Aspose.Pdf.Document PdfFile,string fileSavePath,List<int> pageLst,int PageTotal)
        {
            TextWriter tw = new StreamWriter(fileSavePath);
            int i = 0;
            int p = 1;

            while (i < pageLst.Count)
            {
                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                try
                {
                    Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();
                    PdfFile.Pages[pageLst[i]].Accept(absorber);
                    tw.WriteLine(absorber.Text);
                }
                catch
                {
                }

                // PageTotal is the denominator, so a range shorter than the document ends below
                // endBar. The caller sets endBar afterwards.
                UpdateProcess(mainInfo, lv, p * (endBar - startBar) / PageTotal + startBar);

                ++i;
                ++p;
            }

            tw.Close();
            tw.Dispose();
        }

        public void PPTToTXT(int startBar, int endBar, string strPages, frmMainInfo mainInfo, ListViewItem lv, Aspose.Slides.Presentation PptFile, bool boolReg, int intFnum, string fileSavePath)
        {
            try
            {
                int intcount = (int)PptFile.Slides.Count;

                if (intcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {

                    List<int> intPages = Fpagenum.GetPage(strPages, !boolReg && intcount >= intFnum ? intFnum : intcount, strappTips);
                    Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();

                    if (!boolReg && intcount >= intFnum)
                    {
                        intcount = intFnum;
                    }
                    System.IO.Stream ms = new MemoryStream();
                    // The whole deck is rendered to PDF once, and text is then taken from the
                    // selected PDF pages.
                    PptFile.Save(ms, Aspose.Slides.Export.SaveFormat.Pdf);

                    UpdateProcess(mainInfo, lv, (endBar - startBar) / 2 + startBar);

                    Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(ms);
                    ms.Flush();

                    if (intPages == null || intPages.Count < 1)
                    {
                        intPages = new List<int>();
                        for (int i = 1; i <= intcount; i++)
                        {
                            intPages.Add(i);
                        }
                    }

                    WriteTXT((endBar - startBar) / 2 + startBar, endBar, mainInfo, lv, pdfDoc, fileSavePath, intPages, intcount);

                    ms.Close();
                    ms.Dispose();

                    UpdateProcess(mainInfo, lv, endBar);
                }

            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }

        /// <summary>
        /// Exports each selected worksheet as tab-separated text by making it the active sheet,
        /// saving, and joining the byte blocks in range order.
        /// </summary>
        public void EXCELToTxt(int startBar, int endBar, string strPages, frmMainInfo mainInfo, ListViewItem lv, Aspose.Cells.Workbook CellsFile, bool boolReg, int intFnum, string fileSavePath)
        {
            try
            {
                byte[] partContents = new byte[0];
                Aspose.Cells.TxtSaveOptions options = new Aspose.Cells.TxtSaveOptions() { Separator = '\t' };

                int intcount = (int)CellsFile.Worksheets.Count;

                if (intcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {

                    List<int> intPages = Fpagenum.GetPage(strPages, !boolReg && intcount >= intFnum ? intFnum : intcount, strappTips);
                    Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();

                    if (!boolReg && intcount >= intFnum)
                    {
                        intcount = intFnum;
                    }
                    if (intPages == null || intPages.Count < 1)
                    {
                        intPages = new List<int>();
                        for (int i = 1; i <= intcount; i++)
                        {
                            intPages.Add(i);
                        }
                    }

                    for (int i = 0; i < intPages.Count; i++)
                    {
                        if (mainInfo.isClose)
                            break;
                        while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                        {
                            Application.DoEvents();
                        }
                        if (!mainInfo.lviewFile.Items.Contains(lv))
                        {
                            break;
                        }
                        System.IO.Stream ms = new MemoryStream();
                        // Page numbers are 1-based. Worksheet indexes are 0-based.
                        CellsFile.Worksheets.ActiveSheetIndex = intPages[i] - 1;
                        CellsFile.Save(ms, options);
                        ms.Position = 0;//必须，要指定返回流的首位置，要不打开会报异常

                        byte[] partBytes = ((MemoryStream)ms).ToArray();//读取临时流中的内容
                        ms.Close();
                        ms.Dispose();

                        // Each pass allocates a new array holding the earlier output plus this
                        // sheet. Sheets 1 and 2 of 100 and 40 bytes give a 140-byte result.
                        byte[] SummaryBytes = new byte[partContents.Length + partBytes.Length];
                        Array.Copy(partContents, 0, SummaryBytes, 0, partContents.Length);//这里得到上一次得到的临时流中的      
                        Array.Copy(partBytes, 0, SummaryBytes, partContents.Length, partBytes.Length);//这里得到这一次得到的临时流中的

                        partContents = SummaryBytes;

                        UpdateProcess(mainInfo, lv, i * (endBar - startBar) / intPages.Count + startBar);
                    }
                    //详释：上述几步功能就是说，Aspose.Cells.Workbook()每读取一个页将要保存到临时流中，在循环中将流中的数据复制到一个字节数组中byte[] partBytes ，再将byte[] partBytes中的数据合并，合并完毕后，再将下一个页  写入另外一个临时流中，并复制到这个数组中byte[]   SummaryBytes，如此循环重复，直至循环结束，以保证要读取的全部实际保存完全。

                    File.WriteAllBytes(fileSavePath, partContents);                   

                    UpdateProcess(mainInfo, lv, endBar);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }

        /// <summary>
        /// Word to text. A registered copy without a range saves directly as text. Small trial
        /// documents save directly too. Every other case renders to PDF first and extracts page
        /// text in the second half of the span.
        /// </summary>
        public void WordToTXT(int startBar, int endBar, string strPages, frmMainInfo mainInfo, ListViewItem lv, Aspose.Words.Document WordFile, bool boolReg, int intFnum, string fileSavePath)
        {
            try
            {
                int intcount = (int)WordFile.PageCount;

                if (!boolReg && intcount >= intFnum)
                {
                    intcount = intFnum;
                }
                List<int> intPages = Fpagenum.GetPage(strPages, intcount, strappTips);
                // The save format follows the extension of fileSavePath, which always ends in .txt
                // here.
                if ((intPages == null || intPages.Count < 1) && boolReg)
                {
                    WordFile.Save(fileSavePath);
                    UpdateProcess(mainInfo, lv, endBar);
                    return;
                }
                else if ((intPages == null || intPages.Count < 1) && WordFile.PageCount <= intFnum)
                {
                    if (WordFile.PageCount > 10)
                    {
                        Aspose.Pdf.Document pdfDoc = DocToPDF(mainInfo, lv, strPages, startBar, (endBar - startBar) / 2 + startBar);
                        intPages = new List<int>();
                        for (int i = 1; i <= WordFile.PageCount; i++)
                        {
                            intPages.Add(i);
                        }

                        WriteTXT((endBar - startBar) / 2 + startBar, endBar, mainInfo, lv, pdfDoc, fileSavePath, intPages, intcount);
                    }
                    else
                    {
                    WordFile.Save(fileSavePath);
                    }
                    UpdateProcess(mainInfo, lv, endBar);
                    return;
                }

                Aspose.Pdf.Document PdfFile = DocToPDF(mainInfo, lv, strPages, startBar, (endBar - startBar) / 2 + startBar);
                intPages = new List<int>();
                for (int i = 1; i <= PdfFile.Pages.Count; i++)
                {
                    intPages.Add(i);
                }
                WriteTXT((endBar - startBar) / 2 + startBar, endBar, mainInfo, lv, PdfFile, fileSavePath, intPages, intcount);

                UpdateProcess(mainInfo, lv, endBar);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }

        /// <summary>
        /// Sets the item to 100% and raises the "no pages" error event with the file name. Nothing
        /// is raised when no handler is attached.
        /// </summary>
        protected void NonePageTips(frmMainInfo mainInfo, ListViewItem lv)
        {
            UpdateProcess(mainInfo, lv, 100);
            string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
            string fileName = Path.GetFileName(FilePath);
            string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_12");
            strErrorMsg = GetINI.strReplace(strErrorMsg, "$S", new string[] { fileName });
            ErrorMessageArgs args = new ErrorMessageArgs(strErrorMsg);
            if (ErrorMessageEvent != null)
            {
                ErrorMessageEvent(this, args);
            }
        }

        /// <summary>
        /// PDF文件 转换成 IMG文件　（用Aspose）
        /// </summary>
        private void FileToIMG(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            string outPath = this.outPath;
            string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

            strPages = Fpagenum.strMergeNum(strPages, true);

            int StartRate = 5;
            int EndRate = 100;

            if (!strPages.Contains(";"))
            {
                FileToIMG(this.outPath, StartRate, EndRate, strPages, dlg, fileType, lv);
            }
            else
            {

                string[] arrayPages = strPages.Split(';');
                for (int i = 0; i < arrayPages.Length; i++)
                {
                    arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                    this.outPath = outPath + arrayPages[i];

                    StartRate = 95 / arrayPages.Length * i + 5;
                    EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                    if (EndRate >= 100)
                        EndRate = 99;
                    FileToIMG(this.outPath, StartRate, EndRate, arrayPages[i], dlg, fileType, lv);
                }
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;
            UpdateProcess(mainInfo, lv, 100);

            this.outPath = outPath;
        }

        /// <summary>
        /// Writes one image per page into a "&lt;output&gt;_IMG" folder. Word and PowerPoint
        /// sources are first rendered to PDF in the first half of the span.
        /// </summary>
        private void FileToIMG(string outPath, int startBar, int endBar, string strPages, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            outPath = outPath + "_IMG\\";
            ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;

            if (!Directory.Exists(outPath))
            {
                Directory.CreateDirectory(outPath);
            }

            frmMainInfo mainInfo = dlg as frmMainInfo;

            int midRate = (endBar - startBar) / 2 + startBar;

            if (fileType == ".pdf")
            {
                // The trial cap of 5 is passed to the exporter, which applies it only when the
                // copy is unregistered.
                PDFToImg(mainInfo, lv, pdf_doc, new reg().Is_Reg(), 5, outPath, strPages, startBar, endBar);
            }
            else if (fileType == ".doc" || fileType == ".docx")
            {
                Aspose.Pdf.Document pdfDoc = DocToPDF(dlg, lv, strPages, startBar,midRate);
                UpdateProcess(mainInfo, lv, midRate);
                PDFCIMG(mainInfo, lv, pdfDoc, outPath, "", pdfDoc.Pages.Count, midRate, endBar);
            }
            else if (fileType == ".ppt" || fileType == ".pptx")
            {
                Aspose.Pdf.Document pdfDoc = PptToPDF(dlg, lv, strPages, startBar,midRate);
                UpdateProcess(mainInfo, lv, midRate);


                PDFCIMG(mainInfo, lv, pdfDoc, outPath, "", pdfDoc.Pages.Count, midRate, endBar);
            }
            else if (fileType == ".xls" || fileType == ".xlsx")
            {
                ExcelToImg(mainInfo, lv, excel_doc, new reg().Is_Reg(), 5, outPath, strPages, startBar, endBar);
            }

        }

        public void PDFToImg(frmMainInfo mainInfo, ListViewItem lv, Aspose.Pdf.Document PdfFile, bool boolReg, int intFnum, string fileSavePath, string strPages, int startBar, int endBar)
        {
            try
            {
                int intcount = (int)PdfFile.Pages.Count;

                if (intcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {
                    int intFnum2 = intcount;
                    if (!boolReg && PdfFile.Pages.Count >= intFnum)
                    {
                        intFnum2 = intFnum;
                    }

                    PDFCIMG(mainInfo, lv, PdfFile, fileSavePath, strPages, intFnum2, startBar, endBar);

                    UpdateProcess(mainInfo, lv, endBar);
                    PdfFile.FreeMemory();
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        /// <summary>
        /// Renders each selected page at 300 DPI as &lt;name&gt;_&lt;page&gt; in the chosen format.
        /// TIF and WMF are made by saving a BMP render again through GDI+.
        /// </summary>
        public void PDFCIMG(frmMainInfo mainInfo, ListViewItem lv, Aspose.Pdf.Document PdfFile, string fileSavePath, string strPages, int total, int startBar = 5, int endBar = 100)
        {
            try
            {
                string fileName = Path.GetFileNameWithoutExtension(((ItemInfomation)lv.Tag).FileFullPath);

                if(startBar>0)
                    UpdateProcess(mainInfo, lv, startBar);
                Aspose.Pdf.Devices.Resolution resolution = new Aspose.Pdf.Devices.Resolution(300);
                Aspose.Pdf.Devices.BmpDevice bmpDev = new Aspose.Pdf.Devices.BmpDevice(resolution);
                Aspose.Pdf.Devices.EmfDevice emfDev = new Aspose.Pdf.Devices.EmfDevice(resolution);
                Aspose.Pdf.Devices.GifDevice gifDev = new Aspose.Pdf.Devices.GifDevice(resolution);
                Aspose.Pdf.Devices.JpegDevice jpegDev = new Aspose.Pdf.Devices.JpegDevice(resolution, 100);
                Aspose.Pdf.Devices.PngDevice pngDev = new Aspose.Pdf.Devices.PngDevice(resolution);
                Aspose.Pdf.Devices.TiffDevice tiffDev = new Aspose.Pdf.Devices.TiffDevice();
                // The range is checked against total, so pages beyond the allowed count drop out
                // of the range.
                List<int> PageRange = Fpagenum.GetPage(strPages, total, strappTips);

                if (PageRange == null || PageRange.Count < 1)
                {
                    PageRange = new List<int>();
                    for (int i = 1; i <= total; i++)
                    {
                        PageRange.Add(i);
                    }
                }
                for (int i = 0; i < PageRange.Count; i++)
                {

                    if (mainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    int p = PageRange[i];
                    string saveFileName = fileSavePath + fileName + "_" + p.ToString();
                    string fileSaveFullName = "";
                    switch (Fconstant.pictureFormat)
                    {
                        case Fconstant.picFormat.BMP:
                            fileSaveFullName = saveFileName + ".bmp";
                            bmpDev.Process(PdfFile.Pages[p], fileSaveFullName);
                            break;
                        case Fconstant.picFormat.EMF:
                            fileSaveFullName = saveFileName + ".emf";
                            emfDev.Process(PdfFile.Pages[p], fileSaveFullName);
                            break;
                        case Fconstant.picFormat.GIF:
                            fileSaveFullName = saveFileName + ".gif";
                            gifDev.Process(PdfFile.Pages[p], fileSaveFullName);
                            break;
                        case Fconstant.picFormat.JPG:
                            fileSaveFullName = saveFileName + ".jpg";
                            jpegDev.Process(PdfFile.Pages[p], fileSaveFullName);
                            break;
                        case Fconstant.picFormat.PNG:
                            fileSaveFullName = saveFileName + ".png";
                            pngDev.Process(PdfFile.Pages[p], fileSaveFullName);
                            break;
                        case Fconstant.picFormat.TIF:
                            fileSaveFullName = saveFileName + ".tif";
                            // The intermediate .bmp stays next to the TIF or WMF output.
                            bmpDev.Process(PdfFile.Pages[p], saveFileName + ".bmp");
                            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(saveFileName + ".bmp");
                            bmp.Save(fileSaveFullName, System.Drawing.Imaging.ImageFormat.Tiff);
                            bmp.Dispose();
                            break;
                        case Fconstant.picFormat.WMF:
                            fileSaveFullName = saveFileName + ".wmf";
                            bmpDev.Process(PdfFile.Pages[p], saveFileName + ".bmp");
                            System.Drawing.Bitmap wmp = new System.Drawing.Bitmap(saveFileName + ".bmp");
                            wmp.Save(fileSaveFullName, System.Drawing.Imaging.ImageFormat.Wmf);
                            wmp.Dispose();
                            break;
                    }
                    // The last written image becomes the item's output path, which opens when the
                    // user clicks the result.
                    if (!string.IsNullOrEmpty(fileSaveFullName))
                        ((ItemInfomation)lv.Tag).FileFullConvertPath = fileSaveFullName;
                    Fconstant.memoryDispose(this);
                    // Progress uses the page number, not the loop index. Pages 1, 3 and 5 of 5 on
                    // the span 5–100 report 24, 62 and 100.
                    UpdateProcess(mainInfo, lv, p * (endBar - startBar) / total + startBar);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        /// <summary>
        /// Renders the first page image of each selected worksheet at the chosen format.
        /// </summary>
        public void ExcelToImg(frmMainInfo mainInfo, ListViewItem lv, Aspose.Cells.Workbook cellsFile, bool boolReg, int intFnum, string fileSavePath, string strPages, int startBar, int endBar)
        {

            try
            {
                int intcount = (int)cellsFile.Worksheets.Count;

                if (intcount == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return;
                }
                else
                {
                    int intFnum2 = intcount;
                    if (!boolReg && cellsFile.Worksheets.Count >= intFnum)
                    {
                        intFnum2 = intFnum;
                    }
                    List<int> PageRange = Fpagenum.GetPage(strPages, intFnum2, strappTips);
                    if (PageRange == null || PageRange.Count < 1)
                    {
                        PageRange = new List<int>();
                        for (int i = 1; i <= intFnum2; i++)
                        {
                            PageRange.Add(i);
                        }
                    }
                    
                    string fileName = Path.GetFileNameWithoutExtension(((ItemInfomation)lv.Tag).FileFullPath);

                    Aspose.Pdf.Devices.Resolution resolution = new Aspose.Pdf.Devices.Resolution(300);
                    Aspose.Pdf.Devices.BmpDevice bmpDev = new Aspose.Pdf.Devices.BmpDevice();
                    Aspose.Pdf.Devices.EmfDevice emfDev = new Aspose.Pdf.Devices.EmfDevice();
                    Aspose.Pdf.Devices.GifDevice gifDev = new Aspose.Pdf.Devices.GifDevice();
                    Aspose.Pdf.Devices.JpegDevice jpegDev = new Aspose.Pdf.Devices.JpegDevice(resolution, 100);
                    Aspose.Pdf.Devices.PngDevice pngDev = new Aspose.Pdf.Devices.PngDevice(resolution);
                    Aspose.Pdf.Devices.TiffDevice tiffDev = new Aspose.Pdf.Devices.TiffDevice();

                    for (int i = 0; i < PageRange.Count; i++)
                    {
                        if (mainInfo.isClose)
                            break;
                        while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                        {
                            Application.DoEvents();
                        }
                        if (!mainInfo.lviewFile.Items.Contains(lv))
                        {
                            break;
                        }
                        int p = PageRange[i];

                        string saveFileName = fileSavePath + fileName + "_" + p.ToString();
                        string fileSaveFullName = "";

                        // Page numbers map to 0-based worksheet indexes.
                        Aspose.Cells.Worksheet sheet = cellsFile.Worksheets[p - 1];
                        Aspose.Cells.Rendering.ImageOrPrintOptions op = new Aspose.Cells.Rendering.ImageOrPrintOptions();
                        switch (Fconstant.pictureFormat)
                        {
                            case Fconstant.picFormat.BMP:
                                fileSaveFullName = saveFileName + ".bmp";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                                break;
                            case Fconstant.picFormat.EMF:
                                fileSaveFullName = saveFileName + ".emf";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Emf;
                                break;
                            case Fconstant.picFormat.GIF:
                                fileSaveFullName = saveFileName + ".gif";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                                break;
                            case Fconstant.picFormat.JPG:
                                fileSaveFullName = saveFileName + ".jpg";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                                break;
                            case Fconstant.picFormat.PNG:
                                fileSaveFullName = saveFileName + ".png";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Png;
                                break;
                            case Fconstant.picFormat.TIF:
                                fileSaveFullName = saveFileName + ".tif";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                                break;
                            case Fconstant.picFormat.WMF:
                                fileSaveFullName = saveFileName + ".wmf";
                                op.ImageFormat = System.Drawing.Imaging.ImageFormat.Wmf;
                                break;
                        }

                        Aspose.Cells.Rendering.SheetRender render = new Aspose.Cells.Rendering.SheetRender(sheet, op);
                       // Only the first rendered page of each sheet is saved.
                       System.Drawing.Bitmap bmpTemp = render.ToImage(0);
                        bmpTemp.Save(fileSaveFullName);
                        if (!string.IsNullOrEmpty(fileSaveFullName))
                            ((ItemInfomation)lv.Tag).FileFullConvertPath = fileSaveFullName;
                        Fconstant.memoryDispose(this);
                            UpdateProcess(mainInfo, lv, p * (endBar - startBar) / intFnum2 + startBar);
                    }
                    UpdateProcess(mainInfo, lv, endBar);

                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }


        /// <summary>
        /// EXECL，doc，PPT 文件 转换成 PDF文件　（用Aspose）
        /// </summary>
        private void FileToPDF(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
               
                string outPath = this.outPath;
                string strPages = ((ItemInfomation)lv.Tag).pageRangeSave ?? "";

                strPages = Fpagenum.strMergeNum(strPages, true);

                int StartRate = 5;
                int EndRate = 100;

                if (!strPages.Contains(";"))
                {
                    // The .pdf suffix is added once, so a repeated call leaves the path unchanged.
                    if (!this.outPath.EndsWith(".pdf"))
                        this.outPath += ".pdf";//增大精度，输出结果改为pdf文档
                    if (fileType == ".ppt" || fileType == ".pptx")
                    {
                        PptToPDF(dlg, lv, strPages, StartRate, EndRate);
                    }
                    else if (fileType == ".xls" || fileType == ".xlsx")
                    {
                        XlsToPDF(dlg, lv, strPages, StartRate, EndRate);
                    }
                    else if (fileType == ".doc" || fileType == ".docx")
                    {
                        DocToPDF(dlg, lv, strPages, StartRate, EndRate);
                    }

                    ((ItemInfomation)lv.Tag).FileFullConvertPath = this.outPath;
                }
                else
                {
                    
                    string[] arrayPages = strPages.Split(';');
                    for (int i = 0; i < arrayPages.Length; i++)
                    {
                        arrayPages[i] = Fpagenum.strMergeNum(arrayPages[i], true);
                        this.outPath = outPath + arrayPages[i];

                        StartRate = 95 / arrayPages.Length * i + 5;
                        EndRate = 95 / arrayPages.Length * (i + 1) + 5;
                        if (EndRate >= 100)
                            EndRate = 99;

                        if (!this.outPath.EndsWith(".pdf"))
                            this.outPath += ".pdf";//增大精度，输出结果改为pdf文档

                        if (fileType == ".ppt" || fileType == ".pptx")
                        {
                            PptToPDF(dlg, lv, arrayPages[i], StartRate, EndRate);
                        }
                        else if (fileType == ".xls" || fileType == ".xlsx")
                        {
                            XlsToPDF(dlg, lv, arrayPages[i], StartRate, EndRate);
                        }
                        else if (fileType == ".doc" || fileType == ".docx")
                        {
                            DocToPDF(dlg, lv, arrayPages[i], StartRate, EndRate);
                        }
                    }

                    ((ItemInfomation)lv.Tag).FileFullConvertPath = this.outPath;
                }

                UpdateProcess(mainInfo, lv, 100);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

            Fconstant.memoryDispose(this);
        }

        /// <summary>
        /// 抽取图片
        /// </summary>
        private void FileExtractImg(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                outPath = outPath + "_IMG\\";
                ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;

                if (!Directory.Exists(outPath))
                {
                    Directory.CreateDirectory(outPath);
                }

                if (fileType == ".pdf")
                {
                    PDFGetImg(mainInfo, lv, pdf_doc, new reg().Is_Reg(), 5, outPath);
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

            Fconstant.memoryDispose(this);
        }

        /// <summary>
        /// Saves every embedded image of the selected pages as &lt;name&gt;_&lt;page&gt;_&lt;n&gt;.
        /// When no page yields an image, the file is removed from the list after the "no images"
        /// message.
        /// </summary>
        public void PDFGetImg(frmMainInfo mainInfo, ListViewItem lv, Aspose.Pdf.Document pdfFile, bool boolReg, int intFnum, string fileSavePath)
        {

            try
            {
                int PDFPage = pdfFile.Pages.Count;
                int intFnum2 = PDFPage;
                if (!boolReg && pdfFile.Pages.Count >= intFnum)
                {
                    intFnum2 = intFnum;
                }
                List<int> intPages = Fpagenum.GetPage(((ItemInfomation)lv.Tag).pageRangeSave, intFnum2, strappTips);

                if (intPages == null || intPages.Count < 1)
                {
                    intPages = new List<int>();
                    for (int i = 1; i <= intFnum2; i++)
                    {
                        intPages.Add(i);
                    }
                }

                ErrorMessageArgs va = null;
                bool havePic = false;
                for (int i = 0; i < intPages.Count; i++)
                {
                    
                    if (mainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    int p = intPages[i];
                    // Pages without images do not stop the run. They only prepare the "no images"
                    // event, which is raised at the end when nothing was saved.
                    if (pdfFile.Pages[p].Resources.Images != null && pdfFile.Pages[p].Resources.Images.Count > 0)
                    {
                        Aspose.Pdf.XImageCollection PDFImages = pdfFile.Pages[p].Resources.Images;
                        // The image collection is indexed from 1.
                        for (int gos = 1; gos <= PDFImages.Count; gos++)
                        {
                            if (mainInfo.isClose)
                                break;
                            while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                            {
                                Application.DoEvents();
                            }
                            if (!mainInfo.lviewFile.Items.Contains(lv))
                            {
                                break;
                            }

                            try
                            {
                                Aspose.Pdf.XImage image = PDFImages[gos];

                                MemoryStream inStr = new MemoryStream();
                                // The image is taken through a JPEG stream, so every output format
                                // is converted from a JPEG decode.
                                image.Save(inStr, System.Drawing.Imaging.ImageFormat.Jpeg);

                                System.Drawing.Image imageTemp = System.Drawing.Image.FromStream(inStr);

                                string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                                string fileName = Path.GetFileName(FilePath);
                                // The name is cut at the last dot, so "a.b.pdf" becomes "a.b".
                                int tempInt = fileName.LastIndexOf(".");
                                fileName = fileName.Substring(0, tempInt);

                                string saveFileName = outPath + fileName + "_" + p + "_" + gos;

                                switch (Fconstant.pictureFormat)
                                {
                                    case Fconstant.picFormat.BMP:
                                        imageTemp.Save(saveFileName + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".bmp";
                                        break;
                                    case Fconstant.picFormat.EMF:
                                        imageTemp.Save(saveFileName + ".emf", System.Drawing.Imaging.ImageFormat.Emf);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".emf";
                                        break;
                                    case Fconstant.picFormat.GIF:
                                        imageTemp.Save(saveFileName + ".gif", System.Drawing.Imaging.ImageFormat.Gif);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".gif";
                                        break;
                                    case Fconstant.picFormat.JPG:
                                        imageTemp.Save(saveFileName + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".jpg";
                                        break;
                                    case Fconstant.picFormat.PNG:
                                        imageTemp.Save(saveFileName + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".png";
                                        break;
                                    case Fconstant.picFormat.TIF:
                                        imageTemp.Save(saveFileName + ".tif", System.Drawing.Imaging.ImageFormat.Tiff);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".tif";
                                        break;
                                    case Fconstant.picFormat.WMF:
                                        imageTemp.Save(saveFileName + ".wmf", System.Drawing.Imaging.ImageFormat.Wmf);
                                        ((ItemInfomation)lv.Tag).FileFullConvertPath = saveFileName + ".wmf";
                                        break;
                                }
                                havePic = true;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                        string fileName = Path.GetFileName(FilePath);
                        va = null;
                        string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                        string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_07");
                        strBody = GetINI.strReplace(strBody, "$S", new string[] { fileName });
                        ErrorMessageArgs args = new ErrorMessageArgs(strBody);
                        if (ErrorMessageEvent != null)
                        {
                            va = args;
                        }
                        
                    }
                    // Progress runs from 5 to 99 over the selected pages. For 4 pages, page 2
                    // gives 2·94/4 + 5 = 52.
                    UpdateProcess(mainInfo, lv, (i + 1) * 94 / intPages.Count + 5);
                    Fconstant.memoryDispose(this);
                }

                // The item is removed only when a page lacked images and no image was saved
                // anywhere. The removal also updates the clear button state.
                if (va != null && havePic == false)
                {
                    ErrorMessageEvent(this, va);
                    va = null;
                    mainInfo.diclst.Remove(((ItemInfomation)lv.Tag).FileFullPath);
                    mainInfo.lviewFile.RemoveFile(lv.Index);
                    if (mainInfo.lviewFile.Items.Count < 1)
                    {
                        mainInfo.SetThreeButtonValidate(false);
                    }
                }

                UpdateProcess(mainInfo, lv, 100);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        /// <summary>
        /// Excel文件  转换成 PDF文件　（用Aspose）
        /// </summary>
        private Aspose.Pdf.Document XlsToPDF(Form dlg = null, ListViewItem lv = null, string strPages = null, int StartRate = 5, int EndRate = 100)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                if (excel_doc == null)
                {
                    return null;
                }
                else
                {
                    int docPcount = excel_doc.Worksheets.Count;

                    if (lv.SubItems[2].Text != docPcount.ToString())
                    {
                        lv.SubItems[2].Text = docPcount.ToString();
                    }
                    bool stop = new reg().Is_Reg();
                    // Trial cap: only the first 5 sheets can be selected or rendered.
                    if (!stop && docPcount >= 5)
                    {
                        docPcount = 5;
                    }

                    if (targetFormat == Fconstant.FORMAT.ExcelToPDF)
                    {
                        if (!outPath.EndsWith(".pdf"))
                            outPath += ".pdf";//增大精度，输出结果改为pdf文档
                        ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;
                    }
                    List<int> PageRange = new List<int>();
                    //转换指定页数
                    if (strPages != null && strPages.Length > 0)
                    {
                        PageRange = Fpagenum.GetPage(strPages, docPcount, strappTips);
                    }
                    else
                    {
                        PageRange = Fpagenum.GetPage(((ItemInfomation)lv.Tag).pageRangeSave, docPcount, strappTips);
                    }

                    if (PageRange == null || PageRange.Count < 1)
                    {
                        PageRange = new List<int>();
                        for (int i = 1; i <= docPcount; i++)
                        {
                            PageRange.Add(i);
                        }
                    }

                    Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();
                    Aspose.Cells.PdfSaveOptions excelOption = new Aspose.Cells.PdfSaveOptions(Aspose.Cells.SaveFormat.Pdf)
                    {
                        OnePagePerSheet = true,
                        OptimizationType = Aspose.Cells.Rendering.PdfOptimizationType.Standard,
                        AllColumnsInOnePagePerSheet = true
                    };

                    // All sheets that may be exported are made visible first, which resets the
                    // state left by an earlier group.
                    for (int i = 0; i < docPcount; i++)
                    {
                        excel_doc.Worksheets[i].IsVisible = true;
                    }

                    // Everything except the first selected sheet is hidden. For the range [2,4],
                    // index 0 and indexes 2 onward are hidden, so only sheet 2 (index 1) exports.
                    if (PageRange[0] > 1)
                    {
                        for (int i = 0; i < PageRange[0] - 1; i++)//设置前面的隐藏
                        {
                            excel_doc.Worksheets[i].IsVisible = false;
                        }
                    }
                    // This loop also hides sheets beyond the trial cap, so they never appear in
                    // the output.
                    for (int i = PageRange[0]; i < excel_doc.Worksheets.Count; i++)//设置后面的隐藏
                    {
                        excel_doc.Worksheets[i].IsVisible = false;
                    }

                    for (int i = 0; i < PageRange.Count; i++)
                    {
                        if (mainInfo.isClose)
                            break;
                        while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                        {
                            Application.DoEvents();
                        }
                        if (!mainInfo.lviewFile.Items.Contains(lv))
                        {
                            break;
                        }

                        MemoryStream ms = new MemoryStream();
                        excel_doc.Save(ms, excelOption);
                        pdfResult.Pages.Add(new Aspose.Pdf.Document(ms).Pages);
                        ms.Flush();

                        // Moves the single visible sheet to the next selected one. After sheet 2
                        // is exported, index 3 is shown and index 1 is hidden.
                        if (i < (PageRange.Count - 1))  //显示下一个工作表，隐藏当前工作表
                        {
                            excel_doc.Worksheets[PageRange[i + 1] - 1].IsVisible = true;
                            excel_doc.Worksheets[PageRange[i] - 1].IsVisible = false;
                        }

                        int rate = (i + 1) * (EndRate - StartRate) / PageRange.Count + StartRate;
                        UpdateProcess(mainInfo, lv, rate);
                    }

                    if (targetFormat == Fconstant.FORMAT.ExcelToPDF)
                    {
                        Aspose.Pdf.TextStamp txt = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 1 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp.Length > 0)
                                              ? new Aspose.Pdf.TextStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp) : null;
                        Aspose.Pdf.ImageStamp img = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 2 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp.Length > 0)
                                              ? new Aspose.Pdf.ImageStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp) : null;
                        bllConvert.Fwatermark.PdfWaterMark(pdfResult, txt, img).Save(outPath);

                        //释放内存
                        pdfResult.FreeMemory();
                        pdfResult.Dispose();

                        // Only a full-span call finalises the list item here. In group runs the
                        // caller finalises it.
                        if (EndRate == 100)
                            UpdateLstState(lv, mainInfo);
                    }

                    UpdateProcess(mainInfo, lv, EndRate);
                    Fconstant.memoryDispose(this);
                    return pdfResult;
                }
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
                return null;
            }
        }



        /// <summary>
        /// Word文件  转换成 PDF文件　（用Aspose）
        /// </summary>
        private Aspose.Pdf.Document DocToPDF(Form dlg = null, ListViewItem lv = null, string strPages = null, int StartRate = 5, int EndRate = 100)
        {

            if (word_doc == null)
            {
                return null;
            }
            else
            {
                frmMainInfo mainInfo = dlg as frmMainInfo;
                string file_path = ((ItemInfomation)lv.Tag).FileFullPath;
                Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();

                int docPcount2 = word_doc.PageCount;
                if (lv.SubItems[2].Text != docPcount2.ToString())
                {
                    lv.SubItems[2].Text = docPcount2.ToString();
                }

                // The first measured page count is kept in Count for the caller.
                if (!SetCount)
                {
                    SetCount = true;
                    Count = docPcount2;
                }

                if (docPcount2 == 0)
                {
                    NonePageTips(mainInfo, lv);
                    return pdfResult;
                }
                else
                {

                    // PDF 1.5 with every font embedded and full-quality JPEG images, so the output
                    // does not depend on fonts being installed.
                    Aspose.Words.Saving.PdfSaveOptions wordOption = new Aspose.Words.Saving.PdfSaveOptions()
                    {
                        JpegQuality = 100,
                        Compliance = Aspose.Words.Saving.PdfCompliance.Pdf15,
                        CreateNoteHyperlinks = true,
                        ExportDocumentStructure = true,
                        FontEmbeddingMode = Aspose.Words.Saving.PdfFontEmbeddingMode.EmbedAll,
                        ImageCompression = Aspose.Words.Saving.PdfImageCompression.Jpeg,
                        TextCompression = Aspose.Words.Saving.PdfTextCompression.None
                    };
                    wordOption.SaveFormat = Aspose.Words.SaveFormat.Pdf;

                    // numberDeduction returns the pages to remove, not the pages to keep.
                    string filePageNum = string.Empty;
                    if (strPages != null && strPages.Length > 0)
                    {
                        filePageNum = Fpagenum.numberDeduction(strPages, strappTips, docPcount2);
                    }
                    else
                    {
                        filePageNum = Fpagenum.numberDeduction(((ItemInfomation)lv.Tag).pageRangeSave, strappTips, docPcount2);
                    }

                    // Trial use without a range: pages 6 and beyond are deleted, so only the first
                    // 5 pages stay.
                    bool stop = string.IsNullOrEmpty(filePageNum) && !new reg().Is_Reg() && docPcount2 > 5;

                    List<int> PageRange;
                    if (stop)
                    {
                        PageRange = new List<int>();
                        for (int i = 6; i <= docPcount2; i++)
                        {
                            PageRange.Add(i);
                        }
                    }
                    else
                    {
                        PageRange = Fpagenum.GetPage(filePageNum, docPcount2, strappTips);
                    }

                    MemoryStream ms = new MemoryStream();
                    word_doc.Save(ms, wordOption);
                    pdfResult = new Aspose.Pdf.Document(ms);
                    ms.Flush();
                    if (PageRange != null && PageRange.Count > 0)
                    {
                        // Page numbers are 1-based. Deleting [6,7,8] from an 8-page document
                        // leaves pages 1–5.
                        pdfResult.Pages.Delete(PageRange.ToArray());//页数按照1为起点
                    }

                    if (targetFormat == Fconstant.FORMAT.WordToPDF)
                    {
                        pdfResult.Save(outPath);

                        //释放内存
                        pdfResult.FreeMemory();
                        pdfResult.Dispose();
                        ms.Close();  ////必须要多添加这一句，以减少缓存。关闭内存流 
                        ms.Dispose();  //必须要多添加这一句 

                        Fconstant.memoryDispose(this);

                        Aspose.Pdf.TextStamp txt = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 1 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp.Length > 0)
                                                  ? new Aspose.Pdf.TextStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp) : null;
                        Aspose.Pdf.ImageStamp img = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 2 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp.Length > 0)
                                                  ? new Aspose.Pdf.ImageStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp) : null;
                        // Here the watermark runs only when a stamp is set, by reloading the saved
                        // file and overwriting it.
                        if (txt != null || img != null)
                        {
                            bllConvert.Fwatermark.PdfWaterMark(new Aspose.Pdf.Document(outPath), txt, img
                                ).Save(outPath);
                        }
                        UpdateProcess(mainInfo, lv, EndRate);

                        return null;
                    }
                    else
                    {
                        //释放内存
                        Fconstant.memoryDispose(this);

                        return pdfResult;
                    }
                }
            }

        }

        /// <summary>
        /// Ppt文件  转换成 PDF文件　（用Aspose）
        /// </summary>
        private Aspose.Pdf.Document PptToPDF(Form dlg = null, ListViewItem lv = null, string strPages = null, int StartRate = 5, int EndRate = 100)
        {
            if (ppt_doc == null)
            {
                return null;
            }
            else
            {
                if (targetFormat == Fconstant.FORMAT.PPTToPDF)
                {
                    ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;
                }

                frmMainInfo mainInfo = dlg as frmMainInfo;
                try
                {
                    Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();

                    int docPcount = ppt_doc.Slides.Count;

                    if (lv.SubItems[2].Text != docPcount.ToString())
                    {
                        lv.SubItems[2].Text = docPcount.ToString();
                    }

                    if (docPcount == 0)
                    {
                        NonePageTips(mainInfo, lv);
                        return pdfResult;
                    }
                    else
                    {
                        bool stop = new reg().Is_Reg();
                        // Trial cap: only the first 5 slides can be selected.
                        if (!stop && ppt_doc.Slides.Count >= 5)
                        {
                            docPcount = 5;
                        }

                        List<int> PageRange = new List<int>();
                        //转换指定页数
                        if (strPages != null && strPages.Length > 0)
                        {
                            PageRange = Fpagenum.GetPage(strPages, docPcount, strappTips);
                        }
                        else
                        {
                            PageRange = Fpagenum.GetPage(((ItemInfomation)lv.Tag).pageRangeSave, docPcount, strappTips);
                        }
                            

                        if (PageRange == null || PageRange.Count < 1)
                        {
                            PageRange = new List<int>();
                            for (int i = 1; i <= docPcount; i++)
                            {
                                PageRange.Add(i);
                            }
                        }

                        if (!SetCount)
                        {
                            SetCount = true;
                            Count = ppt_doc.Slides.Count;
                        }

                        for (int i = 0; i < PageRange.Count; i++)
                        {
                            if (mainInfo.isClose)
                                break;
                            while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                            {
                                Application.DoEvents();
                            }
                            if (!mainInfo.lviewFile.Items.Contains(lv))
                            {
                                break;
                            }

                            try
                            {
                                MemoryStream ms = new MemoryStream();
                                int[] pageIndex = new int[] { PageRange[i] };
                                // Slide numbers are passed as given. Each save yields a PDF of
                                // that one slide.
                                ppt_doc.Save(ms, pageIndex, Aspose.Slides.Export.SaveFormat.Pdf);
                                pdfResult.Pages.Add(new Aspose.Pdf.Document(ms).Pages);
                            }
                            catch
                            {
                                // A slide that fails to render is replaced by a blank page, so the
                                // page count stays equal to the number of selected slides.
                                pdfResult.Pages.Add(new Aspose.Pdf.Document().Pages.Add());
                            }

                            // Divides by the capped slide count, not the range length. A range
                            // shorter than the deck ends below EndRate until the final report.
                            UpdateProcess(mainInfo, lv, (i + 1) * (EndRate - StartRate) / docPcount + StartRate);
                        }

                        if (targetFormat == Fconstant.FORMAT.PPTToPDF)
                        {
                            pdfResult.Save(outPath);
                            Aspose.Pdf.TextStamp txt = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 1 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp.Length > 0)
                                                  ? new Aspose.Pdf.TextStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.textStamp) : null;
                            Aspose.Pdf.ImageStamp img = (ZalviTra.bllConvert.Fconstant.g_WaterSettings.int_mode == 2 && ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp.Length > 0)
                                                  ? new Aspose.Pdf.ImageStamp(ZalviTra.bllConvert.Fconstant.g_WaterSettings.imageStamp) : null;
                            bllConvert.Fwatermark.PdfWaterMark(pdfResult, txt, img).Save(outPath);
                            UpdateProcess(mainInfo, lv, EndRate);
                            return null;
                        }
                        else
                        {
                            UpdateProcess(mainInfo, lv, EndRate);
                            Fconstant.memoryDispose(this);
                            return pdfResult;
                        }
                    }
                }
                catch
                {
                    (lv.Tag as ItemInfomation).HasError = true;
                    UpdateProcess(mainInfo, lv, 100);
                    return null;
                }

            }
        }

        /// <summary>
        /// PDF文件  合并成一个文件　（用Aspose）
        /// </summary>
        private void PDFMerge(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            bool start = false;
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                string myDir = Path.GetDirectoryName(outPath);
                string strMerge = GetINI.Language_Load(strLan, "Convert.cs", "MSG_14");
                string mergeFileName = "\\PDF" + strMerge;
                // Name pattern: "PDF<merge>_<name1>_<name2>_<name3>.pdf" in the output folder.
                outPath = myDir + mergeFileName;
                ((ItemInfomation)lv.Tag).FileFullConvertPath = myDir + "\\" + Path.GetFileNameWithoutExtension(mainInfo.lviewFile.Items[mainInfo.lviewFile.Items.Count - 1].SubItems[1].Text) + ".pdf";

                int count = (int)mainInfo.lviewFile.Items.Count;
                int countmax = count > 3 ? 3 : count;
                for (int countt = 0; countt < countmax; countt++)
                {
                    string filePath = ((ItemInfomation)mainInfo.lviewFile.Items[countt].Tag).FileFullPath;

                    outPath = outPath + "_" + Path.GetFileNameWithoutExtension(filePath);
                }
                outPath += ".pdf";
                ((ItemInfomation)lv.Tag).FileFullConvertPath = this.outPath;

                bool stop = new reg().Is_Reg();
                // Trial cap: only the first 5 listed files are merged.
                if (!stop && count >= 5)
                {
                    count = 5;
                }

                Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();
                for (int i = 0; i < count; i++)
                {
                    if (mainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }
                    if (fileType == ".pdf")
                    {
                        start = true;
                        Aspose.Pdf.Document pdfDoc = null;
                        string filePath = ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).FileFullPath;

                        try
                        {
                            pdfDoc = new Aspose.Pdf.Document(filePath);
                        }
                        catch
                        {
                            frmPasswordDlg pwdialog = new frmPasswordDlg(Path.GetFileName(filePath));
                            DialogResult dr = pwdialog.ShowDialog();
                            bool trying = true;
                            // Unlike the constructor, a wrong password here reopens the dialog
                            // until the password works or the user cancels.
                            while (dr == DialogResult.OK && trying)
                            {
                                try
                                {
                                    using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                                    {
                                        pdfDoc = new Aspose.Pdf.Document(fileStream, pwdialog.new_password);
                                        trying = false;
                                    }
                                }
                                catch
                                {
                                    string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                                    string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_04");
                                    MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    dr = pwdialog.ShowDialog();
                                }
                            }

                            if (dr == DialogResult.Cancel || dr.ToString() == "Cancel")
                            {
                                err_msg = String.Empty;
                                string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                                string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_05");
                                MessageBox.Show(strBody, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).HasError = true;
                                UpdateProcess(mainInfo, mainInfo.lviewFile.Items[i], 100);
                                continue;
                            }
                        }

                        int pageCount = pdfDoc.Pages.Count;
                        // Trial cap: at most 5 pages from each file.
                        if (!new reg().Is_Reg())
                        {
                            if (pageCount >= 5)
                                pageCount = 5;
                        }

                        string filePageNum = bllConvert.Fpagenum.strRemoveTrim(((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).pageRangeSave,false);

                        List<int> intPages = Fpagenum.GetPage(
                                                filePageNum
                                                , pageCount, strappTips);

                        err_msg = String.Empty;
                        for (int j = 1; j <= pageCount; j++)
                        {
                            if (mainInfo.isClose)
                                break;
                            while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                            {
                                Application.DoEvents();
                            }
                            if (!mainInfo.lviewFile.Items.Contains(lv))
                            {
                                break;
                            }
                            try
                            {
                                // Without a valid range every page is taken. Otherwise only pages
                                // whose number appears in the range, kept in source order.
                                if (intPages == null || intPages.Count < 1)
                                {
                                    pdfResult.Pages.Add(pdfDoc.Pages[j]);
                                }
                                else
                                {
                                    for (int i2 = 0; i2 < intPages.Count; i2++)
                                    {
                                        if (j == intPages[i2])
                                        {
                                            pdfResult.Pages.Add(pdfDoc.Pages[j]);
                                            break;
                                        }
                                    }
                                }
                                if (!start)
                                { break; }
                            }
                            catch
                            {
                            }
                        }
                        ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).Status = StatusType.Done;
                        ((ItemInfomation)mainInfo.lviewFile.Items[i].Tag).FileFullConvertPath = outPath;
                        UpdateProcess(mainInfo, mainInfo.lviewFile.Items[i], 100);
                        //释放内存
                        Fconstant.memoryDispose(this);
                    }
                }
                pdfResult.Save(outPath);

                pdfResult.FreeMemory();
                pdfResult.Dispose();
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }

        /// <summary>
        /// PDF文件 分割成多个PDF文件　（用Aspose）
        /// </summary>
        private void PDFSplit(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                string oldoutPath = outPath;
                string groupNum = Fpagenum.strMergeNum(((ItemInfomation)lv.Tag).pageRangeSave, true);//转换为集合
                string outFileName = string.Empty;
                int docPcount = pdf_doc.Pages.Count;
                if (lv.SubItems[2].Text != docPcount.ToString())
                {
                    lv.SubItems[2].Text = docPcount.ToString();
                }

                bool stop = new reg().Is_Reg();
                // Trial cap: at most 5 pages are considered by every split mode.
                if (!stop && docPcount >= 5)
                {
                    docPcount = 5;
                }

                string strAll = GetINI.Language_Load(strLan, "Convert.cs", "MSG_11");
                if (groupNum != string.Empty && !groupNum.Contains(strAll))
                {
                        string[] groups = groupNum.Split(';');
                        for (int groupIndex = 0; groupIndex < groups.Length; groupIndex++)
                        {
                            if (mainInfo.isClose)
                                break;
                            while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                            {
                                Application.DoEvents();
                            }
                            if (!mainInfo.lviewFile.Items.Contains(lv))
                            {
                                break;
                            }

                            outFileName = groups[groupIndex];
                            // Each output is named after the base path plus its group text.
                            // PDFSplit_File then adds "_split.pdf".
                            outPath = oldoutPath + outFileName;
                            PDFSplit_File(outFileName, groupIndex + 1, groups.Length, dlg, fileType, lv);
                        }
                        UpdateProcess(mainInfo, lv, 100);
                }
                else
                {
                    switch (Fconstant.g_splitsettings.split_page_mode)
                    {
                        case Fconstant.tsplitpagemode.间隔:
                            // pe stays 1, so this mode writes one file per page.
                            for (int p = 1, pe = 1; p <= docPcount; p = p + pe)
                            {
                                if (mainInfo.isClose)
                                    break;
                                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    Application.DoEvents();
                                }
                                if (!mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    break;
                                }

                                outFileName = Fpagenum.analyzeInterval(p, docPcount, pe);
                                outPath = oldoutPath + outFileName;
                                PDFSplit_File(outFileName, p, docPcount, dlg, fileType, lv);
                            }
                            break;
                        case Fconstant.tsplitpagemode.奇偶页:
                            for (int p = 1; p <= docPcount; p++)
                            {
                                if (mainInfo.isClose)
                                    break;
                                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    Application.DoEvents();
                                }
                                if (!mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    break;
                                }

                                // analyzeOddEven gives an empty name for pages that this mode
                                // skips. Those pages produce no file.
                                outFileName = Fpagenum.analyzeOddEven(p, true);
                                if (outFileName != string.Empty)
                                {
                                    outPath = oldoutPath + outFileName;
                                    PDFSplit_File(outFileName, p, docPcount, dlg, fileType, lv);
                                }
                            }
                            break;
                        case Fconstant.tsplitpagemode.倒序:

                            for (int p = 1; p <= docPcount; p++)
                            {
                                if (mainInfo.isClose)
                                    break;
                                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    Application.DoEvents();
                                }
                                if (!mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    break;
                                }
                                // A single-page document has nothing to reorder. The item is
                                // finalised without output.
                                if (docPcount == 1)
                                {
                                    UpdateLstState(lv, mainInfo);
                                    break;
                                }

                                outFileName = Fpagenum.analyzeOddEven(p, false);
                                if (outFileName != string.Empty)
                                {
                                    outPath = oldoutPath + outFileName;
                                    PDFSplit_File(outFileName, p, docPcount, dlg, fileType, lv);
                                }
                            }
                            break;
                        case Fconstant.tsplitpagemode.每几页:

                            string[] arrayGroup = groupNum.Split(';');
                            for (int i = 0; i < arrayGroup.Length; i++)
                            {
                                if (mainInfo.isClose)
                                    break;
                                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    Application.DoEvents();
                                }
                                if (!mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    break;
                                }
                                arrayGroup[i] = Fpagenum.strMergeNum(arrayGroup[i], true);
                                outFileName = arrayGroup[i];
                                outPath = oldoutPath + outFileName;
                                PDFSplit_File(outFileName, i + 1, arrayGroup.Length, dlg, fileType, lv);
                            }


                            break;
                        case Fconstant.tsplitpagemode.间隔页:
                            // Step size from the settings. Each pass starts a new file at p, p+N,
                            // p+2N, and so on.
                            int requestNum = Fconstant.g_splitsettings.split_page_interval;
                            for (int p = 1; p <= docPcount; p = p + requestNum)
                            {
                                if (mainInfo.isClose)
                                    break;
                               
                                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    Application.DoEvents();
                                }
                                if (!mainInfo.lviewFile.Items.Contains(lv))
                                {
                                    break;
                                }

                                outFileName = Fpagenum.analyzeInterval(p, docPcount, requestNum);

                                // An empty name from analyzeInterval ends the split and finalises
                                // the item.
                                if (string.IsNullOrEmpty(outFileName))
                                {
                                    UpdateLstState(lv, mainInfo);
                                    break;
                                } 
                                outPath = oldoutPath + outFileName;
                                PDFSplit_File(outFileName, p, docPcount, dlg, fileType, lv);
                            }
                            break;
                    }
                    UpdateProcess(mainInfo, lv, 100);
                }
                outPath = oldoutPath;

                // Column 3 shows the range used, or the localised "all" when none was given.
                lv.SubItems[3].Text = groupNum == string.Empty ? strAll : groupNum;
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }
        }

        /// <summary>
        /// Writes one split file with the pages of PageNum. A page beyond the allowed count shows a
        /// warning and cancels this file's save.
        /// </summary>
        private void PDFSplit_File(string PageNum, int splitNo, int splitCount, Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            bool start = false;
            frmMainInfo mainInfo = dlg as frmMainInfo;
            outPath += "_split.pdf";
            ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;

            int biaoji = 0;
            int PdfPcount = pdf_doc.Pages.Count;
            int PdfPcount2 = PdfPcount;
            if (!new reg().Is_Reg() && pdf_doc.Pages.Count >= 5)
            {
                PdfPcount2 = 5;
            }

            List<int> intPages = Fpagenum.GetPage(PageNum, PdfPcount2, strappTips);
            if (intPages == null || intPages.Count < 1)
            {
                intPages = new List<int>();
                // An empty range falls back to every page of the source, not the trial-capped
                // count.
                for (int i = 1; i <= PdfPcount; i++)
                {
                    intPages.Add(i);
                }
            }
            if (!SetCount)
            {
                SetCount = true;
                Count = PdfPcount;
            }

            Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();
            for (int i = 0, j = 1; i < intPages.Count; i++, j++)
            {
                start = true;
                if (mainInfo.isClose)
                    break;
                while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                {
                    Application.DoEvents();
                }
                if (!mainInfo.lviewFile.Items.Contains(lv))
                {
                    break;
                }

                int temNum = intPages[i];
                if (temNum > PdfPcount2)
                {
                    string FilePath = ((ItemInfomation)lv.Tag).FileFullPath;
                    string fileName = Path.GetFileName(FilePath);
                    string strErrorMsg = GetINI.Language_Load(strLan, "Convert.cs", "MSG_01");
                    string strBody = GetINI.Language_Load(strLan, "Convert.cs", "MSG_10");
                    strBody = GetINI.strReplace(strBody, "$S", new string[] { PdfPcount2.ToString() });
                    MessageBox.Show(strBody + "\r\n\r\n" + fileName, strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    start = false;
                    break;
                }
                else
                {
                    pdfResult.Pages.Add(pdf_doc.Pages[intPages[i]]);
                }
            }

            if (start)
            {
                pdfResult.Save(outPath);
            }

            //释放内存
            pdfResult.FreeMemory();
            pdfResult.Dispose();

            // biaoji is always 0, so progress runs from 5 to 99 by split number. The 3rd of 4
            // splits gives 3·94/4 + 5 = 75.
            if (biaoji == 50)
            {
                UpdateProcess(mainInfo, lv, splitNo * 49 / splitCount + 50);
            }
            else
            {
                UpdateProcess(mainInfo, lv, splitNo * 94 / splitCount + 5);
            }
        }


        /// <summary>
        /// PDF文件 解密为一个正常pdf文件　（用Aspose）
        /// </summary>
        private void PDFDecode(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                string strDecode = GetINI.Language_Load(strLan, "Convert.cs", "MSG_09");
                outPath = outPath + "_PDF" + strDecode + ".pdf";
                ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;
                Aspose.Pdf.Document pdfDoc = null;
                int intRate = 0;
                if (fileType == ".pdf")
                {
                    pdfDoc = pdf_doc;
                    intRate = 0;
                }

                int docPcount = pdfDoc.Pages.Count;
                if (lv.SubItems[2].Text != docPcount.ToString())
                {
                    lv.SubItems[2].Text = docPcount.ToString();
                }

                int docPcount2 = docPcount;
                if (!new reg().Is_Reg() && pdfDoc.Pages.Count >= 5)
                {
                    docPcount2 = 5;
                }

                List<int> PageRange = Fpagenum.GetPage(((ItemInfomation)lv.Tag).pageRangeSave, docPcount2, strappTips);

                if (PageRange == null || PageRange.Count < 1)
                {
                    PageRange = new List<int>();
                    for (int i = 1; i <= docPcount2; i++)
                    {
                        PageRange.Add(i);
                    }
                }

                // The loaded source is decrypted in place before the pages are copied into the
                // unencrypted result.
                pdfDoc.Decrypt();

                Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();
                for (int i = 0, j = 1; i < PageRange.Count; i++, j++)
                {
                    if (mainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }

                    int p = PageRange[i];
                    pdfResult.Pages.Add(pdfDoc.Pages[p]);
                    if (intRate == 50)
                    {
                        // With intRate fixed at 0 here, progress runs from 5 to 99 by page count.
                        UpdateProcess(mainInfo, lv, j * 49 / docPcount2 + 50);
                    }
                    else
                    {
                        UpdateProcess(mainInfo, lv, j * 94 / docPcount2 + 5);
                    }
                    Fconstant.memoryDispose(this);
                }
                pdfResult.Save(outPath);

                //释放内存
                pdfResult.FreeMemory();
                pdfResult.Dispose();
                Fconstant.memoryDispose(this);
                pdfDoc.FreeMemory();
                pdfDoc.Dispose();
                UpdateProcess(mainInfo, lv, 100);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        /// <summary>
        ///PDF文件 压缩处理， 精减文件容量(PDF优化器)　（用Aspose）
        /// </summary>
        private void PDFCompress(Form dlg = null, string fileType = null, ListViewItem lv = null)
        {
            frmMainInfo mainInfo = dlg as frmMainInfo;
            try
            {
                string strCompress = GetINI.Language_Load(strLan, "Convert.cs", "MSG_08");
                outPath = outPath + "_PDF" + strCompress + ".pdf";
                ((ItemInfomation)lv.Tag).FileFullConvertPath = outPath;
                Aspose.Pdf.Document pdfDoc = null;
                int intRate = 0;
                if (fileType == ".pdf")
                {
                    pdfDoc = pdf_doc;
                    intRate = 0;
                }

                Aspose.Pdf.Document pdfResult = new Aspose.Pdf.Document();

                int docPcount = pdfDoc.Pages.Count;
                if (lv.SubItems[2].Text != docPcount.ToString())
                {
                    lv.SubItems[2].Text = docPcount.ToString();
                }

                List<int> PageRange = Fpagenum.GetPage(((ItemInfomation)lv.Tag).pageRangeSave, new reg().Is_Reg() ? docPcount : Math.Min(5, docPcount), strappTips);

                if (PageRange == null || PageRange.Count < 1)
                {
                    PageRange = new List<int>();
                    for (int i = 1; i <= docPcount; i++)
                    {
                        PageRange.Add(i);
                    }
                }

                int intFnum = docPcount;
                if (!new reg().Is_Reg())
                {
                    if (pdfDoc.Pages.Count >= 5)
                        intFnum = 5;
                }

                pdfDoc.Decrypt();

                // The loop runs to the trial-capped count, not the range length. A page whose
                // index fails to resolve is skipped.
                for (int i = 0; i < intFnum; i++)
                {
                    if (mainInfo.isClose)
                        break;
                    while (((ItemInfomation)lv.Tag).Status == StatusType.Pause && mainInfo.lviewFile.Items.Contains(lv))
                    {
                        Application.DoEvents();
                    }
                    if (!mainInfo.lviewFile.Items.Contains(lv))
                    {
                        break;
                    }

                    try
                    {
                        int p = PageRange[i];
                        pdfResult.Pages.Add(pdfDoc.Pages[p]);
                    }
                    catch
                    {
                        continue;
                    }

                    if (intRate == 50)
                    {
                        UpdateProcess(mainInfo, lv, (i + 1) * 49 / intFnum + 50);
                    }
                    else
                    {
                        // The offset 4 makes the last page land on 98 (94 + 4).
                        UpdateProcess(mainInfo, lv, (i + 1) * 94 / intFnum + 4);
                    }
                    Fconstant.memoryDispose(this);
                }

                // Duplicate streams are shared and unused objects dropped before saving, which
                // makes the file smaller without removing fonts.
                pdfResult.OptimizeResources(new Aspose.Pdf.Document.OptimizationOptions
                {
                    LinkDuplcateStreams = true,
                    RemoveUnusedObjects = true,
                    RemoveUnusedStreams = true,
                    AllowReusePageContent = true,
                    UnembedFonts = false,
                    CompressImages = true,
                    ImageQuality = 30
                });
                pdfResult.Save(outPath);

                Fconstant.memoryDispose(this);
                pdfDoc.FreeMemory();
                UpdateProcess(mainInfo, lv, 100);
            }
            catch
            {
                (lv.Tag as ItemInfomation).HasError = true;
                UpdateProcess(mainInfo, lv, 100);
            }

        }

        public bool Can_work()
        {
            return file_can_work;
        }

        /// <summary>
        /// Releases only the source stream. The loaded documents stay usable.
        /// </summary>
        public void Close()
        {
            try
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            catch
            { }
        }

        public string Get_err_msg()
        {
            return err_msg;
        }
        /// <summary>
        /// Finalises a list row as done or error from its HasError flag, and removes it from the
        /// active dictionary. When every row has finished and the queue is empty, the clear-list
        /// controls are enabled again.
        /// </summary>
        public void UpdateLstState(ListViewItem lv, frmMainInfo mainInfo)
        {
            if (!(lv.Tag as ItemInfomation).HasError)
            {
                (lv.Tag as ItemInfomation).Status = StatusType.Done;
            }
            else
            {
                (lv.Tag as ItemInfomation).Status = StatusType.Error;
            }
            mainInfo.diclst.Remove((lv.Tag as ItemInfomation).FileFullPath);
            if (mainInfo.lviewFile.IsAllFinished && mainInfo.fileQueue.Count == 0)
            {
                mainInfo.picClearList.Enabled = true;
                mainInfo.lblClearListTxt.Enabled = true;
                mainInfo.lviewFile.Invalidate();
            }
        }
        /// <summary>
        /// Sends progress for the row to the form. Reporting exactly 100 also finalises the row, so
        /// 100 must be sent only once the file is finished.
        /// </summary>
        public void UpdateProcess(frmMainInfo frmmainInfo, ListViewItem lvItem, int intProcess)
        {
            frmmainInfo.UpdateProcess(new TempClass(lvItem.Index, intProcess));
            if (intProcess == 100)
            {
                UpdateLstState(lvItem, frmmainInfo);
            }
        }



        /// <summary>
        /// Loads the native library into the shared static handle. On failure the handle stays
        /// zero, and GetAddress then returns null.
        /// </summary>
        public static void LoadLib(string dllPath)
        {
            instance = LoadLibrary(dllPath);
            if (instance == IntPtr.Zero)
            {
                Console.WriteLine("加载dll失败!");
            }
        }

        /// <summary>
        /// Returns null when the export is missing, so callers can skip the call instead of
        /// invoking a null pointer.
        /// </summary>
        static Delegate GetAddress(string functionName, Type t)
        {
            IntPtr address = GetProcAddress(instance, functionName);
            if (address == IntPtr.Zero)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static void FreeLib()
        {
            FreeLibrary(instance);
        }

        /// <summary>
        /// Runs only when Dispose was not called. It releases nothing managed, because disposing is
        /// false.
        /// </summary>
        ~Convert()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Releases the loaded documents and the source stream once. disposed is set on every call,
        /// so repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (pdf_doc != null) pdf_doc.Dispose();
                        if (excel_doc != null) excel_doc.Dispose();
                        if (ppt_doc != null) ppt_doc.Dispose();
                        if (fileStream != null) fileStream.Dispose();
                    }
                }
                finally
                {
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources.
            Dispose(true);

            // Tell the GC that the Finalize process no longer needs
            // to be run for this object.
            GC.SuppressFinalize(this);
        }

    }

}
