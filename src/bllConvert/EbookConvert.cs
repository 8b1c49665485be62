using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZalviTra.bllBase;

namespace ZalviTra.bllConvert
{
    /// <summary>
    /// 电子书转换：调用 Calibre 的 ebook-convert（frmMainInfo.downloadEbookCore 检查的位置）
    /// </summary>
    public class EbookConvert
    {
        private const string ebookConvertExe = "C:\\Calibre2\\ebook-convert.exe";

        /// <summary>
        /// 把 srcPath 转成 outPath + strFormat（如 ".epub"），返回输出文件；失败时抛出异常。
        /// 试用版只转换 PDF 的前 5 页
        /// </summary>
        public string EBOOK(string srcPath, string strFormat, string outPath, ListViewItem lv)
        {
            string outFile = outPath + strFormat;
            string inFile = srcPath;
            string tempFile = null;
            // Only PDF input is trimmed, and only when not registered. Other formats are converted
            // whole.
            if (Path.GetExtension(srcPath).ToLower() == ".pdf" && !new reg().Is_Reg())
            {
                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(srcPath);
                int count = pdfDoc.Pages.Count;
                if (count > 5)
                {
                    List<int> pages = new List<int>();
                    // Pages are 1-based, so deleting 6..count leaves pages 1 to 5.
                    for (int i = 6; i <= count; i++)
                        pages.Add(i);
                    pdfDoc.Pages.Delete(pages.ToArray());
                    string tempFolder = Path.Combine(Application.StartupPath, "Temp");
                    Directory.CreateDirectory(tempFolder);
                    // A GUID name keeps simultaneous conversions from overwriting each other in
                    // the shared Temp folder.
                    tempFile = Path.Combine(tempFolder, Guid.NewGuid().ToString() + ".pdf");
                    pdfDoc.Save(tempFile);
                    inFile = tempFile;
                }
                pdfDoc.Dispose();
            }
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = ebookConvertExe;
                // Both paths are quoted so that spaces in them survive as single arguments.
                proc.StartInfo.Arguments = "\"" + inFile + "\" \"" + outFile + "\"";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                proc.WaitForExit();
                // A zero exit code is not enough; the output file must also exist.
                if (proc.ExitCode != 0 || !File.Exists(outFile))
                    throw new Exception("ebook-convert " + proc.ExitCode);
            }
            finally
            {
                // Runs even when conversion throws. Only the trimmed copy is removed, never
                // srcPath.
                if (tempFile != null)
                    File.Delete(tempFile);
            }
            return outFile;
        }
    }
}
