/*
 * Converts a PDF document to an HTML file at a given path. Callers set both properties before
 * running pdf_to_html_callback. When the reg check returns false, pages after the fifth are
 * removed first.
 */
using System;

namespace ZalviTra.WinForm
{
    public class ThreadPar
    {
        private string _outfilePath = string.Empty;
        private Aspose.Pdf.Document _pdfDochtml = new Aspose.Pdf.Document();

        public string outfilePath
        {
            set { _outfilePath = value; }
            get { return _outfilePath; }
        }

        public Aspose.Pdf.Document pdfDochtml
        {
            set { _pdfDochtml = value; }
            get { return _pdfDochtml; }
        }

        /// <summary>
        /// 与线程绑定的函数，不可改变函数的名称
        /// 主要用来异步方式生成文件   
        /// Aspose文档转换成HTML时，通过此函数进行转换处理
        /// </summary>
        public void pdf_to_html_callback()
        {
            ZalviTra.bllBase.reg r = new ZalviTra.bllBase.reg();
            if (!r.Is_Reg())
            {
                if (pdfDochtml.Pages.Count > 5)
                {
                    // The array gets one slot for each page from 6 to the last, and j is its
                    // 1-based index. For 8 pages the length is 3 and the array becomes {6, 7, 8}.
                    Int32[] pageNumbers = new Int32[pdfDochtml.Pages.Count - 5];
                    Int32 pageNo = 6;
                    Int32 j = 1;
                    while (pageNo <= pdfDochtml.Pages.Count)
                    {
                        pageNumbers[j - 1] = pageNo;
                        pageNo++;
                        j++;
                    }
                    // A failed delete is ignored, so the save below still runs.
                    try
                    {
                        pdfDochtml.Pages.Delete(pageNumbers);
                    }
                    catch
                    {
                    }
                } 
            }
            //执行转换操作
            pdfDochtml.Save(outfilePath, Aspose.Pdf.SaveFormat.Html);
        }
    }
}
