/*
 * Handles the file list's context-menu commands (start, stop, clear, page ranges, watermark,
 * picture format, second conversion), manual page-range edits, a background update check, and the
 * worker loop that converts queued files. Rows reach the workers through fileQueue, a queue of
 * ListViewItems whose Tag is an ItemInfomation; each WorkThread takes one row at a time under a
 * lock on fileQueue, checks it, builds a Convert and calls SaveConvert, then refreshes the
 * clear-list and animation controls. The workers share fileQueue, diclst, dicThreadManagement,
 * isStart, NeedToPop and the form-wide format and convertToFormat with the menu handlers here.
 * clearListView and stopConversion act on that shared state and on the thread array.
 * statisticsPost sends one request and then starts DownloadFile_Quiet on a new thread, which may
 * download an updater, run it and end the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZalviTra.bllBase;
using ZalviTra.bllSkinForm;
using ZalviTra.bllConvert;
using System.Net;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        #region === 01、界面操作相关事件 ===
        //当手动编辑pages时调用
        private void resetPageSet()
        {
            // With no row selected the page panel is hidden and nothing else runs; every later
            // step reads SelectedItems[0].
            if (lviewFile.SelectedItems.Count < 1)
            {
                pltext.Visible = false;
                return;
            }
            else
            {
                // Subitem 2 holds the page count as text, and Convert.ToInt32 throws on text that
                // is not a number. Unregistered copies cap the count at 5 before validation, so
                // for a 12-page file a range that goes past page 5 fails the check below.
                int pageCount = System.Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                if (!Program.appIsReg && pageCount >= 5)
                    pageCount = 5;

                string strRang = uctblPage.Text;
                uctblPage.Text = strRang; //不加出现未知字符                
                // The range goes through Fpagenum.strMergeNum and must then be non-empty, pass
                // VerifyNumber and pass verifyValidate against pageCount; failing any one of the
                // three takes the reset branch.
                strRang = Fpagenum.strMergeNum(strRang, true);
                if (strRang.Length == 0 || !Fpagenum.VerifyNumber(strRang, true)
                    || !Fpagenum.verifyValidate(iniLanguage, Name, AccessibleName, strRang, pageCount))
                {
                    // On a bad range the box and the list cell both show the MSG_04 language text,
                    // and pageRangeSave is set to "", so the row keeps no custom range;
                    // multi-selection is also turned off.
                    uctblPage.Text = GetINI.Language_Load(iniLanguage, Name, "MSG_04");                    
                    lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, Name, "MSG_04");
                    ((ItemInfomation)lviewFile.SelectedItems[0].Tag).pageRangeSave = "";
                    this.pltext.Visible = false;
                    lviewFile.MultiSelect = false;
                }
                else
                {
                    // The box text read here, before the second strMergeNum pass, is what gets
                    // stored in pageRangeSave, and only when it differs from the MSG_04 text.
                    string str = uctblPage.Text;
                    if (str != GetINI.Language_Load(iniLanguage, Name, "MSG_04") 
                        && lviewFile.SelectedItems.Count > 0)
                    {
                        ((ItemInfomation)lviewFile.SelectedItems[0].Tag).pageRangeSave = str;
                    }

                    strRang = Fpagenum.strMergeNum(strRang, true);
                    uctblPage.Text = strRang;                    
                    lviewFile.SelectedItems[0].SubItems[3].Text = strRang;
                    // For a range longer than 10 characters the full text goes to the tooltips of
                    // both the box and its panel, and the list cell shows GetFirstString of the
                    // range with line breaks removed and 10 passed as its length; shorter ranges
                    // leave the cell at the full text and point the tooltips at the box's
                    // background text.
                    if (uctblPage.Text.Length > 10)
                    {
                        toolTip1.SetToolTip(uctblPage, uctblPage.Text);
                        toolTip1.SetToolTip(pltext, uctblPage.Text);
                        string pageText = Fpagenum.strMergeNum(uctblPage.Text.Replace("\r\n", string.Empty), true);
                        lviewFile.SelectedItems[0].SubItems[3].Text
                            = pubMethod.GetFirstString(pageText, 10);
                    }
                    else
                    {
                        toolTip1.SetToolTip(uctblPage, uctblPage.BackGroundText);
                        toolTip1.SetToolTip(pltext, uctblPage.BackGroundText);
                    }
                }
            }
        }

        /// <summary>
        /// Dragging files over the step picture enables the three main buttons and hides the
        /// picture.
        /// </summary>
        private void picConvertstep_DragEnter(object sender, DragEventArgs e)
        {
            SetThreeButtonValidate(true);
            picConvertstep.Visible = false;
        }

        //仅获取文件名，或取得后缀名
        private string returnFileName(string fileNameAll, bool isFrontName)
        {
            // The name is split at its last dot, so "a.b.pdf" gives "a.b" with isFrontName true
            // and "pdf" with it false. A name with no dot gives i = -1, and Substring(0, -1)
            // throws ArgumentOutOfRangeException.
            int i = fileNameAll.LastIndexOf(".");
            string fileFrontName = fileNameAll.Substring(0, i);
            string fileRearName = fileNameAll.Substring(i + 1, fileNameAll.Length - i - 1);
            if (isFrontName)
            {
                return fileFrontName;
            }
            else
            {
                return fileRearName;
            }
        }
        #endregion

        #region === 02、流程控制菜单操作事件 ===
        private void tsmiStart_Click(object sender, EventArgs e)
        {
            // Work starts only when a row is selected and VerifyList returns false for that row's
            // index. An unregistered copy with more than 5 rows in a merge mode (File2PDF with the
            // merge option checked, or AutoMerge) goes to RegMerge instead of startConversion.
            if (lviewFile.SelectedItems.Count > 0 && !VerifyList(lviewFile.SelectedItems[0].Index))
            {
                if (!Program.appIsReg && lviewFile.Items.Count > 5 && 
                    ((format == Fconstant.FORMAT.File2PDF && rbtnMergeY.Checked)
                    || format == Fconstant.FORMAT.AutoMerge))
                RegMerge();
                else
                    startConversion();
            }
        }

        /// <summary>
        /// tsmiPageSet_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPageSet_Click(object sender, EventArgs e)
        {
            // Each handled format opens its own settings dialog, passing the page count and file
            // name through pageCount and AccessibleName; the dialog returns the range in Tag,
            // preset to "" so an unchanged Tag reads as empty.
            if (lviewFile.SelectedItems.Count > 0)
            {  
                if (format == Fconstant.FORMAT.File2CDR)
                {
                    frmMain01Setting01 frm1 = new frmMain01Setting01();
                    frm1.StartPosition = FormStartPosition.CenterParent;                    
                    frm1.Tag = "";                    
                    frm1.pageCount = System.Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    frm1.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;
                    
                    DialogResult drs = frm1.ShowDialog();
                    if (drs == DialogResult.OK)
                    {
                        // On OK an empty Tag only puts the MSG_04 text in the cell and leaves
                        // pageRangeSave as it was; a non-empty Tag is shown in the cell and saved
                        // on the row.
                        if (frm1.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, Name, "MSG_04");
                        }
                        else
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm1.Tag.ToString();
                            ((ItemInfomation)lviewFile.SelectedItems[0].Tag).pageRangeSave = frm1.Tag.ToString();
                        }
                    }
                }
                // This block and the next are separate ifs rather than else-ifs, but the formats
                // they test do not overlap, so at most one dialog opens per click.
                if (format == Fconstant.FORMAT.AutoMerge)
                {
                    frmMain01Setting02 frm1 = new frmMain01Setting02();
                    frm1.StartPosition = FormStartPosition.CenterParent;                    
                    frm1.Tag = "";                    
                    frm1.pageCount = System.Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    frm1.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;
                    
                    DialogResult drs = frm1.ShowDialog();
                    if (drs == DialogResult.OK)
                    {
                        if (frm1.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, Name, "MSG_04");
                        }
                        else
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm1.Tag.ToString();
                            ((ItemInfomation)lviewFile.SelectedItems[0].Tag).pageRangeSave = frm1.Tag.ToString();
                        }
                    }
                }
                //其他模式
                if (format == Fconstant.FORMAT.File2WORD || format == Fconstant.FORMAT.File2EXCEL
                    || format == Fconstant.FORMAT.File2PPT || format == Fconstant.FORMAT.File2HTML
                    || format == Fconstant.FORMAT.File2TXT || format == Fconstant.FORMAT.File2IMG
                    || format == Fconstant.FORMAT.WordToPDF || format == Fconstant.FORMAT.ExcelToPDF
                    || format == Fconstant.FORMAT.PPTToPDF || format == Fconstant.FORMAT.File2CHM)
                {
                    // Only this branch guards the parse: a count that is not a number shows MSG_31
                    // and returns before the dialog opens, while the CDR and AutoMerge branches
                    // parse without a guard.
                    int pageCount = 0;
                    try
                    {
                        pageCount = System.Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    }
                    catch
                    {
                        string Str = GetINI.Language_Load(iniLanguage, Name, "MSG_31");
                        MessageBox.Show(Str);
                        return;
                    }

                    frmMain01Setting03 frm1 = new frmMain01Setting03();
                    frm1.StartPosition = FormStartPosition.CenterParent;                    
                    frm1.Tag = "";                    
                    frm1.pageCount = pageCount;
                    frm1.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;
                                        
                    DialogResult drs = frm1.ShowDialog();
                    if (drs == DialogResult.OK)
                    {
                        if (frm1.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, Name, "MSG_04");
                        }
                        else
                        {                            
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm1.Tag.ToString();
                            ((ItemInfomation)lviewFile.SelectedItems[0].Tag).pageRangeSave = frm1.Tag.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// tsmiAddWater_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAddWater_Click(object sender, EventArgs e)
        {
            // The watermark dialog is offered for the PDF-producing formats and File2JzDh only,
            // and its DialogResult is not read here.
            if (lviewFile.SelectedItems.Count > 0 && (format == Fconstant.FORMAT.File2PDF ||
                format == Fconstant.FORMAT.WordToPDF || format == Fconstant.FORMAT.ExcelToPDF ||
                format == Fconstant.FORMAT.PPTToPDF ||
                format == Fconstant.FORMAT.File2JzDh))
            {
                frmWatermark frm1 = new frmWatermark();
                frm1.StartPosition = FormStartPosition.CenterParent;                
                frm1.Tag = "";                
                frm1.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;
                                
                frm1.ShowDialog();
            }
        }
        private void tsmiClear_Click(object sender, EventArgs e)
        {
            clearListView();
        }
        private void tsmiStop_Click(object sender, EventArgs e)
        {
            stopConversion();
        }
        #endregion

        #region === 03、格式转换相关操作菜单 ===
        //转换生成图片格式
        private void tsmiPicFormat_Click(object sender, EventArgs e)
        {
            // One handler serves every picture-format item, so the sender's Name selects the value
            // of the static Fconstant.pictureFormat; a name outside the listed cases falls back to
            // JPEG.
            ToolStripMenuItem tsmiTemp = (ToolStripMenuItem)sender;
            string nameText = tsmiTemp.Name;
            switch (nameText)
            {
                case "tsmiPicBMP": Fconstant.pictureFormat = Fconstant.picFormat.BMP; break;
                case "tsmiPicEMF": Fconstant.pictureFormat = Fconstant.picFormat.EMF; break;
                case "tsmiPicGIF": Fconstant.pictureFormat = Fconstant.picFormat.GIF; break;
                case "tsmiPicJPG": Fconstant.pictureFormat = Fconstant.picFormat.JPEG; break;
                case "tsmiPicPNG": Fconstant.pictureFormat = Fconstant.picFormat.PNG; break;
                case "tsmiPicTIF": Fconstant.pictureFormat = Fconstant.picFormat.TIFF; break;
                case "tsmiPicWMF": Fconstant.pictureFormat = Fconstant.picFormat.WMF; break;
                default: Fconstant.pictureFormat = Fconstant.picFormat.JPEG;
                    break;
            }
        }
        //二次转化格式
        private void tsmiConvertFormat_Click(object sender, EventArgs e)
        {
            // Needs a selected row, since it reads SelectedItems[0], and acts only on rows whose
            // status is Ready; a menu name outside the cases does nothing.
            int rowNum = lviewFile.SelectedItems[0].Index;
            ToolStripMenuItem tsmiTemp = (ToolStripMenuItem)sender;

            ItemInfomation item = (ItemInfomation)lviewFile.Items[rowNum].Tag;
            if (item.Status == StatusType.Ready)
            {
                switch (tsmiTemp.Name)
                {
                    // convertToFormat is a single form-wide value, so WorkThread converts every
                    // row that has a ConvertFormat to whichever format was picked last, not one
                    // kept per row.
                    case "tsmiConvertWord": convertToFormat = Fconstant.FORMAT.File2WORD;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2WORD"); break;
                    case "tsmiConvertExcel": convertToFormat = Fconstant.FORMAT.File2EXCEL;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2EXCEL"); break;
                    case "tsmiConvertPic": convertToFormat = Fconstant.FORMAT.File2IMG;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2IMG"); break;
                    case "tsmiConvertHtml": convertToFormat = Fconstant.FORMAT.File2HTML;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2HTML"); break;
                    case "tsmiConvertPpt": convertToFormat = Fconstant.FORMAT.File2PPT;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2PPT"); break;
                    case "tsmiConvertTxt": convertToFormat = Fconstant.FORMAT.File2TXT;
                        lviewFile_OnStatusButtonClicked(rowNum, StatusType.Ready, "File2TXT"); break;
                }
            }
        }
        #endregion

        /// <summary>
        /// 清除文件列表
        /// </summary>
        private void clearListView()
        {
            // With an empty list the buttons are only disabled: no dialog appears and
            // backGroundShowHide is not called.
            if (lviewFile.Items.Count < 1)
            {
                SetThreeButtonValidate(false);
                return;
            }            
            Form frm1 = new frmClearListTips();
            frm1.StartPosition = FormStartPosition.CenterParent;
            DialogResult drs = frm1.ShowDialog();
            if (drs == DialogResult.OK)
            {
                // The queue is cleared under the same lock the workers take when they dequeue, so
                // no worker can take a row part-way through the clear.
                diclst.Clear();
                lock (fileQueue) { fileQueue.Clear(); }
                dicThreadManagement.Clear();
                lviewFile.Items.Clear(); 
                uctblPage.Text = "";
                pltext.Visible = false;
                // The loop reads thread.Length again every 500 ms for as long as that read throws,
                // for example while thread is null, so the clear does not finish until the thread
                // array exists; i itself is not used afterward.
                int i = cpuNumber;
                while (true)
                {
                    try
                    {
                        i = thread.Length;
                    }
                    catch
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    break;
                }
            }
            // Runs whether the dialog was confirmed or cancelled, so the background follows the
            // list's current state.
            backGroundShowHide();
        }

        /// <summary>
        /// 统计信息获取、更新信息地址获取
        /// </summary>
        private void DownloadFile_Quiet()
        {
            string strurl = string.Empty;
            WebClient wc = new WebClient();
            byte[] buffer = null;

            try
            {
                // The request path carries the current version, the machine code and the setup
                // name; any download failure leaves buffer null.
                buffer = wc.DownloadData("http://www.update-service.example/" + Program.httpVersionCurrent + "/" 
                    + Program.httpMachineCode + "/" + Program.setupName);
            }
            catch { }

            string webVS = "";
            try
            {
                // With a null buffer GetString throws ArgumentNullException, which is caught, so
                // webVS stays "" and the check below ends the method.
                webVS = System.Text.Encoding.Default.GetString(buffer);               
            }
            catch { }
            string howUpdate = "optional";
            
            // An update goes ahead only when the reply names version, url and how and does not
            // contain status. The three values are cut out with remoteInfoSplit, backslashes are
            // stripped from the URL, and howUpdate keeps "optional" unless the reply sets it.
            if (webVS != "" && webVS.Contains("version") 
                && webVS.Contains("url") && webVS.Contains("how"))
            {
                if (!webVS.Contains("status"))
                {
                    Program.httpVersionNew = pubMethod.remoteInfoSplit(webVS, "version", "string");
                    strurl = pubMethod.remoteInfoSplit(webVS, "url", "string").Replace("\\", "");
                    howUpdate = pubMethod.remoteInfoSplit(webVS, "how", "string");
                    
                    // A failure to create the Update folder is ignored here; the FileStream below
                    // then fails and lands in the outer catch, which deletes whatever was written.
                    DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\" + "Update");
                    try
                    {
                        di.Create();
                    }
                    catch { }

                    string filepath = Application.StartupPath + "\\" + "Update" + "\\" + "PDF_Update.exe";                    
                    
                    try
                    {
                        // The updater is streamed to PDF_Update.exe in 1 KB chunks, with DoEvents
                        // before and after each write, until Read returns 0.
                        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(strurl);
                        using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                        long totalBytes = response.ContentLength;
                        using Stream st = response.GetResponseStream();
                        using Stream so = new FileStream(filepath, FileMode.Create);
                        long totalDownloadByte = 0;
                        byte[] by = new byte[1024];
                        int osize = st.Read(by, 0, by.Length);
                        while (osize > 0)
                        {
                            totalDownloadByte = osize + totalDownloadByte;
                            Application.DoEvents();
                            so.Write(by, 0, osize);
                            osize = st.Read(by, 0, by.Length);
                            Application.DoEvents();
                        }
                        so.Close();
                        st.Close();
                        pubMethod.SetFileAttributes(filepath);

                        frmAutoUpdate frm = new frmAutoUpdate();
                        frm.StartPosition = FormStartPosition.CenterParent;                        
                        // "optional" in any letter case shows the cancel button on the update
                        // dialog; any other value from the reply hides it.
                        if(howUpdate.ToLower() == "optional")
                            frm.cancelShow = true;
                        else
                            frm.cancelShow = false;
                        DialogResult drs = frm.ShowDialog();
                        // On OK the downloaded program is started first, and the application then
                        // exits and kills its own process so it ends straight after the updater
                        // starts.
                        if (drs == DialogResult.OK)
                        {                            
                            Process.Start(filepath);
                            Application.Exit();
                            Process.GetCurrentProcess().Kill();
                        }
                    }
                    catch {
                        // Any failure in the request, the download or the dialog deletes the
                        // updater file, and a failing delete is ignored.
                        try
                        {
                            File.Delete(filepath);
                        }
                        catch { }
                    }                    
                }
            }
        }

        /// <summary>
        /// 停止转换
        /// </summary>
        private void stopConversion()
        {
            // An empty list only disables the buttons, with no waiting and no aborts.
            if (lviewFile.Items.Count < 1)
            {
                SetThreeButtonValidate(false);
                return;
            }
            int threadNumber = cpuNumber;
            // Blocks the calling thread in 500 ms steps until loadComplete becomes true; if it
            // never does, this method never returns.
            while (true)
            {
                if (loadComplete)
                {
                    break;
                }
                Thread.Sleep(500);
            }
            // Aborts thread[0] through thread[cpuNumber - 1]; each abort has its own catch, so an
            // entry that throws does not stop the rest from being aborted.
            for (int i = 0; i < threadNumber; i++)
            {
                try { thread[i].Abort(); }
                catch { }
            }
        }

        /// <summary>
        /// 统计信息url访问、并向远程服务器请求地址
        /// </summary>
        private void statisticsPost()
        {
            string s = pubMethod.macAddress()
                + "|" + pubMethod.cpuSeries();
            string myMachineCode = s.GetHashCode().ToString();

            WebClient wc = new WebClient();
            // The same request DownloadFile_Quiet makes is sent once here with its reply discarded
            // and failures ignored, and the update check then runs on its own thread so this
            // method returns at once.
            string strurl = "http://www.update-service.example/" + Program.httpVersionCurrent + "/"
                + Program.httpMachineCode + "/" + Program.setupName;

            try
            {
                wc.DownloadData(strurl);
            }catch { }

            Thread th1 = new Thread(new ThreadStart(DownloadFile_Quiet));
            th1.Start();
        }
        

        private string setupNameGet()
        {
            // Reads SetupName from the Install section of Set.ini in the startup folder, with ""
            // as the default value; an empty or missing value returns a fixed message string, so
            // callers never get null or "".
            IniFile ini = new IniFile(Application.StartupPath + "\\Set.ini");
            string setupNameCurrent = ini.IniReadValue("Install", "SetupName", "", "utf-8", 1024);
            if (!string.IsNullOrEmpty(setupNameCurrent))
            {
                return setupNameCurrent;
            }
            else
            {
                return "没有发现Set.ini";
            }
        }

        /// <summary>
        /// 多线程转换工作中心
        /// </summary>
        /// <param name="threadId">线程号</param>
        private void WorkThread(object threadId)
        {
            // While the window lives, a pass that throws ends only itself: the worker waits and goes
            // on with the queue.
            while (!isClose && !IsDisposed)
            try
            {
                // threadId becomes the worker index, which is used only as the value recorded in
                // dicThreadManagement for each file this worker handles.
                int threadIndex = System.Convert.ToInt32(threadId);
                ListViewItem lvc = null;
                // Each pass takes at most one row under the lock, handles it, refreshes the shared
                // controls and sleeps 500 ms; with an empty queue only the refresh runs. The
                // continue statements skip the refresh and the sleep and go straight back to the
                // queue.
                while (true)
                {
                    if (isClose) { break; }
                    lvc = null;
                    lock (fileQueue)
                    {
                        if (fileQueue != null && fileQueue.Count > 0)
                        {
                            lvc = fileQueue.Dequeue();
                        }
                    }
                    if (lvc != null)
                    {
                        ItemInfomation item = (ItemInfomation)lvc.Tag;
                        // Rows already Done are dequeued and dropped without any work.
                        if (lvc != null && item.Status != StatusType.Done)
                        {
                            string fileName = item.FileFullPath;
                            //用户图片文件名 与 用户转换文件名
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);

                            //保存文件目录                            
                            string filePath = Path.GetDirectoryName(fileName) + "\\" + fileNameWithoutExtension;
                                                       

                            // A file that vanished after being queued shows MSG_20, is marked Done
                            // at 100 percent and is removed from diclst and from the list before
                            // the controls are refreshed.
                            if (!File.Exists(fileName))
                            {
                                string Str = GetINI.Language_Load(iniLanguage, Name, "MSG_20");
                                MessageBox.Show(Str);
                                item.Status = StatusType.Done;
                                item.PersentValue = 100;
                                diclst.Remove(fileName);
                                lviewFile.RemoveFile(lvc.Index);

                                if (FuncName != "lblPSmerge")
                                {
                                    // Outside merge mode the clear-list panel turns on when every
                                    // row is finished or none is converting; otherwise it stays
                                    // off and the animation shows while rows are unfinished or the
                                    // queue is not empty.
                                    if (lviewFile.Items.Count > 0 && (lviewFile.IsAllFinished || lviewFile.IsNoneConversion))
                                    {
                                        pnlClearList.Enabled = true;
                                        picClearList.Enabled = true;
                                        // The worker disposes the picture it replaces after the new one is set, so the
                                        // window's thread is not left a disposed picture to paint.
                                        Image oldPicture = picClearList.BackgroundImage;
                                        picClearList.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "clearlist01.png");
                                        oldPicture.Dispose();
                                        lblClearListTxt.Enabled = true;
                                        //转换开始动画显示与否
                                        ucAnimation_StartConvert1.Visible = false;
                                    }
                                    else
                                    {
                                        pnlClearList.Enabled = false;
                                        lblClearListTxt.Enabled = false;
                                        //转换开始动画显示与否
                                        if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                                        {
                                            ucAnimation_StartConvert1.Visible = true;
                                        }
                                        else
                                        {
                                            ucAnimation_StartConvert1.Visible = false;
                                        }
                                    }
                                }
                                // An emptied list brings back the step picture.
                                if (lviewFile.Items.Count == 0) { picConvertstep.Visible = true; }
                                continue;
                            }

                            // Opening the file for read and closing it at once checks that it can
                            // be read; on failure the MSG_15 warning from the Convert.cs section
                            // names the file in place of $S, the row returns to Ready at 0
                            // percent, and the row is not put back in the queue here.
                            FileStream fileInfo = null;
                            try
                            {
                                fileInfo = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                                fileInfo.Close();
                                fileInfo.Dispose();
                            }
                            catch
                            {
                                string strTitle = GetINI.Language_Load(iniLanguage, "Convert.cs", "MSG_01");
                                string strMessage = GetINI.Language_Load(iniLanguage, "Convert.cs", "MSG_15");
                                strMessage = GetINI.strReplace(strMessage, "$S", new string[] { Path.GetFileName(fileName) });
                                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);                                
                                //更新item状态
                                item.PersentValue = 0;
                                item.Status = StatusType.Ready;
                                lviewFile.SetStausPV(lvc.Index, 0);
                                continue;
                            }
                            //合并的时候多于两个文件就开始合并
                            if (FuncName == "lblPSmerge" && !this.GetPdfFile_Count(2, false))
                            {
                                continue;
                            }

                            string formatStr = item.ConvertFormat;
                            bool IsVerify;
                            // Rows with no ConvertFormat are checked against the form's format,
                            // and rows with one against the form-wide convertToFormat, not against
                            // their own string.
                            if (string.IsNullOrEmpty(formatStr))
                            {
                                //格式扩展名正确
                                IsVerify = Fconstant.ChekFileExt(Path.GetExtension(fileName).ToLower(), this.format);
                            }
                            else
                            {
                                IsVerify = Fconstant.ChekFileExt(Path.GetExtension(fileName).ToLower(), this.convertToFormat);
                            }
                            if (IsVerify)
                            {
                                //更改文件状态
                                if (item.Status == StatusType.Ready)
                                {
                                    item.Status = StatusType.Start;
                                }
                                string saveFileName = string.Empty;

                                // rbtnDirectoryO saves beside the source; any other choice saves
                                // into outFolder under the bare file name.
                                if (outFolderSelect == "rbtnDirectoryO")
                                {
                                    saveFileName = filePath;
                                }
                                else
                                {
                                    saveFileName = outFolder + "\\" + fileNameWithoutExtension;
                                }

                                #region 增加2级处理,替换掉"\\"
                                // Doubled backslashes are collapsed, so an outFolder of D:\out\
                                // gives D:\out\\a and then D:\out\a.
                                if (saveFileName.Contains("\\\\"))
                                {
                                    saveFileName = saveFileName.Replace("\\\\", "\\");
                                }
                                #endregion

                                ucAnimation_StartConvert1.Visible = true;

                                Convert convert;
                                // The Convert gets the same format that the extension check used
                                // above.
                                if (string.IsNullOrEmpty(formatStr))
                                {
                                    convert = new Convert(fileName, saveFileName, this.format, this);
                                }
                                else
                                {
                                    convert = new Convert(fileName, saveFileName, this.convertToFormat, this);
                                }

                                convert.ErrorMessageEvent += new bllConvert.ErrorMessageHandler(ins_ErrorMessageEvent);

                                try
                                {
                                    // The row shows 5 percent as soon as work starts, and a
                                    // failure to set it is ignored.
                                    lviewFile.SetStausPV(lvc.Index, 5);
                                }
                                catch { }
                                item.FileFullConvertPath = fileName;
                                lvc.Tag = item;

                                // Records which worker handles each path; if the path is already
                                // present the first entry stays.
                                if (!dicThreadManagement.ContainsKey(fileName))
                                {
                                    dicThreadManagement.Add(fileName, threadIndex);
                                }

                                // When Can_work is false the row is removed from diclst and the
                                // list, and unless CloseDirect is set a message follows:
                                // OtherMessage if it is non-empty, else MSG_21 with the file name
                                // (C:\docs\a.pdf gives a.pdf) in place of $S.
                                if (!convert.Can_work())
                                {
                                    diclst.Remove(fileName);

                                    int index = fileName.LastIndexOf("\\");                                    
                                    string subFileName = fileName.Substring(index + 1, fileName.Length - (index + 1));

                                    lviewFile.RemoveFile(lvc.Index);
                                    lvc = null;

                                    if (lviewFile.Items.Count == 0)
                                    {
                                        picConvertstep.Visible = true;
                                    }
                                    if (!convert.CloseDirect)
                                    {
                                        //返回消息不为空
                                        if (convert.OtherMessage != "")
                                        {
                                            MessageBox.Show(convert.OtherMessage);
                                        }
                                        else
                                        {
                                            string Str = GetINI.Language_Load(iniLanguage, Name, "MSG_21");
                                            Str = GetINI.strReplace(Str, "$S", new string[] { subFileName });
                                            MessageBox.Show(Str);
                                        }
                                    }
                                }
                                else
                                {
                                    //为解决100%后文件状态没有及时更新先执行先更新状态
                                    //转换开始动画显示与否                                    
                                    if (lviewFile.Items.Count > 0 && (!(lviewFile.IsAllFinished && lviewFile.IsNoneConversion) || fileQueue.Count > 0))
                                    {
                                        ucAnimation_StartConvert1.Visible = true;
                                    }
                                    else
                                    {
                                        ucAnimation_StartConvert1.Visible = false;
                                    }

                                    // SaveConvert gets the lower-case extension and the row
                                    // itself, and the animation is set again before and after the
                                    // call.
                                    convert.SaveConvert(this, Path.GetExtension(fileName).ToLower(), lvc);

                                    if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                                    {
                                        ucAnimation_StartConvert1.Visible = true;
                                    }
                                    else
                                    {
                                        ucAnimation_StartConvert1.Visible = false;
                                    }
                                }
                                // The first pass with isStart true calls PopReg and clears
                                // isStart; the next block then sees isStart false, and with
                                // NeedToPop false and Can_work true it sets NeedToPop. From then
                                // on PopReg runs at the end of every pass, so on that first pass
                                // it runs twice.
                                convert.Close();
                                if (isStart)
                                {
                                    PopReg();
                                    isStart = false;
                                }
                                if (isStart || !NeedToPop)
                                {
                                    if (convert.Can_work())
                                        NeedToPop = true;                                    
                                    isStart = false;
                                }
                                //转换开始动画显示与否                                
                                if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                                {
                                    ucAnimation_StartConvert1.Visible = true;
                                }
                                else
                                {
                                    ucAnimation_StartConvert1.Visible = false;
                                }
                                if (NeedToPop)
                                {
                                    PopReg();
                                }
                            }
                            else
                            {
                                // An extension that does not fit the format sends the row back to
                                // Ready at 0 percent, and the animation is hidden when the queue
                                // is empty.
                                item.PersentValue = 0;
                                item.Status = StatusType.Ready;
                                lviewFile.SetStausPV(lvc.Index, 0);
                                if (fileQueue == null || fileQueue.Count < 1)
                                {                                    
                                    ucAnimation_StartConvert1.Visible = false;
                                }
                                continue;
                            }
                        }
                    }
                    //总状态、总Start、Stop控制                    
                    try
                    {
                        // Outside merge mode, a non-empty list that is all finished or not
                        // converting hides the animation, and the clear-list controls turn on only
                        // when every row is finished; errors in this refresh are ignored.
                        if (FuncName != "lblPSmerge")
                        {
                            if ((lviewFile.IsAllFinished || lviewFile.IsNoneConversion) && lviewFile.Items.Count > 0)
                            {
                                //转换开始动画显示与否                                
                                ucAnimation_StartConvert1.Visible = false;
                                if (lviewFile.IsAllFinished)
                                {
                                    picClearList.Enabled = true;
                                    // The picture is loaded when the panel turns on, not on every pass, and the one it
                                    // replaces is disposed after it.
                                    if (!pnlClearList.Enabled)
                                    {
                                        Image oldPicture = picClearList.BackgroundImage;
                                        picClearList.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "clearlist01.png");
                                        oldPicture.Dispose();
                                    }
                                    pnlClearList.Enabled = true;
                                    lblClearListTxt.Enabled = true;
                                }
                                else
                                {
                                    picClearList.Enabled = false;
                                    pnlClearList.Enabled = false;
                                    lblClearListTxt.Enabled = false;
                                }
                            }
                            else
                            {
                                if (lblClearListTxt.Enabled) lblClearListTxt.Enabled = false;
                                picClearList.Enabled = false;
                                pnlClearList.Enabled = false;
                            }
                        }
                    }
                    catch { }
                    // In merge mode the add and clear buttons stay off while any row has started,
                    // and they are set again on every pass.
                    if (FuncName == "lblPSmerge")
                    {
                        if (lviewFile.IsHasListStart)
                        {                            
                            buttonEnabled(false);
                        }
                        else
                        {                            
                            buttonEnabled(true);
                        }
                    }
                    // Pause between passes, which sets how often an idle worker polls the queue.
                    Thread.Sleep(500);
                }//end while
            }
            catch { Thread.Sleep(500); }
            

        }//end void

        /// <summary>
        /// 屏蔽按钮可用性
        /// </summary>
        /// <param name="ifEnabled"></param>
        private void buttonEnabled(bool ifEnabled)
        {
            //添加文档
            pnlAddFile.Enabled = ifEnabled;
            // Document-add controls follow ifEnabled together, so they are never left half
            // enabled.
            picpnlAddFile.Enabled = ifEnabled;
            lblpnlAddFile.Enabled = ifEnabled;
            lblAddFile_2.Enabled = ifEnabled;
            //添加文件夹
            pnlAddFolder.Enabled = ifEnabled;
            picpnlAddFolder.Enabled = ifEnabled;
            lblpnlAddFolder.Enabled = ifEnabled;
            lblAddFolder_2.Enabled = ifEnabled;
            //清除列表
            // The merge worker calls this on every pass: the picture is loaded when the panel turns
            // on, and the one it replaces is disposed after it.
            bool clearListTurnsOn = ifEnabled && !pnlClearList.Enabled;
            picClearList.Enabled = ifEnabled;
            pnlClearList.Enabled = ifEnabled;
            lblClearListTxt.Enabled = ifEnabled;
            if (clearListTurnsOn)
            {
                Image oldPicture = picClearList.BackgroundImage;
                picClearList.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "clearlist01.png");
                oldPicture.Dispose();
            }
        }

        /// <summary>
        /// 对话框
        /// </summary>
        public void PopReg()
        {
            // Only unregistered copies post RegTigs to syncContext, so it runs later on that
            // context's thread while PopReg returns at once to the worker that called it.
            if (!Program.appIsReg)
            {
                syncContext.Post(RegTigs, null);
            }
        }
    }
}
