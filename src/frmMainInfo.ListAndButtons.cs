/*
 * Manages the form's file list and its buttons: adding files or folders, editing per-row page
 * ranges, tooltips, the right-click menu, and starting conversion. Each row's Tag holds an
 * ItemInfomation, and its Status (Ready, Start, Pause, Done) decides what each handler allows for
 * that row. Conversion starts through startConversion or the Ready branch of the status-button
 * handler. Both put ListViewItems on the shared fileQueue and replace any slot in the thread array
 * whose thread is stopped, aborted or unstarted with a new background WorkThread. Both first poll
 * the shared loadComplete flag every 500 ms and go no further until it is true. diclst is keyed by
 * full path and is used to reject files that are already listed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Management;
using System.Security;
using Microsoft.Win32;

using ZalviTra.bllBase;
using ZalviTra.bllConvert;
using ZalviTra.bllSkinForm;
using Fconstant = ZalviTra.bllConvert.Fconstant;


using ZalviTra.WinForm.Ucontrol;

using ZalviTra.WinForm.Properties;
using System.Drawing.Drawing2D;
namespace ZalviTra.WinForm
{
    /// <summary>
    /// 描 述：页面信息类。MainInfo 的 摘要说明。
    /// </summary>
    public partial class frmMainInfo : SkinWin7
    {

        #region 检查文件类型
        /// <summary>
        /// Returns false when the list holds fewer than int_minfile items, before or after non-PDF
        /// entries are removed.
        /// </summary>
        public bool GetPdfFile_Count(int int_minfile, bool hasbox)
        {
            // The count is taken once. Both loops below use it as their start index, so any rows
            // removed during this call do not shift the starting point.
            int count = lviewFile.Items.Count;

            if (count < int_minfile)
            {
                // Whenever the minimum is not met, the start animation is hidden. The MSG_17 box
                // appears only when the caller passes hasbox.
                ucAnimation_StartConvert1.Visible = false;
                if (hasbox)
                {
                    MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_17"));
                }
                return false;
            }

            bool b = false;
            // Scans from the last row and stops at the first non-PDF entry. The extension is
            // lower-cased, so "D.PDF" counts as a PDF.
            for (int i = count - 1; i >= 0; i--)
            {
                ItemInfomation bll_if = lviewFile.Items[i].Tag as ItemInfomation;
                if (Path.GetExtension(bll_if.FileFullPath).ToLower() != ".pdf")
                {
                    b = true;
                    break;
                }
            }

            if (b)
            {
                string strtitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                string strMsgBox = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "MSG_10"), "$S", new string[] { GetTaskName() });
                MessageBox.Show(strMsgBox, strtitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Removes rows from the end so the indices of rows not yet visited stay valid.
                // Done rows are dropped here too, but only when at least one non-PDF was found.
                // Example: rows [a.pdf Done, b.docx, c.pdf, D.PDF] with int_minfile 2 lose b and
                // a, leaving 2 rows, so the method returns true.
                for (int i = count - 1; i >= 0; i--)
                {
                    ItemInfomation itf = lviewFile.Items[i].Tag as ItemInfomation;
                    if (itf.Status == StatusType.Done || Path.GetExtension(itf.FileFullPath).ToLower() != ".pdf")
                    {
                        lviewFile.RemoveFile(i);
                    }
                }
            }

            // An empty list shows the guide picture again.
            if (lviewFile.Items.Count == 0)
            {
                picConvertstep.Visible = true;
            }

            // Fewer than int_minfile left after the cleanup is answered as above.
            return lviewFile.Items.Count < int_minfile ? GetPdfFile_Count(int_minfile, hasbox) : true;
        }
        #endregion


        #region 转换事件

        private void lviewFile_OnStatusButtonClicked(int index, StatusType status, string strFormat)
        {

            // Precedence makes the condition (PDF2Word2 with merge selected) or PDF2Composition.
            // For example, an unregistered copy with 6 rows in either mode goes to RegMerge and
            // nothing starts.
            if (!Program.appIsReg)
            {
                if ((format == Fconstant.FORMAT.PDF2Word2 && rbtnMergeY.Checked || format == Fconstant.FORMAT.PDF2Composition) && lviewFile.Items.Count > 5)
                {
                    RegMerge();
                    return;
                }
            }
            // In merge mode with an empty format, the click converts the whole list, never a
            // single row. It needs at least 2 files (non-PDF rows may be pruned first), no started
            // row, and a Ready status on the clicked row.
            if (string.IsNullOrEmpty(strFormat) && FuncName == "lblPSmerge" && !lviewFile.IsHasListStart)
            {
                if (GetPdfFile_Count(2, true) && !lviewFile.IsHasListStart && status == StatusType.Ready)
                {
                    startConversion();
                    buttonEnabled(false);
                }
                if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else
                {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
            else
            {
                // Start and Pause toggle each other. A row showing Start becomes Pause and a
                // paused row becomes Start. Clearing the list stays disabled in both cases.
                if (status == StatusType.Start)//开始
                {
                    pnlClearList.Enabled = false;
                    picClearList.Enabled = false;
                    lblClearListTxt.Enabled = false;
                    ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Pause;

                    if (lviewFile.Items.Count > 0 && (!lviewFile.IsNoneConversion || fileQueue.Count > 0))
                    {
                        ucAnimation_StartConvert1.Visible = true;
                    }
                    else
                    {
                        ucAnimation_StartConvert1.Visible = false;
                    }
                }
                else if (status == StatusType.Pause)
                {
                    ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Start;
                    pnlClearList.Enabled = false;
                    picClearList.Enabled = false;
                    lblClearListTxt.Enabled = false;

                    ucAnimation_StartConvert1.Visible = true;
                }
                else if (status == StatusType.Ready)
                {
                    // When VerifyList returns true, the row is not queued and nothing else
                    // changes.
                    if (VerifyList(index))
                    {
                        return;
                    }

                    pnlClearList.Enabled = false;
                    picClearList.Enabled = false;
                    lblClearListTxt.Enabled = false;

                    ((ItemInfomation)lviewFile.Items[index].Tag).ConvertFormat = strFormat;
                    fileQueue.Enqueue(lviewFile.Items[index]);
                    ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Start;
                    lviewFile.SetStausPV(index, ((ItemInfomation)lviewFile.Items[index].Tag).PersentValue);

                    int threadnumbers = cpuNumber;


                    // The thread array's length sets how many workers are checked. Any exception
                    // while reading it, for example while the array is not yet assigned, is
                    // retried every 500 ms.
                    while (true)
                    {
                        try
                        {
                            threadnumbers = thread.Length;
                            break;
                        }
                        catch { Thread.Sleep(500); continue; }
                    }
                    while (true)//检查加载是否完成
                    {
                        // Polls on the calling thread every 500 ms and does not continue until
                        // loadComplete is true.
                        if (loadComplete)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    {
                        // isStart is set and NeedToPop and Poped are cleared before workers are
                        // restarted.
                        isStart = true;
                        NeedToPop = false;
                        Poped = false;

                        for (int i = 0; i < threadnumbers; i++)
                        {
                            // Only dead or never-started slots get a new thread. Running workers
                            // are left alone and are expected to take the new item from fileQueue.
                            // Each new thread receives its slot index as its start parameter.
                            if (thread[i].ThreadState == ThreadState.Stopped || thread[i].ThreadState == ThreadState.Aborted || thread[i].ThreadState == ThreadState.Unstarted)
                            {
                                thread[i] = new Thread(new ParameterizedThreadStart(WorkThread));
                                thread[i].IsBackground = true;
                                thread[i].Start(i);
                            }
                        }
                    }

                    // The animation stays visible while any row is unfinished or items remain
                    // queued.
                    if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                    {
                        ucAnimation_StartConvert1.Visible = true;
                    }
                    else
                    {
                        ucAnimation_StartConvert1.Visible = false;
                    }

                    pltext.Visible = false;
                }
            }
        }

        /// <summary>
        /// Starts conversion of the whole list. With no rows, it only disables the three buttons
        /// through SetThreeButtonValidate(false).
        /// </summary>
        void startConversion()
        {
            if (lviewFile.Items.Count < 1)
            {
                SetThreeButtonValidate(false);
            }
            else
            {
                while (true)
                {
                    if (loadComplete)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                }

                string errorMsg = string.Empty;
                // An empty outFolder shows MSG_15 and nothing is queued.
                if (outFolder.Length < 1)
                {
                    errorMsg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_15");
                    MessageBox.Show(errorMsg);
                }
                else if (lviewFile.Items.Count < 1)
                {
                    errorMsg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_16");
                    MessageBox.Show(errorMsg);
                }
                else
                {

                    // In PDF2Composition at least 2 rows are required, and GetPdfFile_Count may
                    // prune non-PDF and Done rows before conversion goes on.
                    if (format == Fconstant.FORMAT.PDF2Composition && !GetPdfFile_Count(2, true))
                    {
                        return;
                    }

                    if (lviewFile.Items.Count > 0)
                    {
                        // Paused rows are switched back to Start so they resume. Such rows are not
                        // enqueued below, because only Ready rows are.
                        foreach (ListViewItem item in lviewFile.Items)
                        {
                            ItemInfomation file = (ItemInfomation)item.Tag;
                            if (file.Status == StatusType.Pause)
                            {
                                ((ItemInfomation)lviewFile.Items[item.Index].Tag).Status = StatusType.Start;
                            }
                        }

                        // hasUnfinishedRow becomes true as soon as any row is not Done. The MSG_18
                        // branch below therefore runs only when every row is already Done.
                        bool hasUnfinishedRow = false;
                        foreach (ListViewItem item in lviewFile.Items)
                        {
                            ItemInfomation file = (ItemInfomation)item.Tag;
                            if (file.Status != StatusType.Done)
                            {
                                hasUnfinishedRow = true;
                                break;
                            }
                        }
                        if (!hasUnfinishedRow)
                        {
                            if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                            {
                                ucAnimation_StartConvert1.Visible = true;
                            }
                            else
                            {
                                ucAnimation_StartConvert1.Visible = false;
                            }
                            errorMsg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_18");
                            MessageBox.Show(errorMsg);
                            return;
                        }
                    }
                    // Example: rows Done, Pause and Ready with 0 progress. The paused row becomes
                    // Start, a row is unfinished so no MSG_18 appears, and only the Ready row
                    // reaches the queue in the non-merge branch.
                    isStart = true;
                    pltext.Visible = false;

                    // Both merge modes queue only the first row, and only if it is Ready with zero
                    // progress. The list is then handled as one job through that single queued
                    // entry.
                    if ((format == Fconstant.FORMAT.PDF2Word2 && rbtnMergeY.Checked || format == Fconstant.FORMAT.PDF2Composition))
                    {
                        ItemInfomation itf = lviewFile.Items[0].Tag as ItemInfomation;
                        if (itf.PersentValue == 0 && itf.Status == StatusType.Ready)
                        {
                            fileQueue.Enqueue(lviewFile.Items[0]);
                        }
                    }
                    else
                    {

                        for (int i = 0; i < lviewFile.Items.Count; i++)
                        {
                            ItemInfomation itf = lviewFile.Items[i].Tag as ItemInfomation;
                            if (itf.PersentValue == 0 && itf.Status == StatusType.Ready)
                            {//已经开始转换的文件不需要进入队列，此队列时为了解决 转换结束后再添加，线程已经停止
                                fileQueue.Enqueue(lviewFile.Items[i]);
                            }
                        }
                    }

                    // This path uses cpuNumber as the worker count, while the status-button
                    // handler uses the array length.
                    int threadnumbers = cpuNumber;
                    while (true)//检查加载是否完成
                    {
                        if (loadComplete)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }

                    for (int i = 0; i < threadnumbers; i++)
                    {
                        // Waits for each slot to hold a thread. An exception on access, such as a
                        // missing array or an index past its end, is treated like a null slot and
                        // retried after 500 ms.
                        while (true)//增加加载完成才开始处理
                        {
                            try
                            {
                                if (thread[i] != null)
                                {
                                    break;
                                }
                                Thread.Sleep(500);
                            }
                            catch { Thread.Sleep(500); }
                        }

                        if (thread[i].ThreadState == ThreadState.Stopped || thread[i].ThreadState == ThreadState.Aborted || thread[i].ThreadState == ThreadState.Unstarted)
                        {
                            thread[i] = new Thread(new ParameterizedThreadStart(WorkThread));
                            thread[i].IsBackground = true;
                            thread[i].Start(i);
                        }
                    }

                    ucAnimation_StartConvert1.Visible = true;

                    // hasWhile is cleared after the workers are started.
                    hasWhile = false;
                }
            }
        }

        #endregion

        #region 列表事件

        private void lviewFile_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // MultiSelect is forced back on each time the selection changes.
            lviewFile.MultiSelect = true;
            // selectItem is set by a left click on the page-range column. This handler then places
            // the page editor over column 3 of the selected row and clears the flag, so the
            // repositioning happens once per such click.
            if (lviewFile.SelectedItems.Count > 0 && selectItem)
            {
                int index = lviewFile.SelectedItems[0].Index;
                ItemInfomation itf = lviewFile.Items[index].Tag as ItemInfomation;
                // Rows that are not Ready keep their page range fixed. A row with no
                // ItemInfomation tag is not blocked.
                if (itf != null && itf.Status != StatusType.Ready)
                {
                    return;
                }
                // Column bounds are relative to the list, so the list's own location is added to
                // place the panel on the form, 2 px lower.
                pltext.Location = new Point(lviewFile.SelectedItems[0].SubItems[3].Bounds.Left + lviewFile.Location.X, lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + lviewFile.Location.Y + 2);
                pltext.Width = lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;

                // An empty tooltip is shown for 500 ms at the list's origin, which replaces any
                // page-range tooltip shown by the mouse-move handler.
                tlTipPage.Show(string.Empty, lviewFile, new Point(0, 0), 500);
                pltext.Visible = true;
                selectItem = false;
            }
            else
            {
                pltext.Visible = false;
            }

        }

        private void lviewFile_MouseClick(object sender, MouseEventArgs e)
        {
            // The right-click menu is shown explicitly at the click point, only when a row is
            // selected. Any other click also clears the list's ContextMenuStrip.
            if (e.Button == MouseButtons.Right && lviewFile.SelectedItems.Count > 0 && lviewFile.SelectedItems[0].Index >= 0)
            {
                ItemInfomation itfinfo = lviewFile.SelectedItems[0].Tag as ItemInfomation;
                string form = this.Name;
                tsmiStart.Visible = true;
                contextMenuStrip1.Show(lviewFile, e.Location);
                // Page settings and watermarks are disabled for unregistered copies. The Ready
                // branch below may change both again.
                if (!Program.appIsReg)
                {
                    tsmiPageSet.Enabled = false;
                    tsmiAddWater.Enabled = false;
                }
                else
                {
                    tsmiPageSet.Enabled = true;
                    tsmiAddWater.Enabled = true;
                }


                // Clearing is allowed only when every row has finished.
                if (lviewFile.IsAllFinished)
                {
                    tsmiClear.Enabled = true;
                }
                else
                {
                    tsmiClear.Enabled = false;
                }
                // Rows that are not Ready lock every editing item and the Start item.
                if (itfinfo.Status != StatusType.Ready)
                {
                    tsmiStart.Enabled = false;
                    tsmiPageSet.Enabled = false;
                    tsmiAddWater.Enabled = false;

                    tsmiPicFormat.Enabled = false;
                    tsmiConvertTo.Enabled = false;

                }
                else if (itfinfo.Status == StatusType.Ready)
                {
                    tsmiStart.Enabled = true;

                    // The convert-to submenu is built from the row's lower-cased extension, for
                    // example ".PDF" becomes ".pdf".
                    RightMenu_ConvertTo(Path.GetExtension(itfinfo.FileFullPath).ToLower());


                    // The picture-format item exists only for the two image-extraction formats,
                    // and is hidden otherwise.
                    if (format == Fconstant.FORMAT.PDFToIMG || format == Fconstant.FORMAT.PDFGetImg)
                    {
                        tsmiPicFormat.Enabled = true;
                        tsmiPicFormat.Visible = true;
                    }
                    else
                    {
                        tsmiPicFormat.Enabled = false;
                        tsmiPicFormat.Visible = false;
                    }

                    tsmiPageSet.Text = GetINI.Language_Load(iniLanguage, form, "tsmiPageSet.Text1");

                    // PDF2Composition uses a different caption for the page-setting item.
                    if (format == Fconstant.FORMAT.PDF2Composition)
                    {
                        tsmiPageSet.Text = GetINI.Language_Load(iniLanguage, form, "tsmiPageSet.Text2");
                    }
                    // When registered, page settings are still turned off for these formats.
                    if (Program.appIsReg && (format == Fconstant.FORMAT.PDF2Image || format == Fconstant.FORMAT.PDF2Executable || format == Fconstant.FORMAT.PDF2Ppt || format == Fconstant.FORMAT.PDF2p7z || format == Fconstant.FORMAT.PDF2Spell || format == Fconstant.FORMAT.PDF2Xls || format == Fconstant.FORMAT.PDF2Html || format == Fconstant.FORMAT.PDF2Ppt || format == Fconstant.FORMAT.PDF2Word2))
                    {
                        tsmiPageSet.Enabled = false;
                    }
                    // Watermarks are offered only for these formats and only when registered. This
                    // overrides the enable set by the registration state above.
                    if (Program.appIsReg && (format == Fconstant.FORMAT.PDF2Word2 || format == Fconstant.FORMAT.PDF2Print || format == Fconstant.FORMAT.PDF2Digital || format == Fconstant.FORMAT.PDF2Compress))
                    {
                        tsmiAddWater.Enabled = true;
                    }
                    else
                    {
                        tsmiAddWater.Enabled = false;
                    }


                }


            }
            else
            {
                lviewFile.ContextMenuStrip = null;
            }
            // Any earlier page-editor request is cancelled before the left-click check below may
            // set it again.
            selectItem = false;

            // Left clicks open the page-range editor only for formats outside PDF2Word2, PDF2Ppt,
            // PDF2p7z, PDF2Spell and PDF2Xls, and only on Ready rows.
            if (e.Button == MouseButtons.Left && lviewFile.SelectedItems.Count > 0 && format != Fconstant.FORMAT.PDF2Word2 && format != Fconstant.FORMAT.PDF2Ppt && format != Fconstant.FORMAT.PDF2p7z && format != Fconstant.FORMAT.PDF2Spell && format != Fconstant.FORMAT.PDF2Xls)
            {
                int index = lviewFile.SelectedItems[0].Index;
                ItemInfomation itf = lviewFile.Items[index].Tag as ItemInfomation;
                if (itf != null && itf.Status != StatusType.Ready)
                {
                    return;
                }
                if (lviewFile.Items[index].SubItems[3].Bounds.Contains(e.X, e.Y))//鼠标点击页码列时才显示文本输入框
                {
                    pltext.Location = new Point(lviewFile.SelectedItems[0].SubItems[3].Bounds.Left + lviewFile.Location.X, lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + lviewFile.Location.Y + 2);
                    pltext.Width = lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;
                    uctblPage.BackColor = Color.FromArgb(238, 238, 238);
                    pltext.BackColor = Color.FromArgb(238, 238, 238);
                    pltext.Visible = true;
                    // A cell still showing the MSG_04 default text, which AddFile receives as
                    // ConversionPageDefaultText, opens an empty editor. Otherwise the editor is
                    // filled with the row's saved pageRangeSave.
                    if (lviewFile.SelectedItems[0].SubItems[3].Text != GetINI.Language_Load(iniLanguage, this.Name, "MSG_04"))
                    {
                        uctblPage.Text = (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave;
                    }
                    else
                    {
                        uctblPage.Text = string.Empty;
                    }
                    // m_EditIndex records which row the editor belongs to, so the typed text is
                    // applied only to that row.
                    m_EditIndex = lviewFile.SelectedItems[0].Index;
                    selectItem = true;
                    return;
                }
                else
                {
                    pltext.Visible = false;
                }
            }


            // A click while the editor holds text commits it. The text is kept only when the same
            // row is still selected.
            if (!string.IsNullOrEmpty(uctblPage.Text) && uctblPage.Text.Length > 0)
            {
                if (lviewFile.SelectedItems.Count > 0 && lviewFile.SelectedItems[0].Index == m_EditIndex)
                {
                    // Line breaks are removed and the text is normalized by Fpagenum.strMergeNum.
                    // An empty result leaves the cell as it was.
                    string pagenum = Fpagenum.strMergeNum(uctblPage.Text.Replace("\r\n", string.Empty), true);
                    if (pagenum.Length > 0)
                    {
                        // The cell shows GetFirstString's result on the normalized text.
                        // pageRangeSave is not updated here.
                        lviewFile.SelectedItems[0].SubItems[3].Text = pubMethod.GetFirstString(pagenum, 10);
                    }
                    uctblPage.Text = string.Empty;
                }
                else
                {
                    uctblPage.Text = string.Empty;
                }
            }
        }

        private void lviewFile_MouseMove(object sender, MouseEventArgs e)
        {
            if (lviewFile.Items.Count < 1)
            {
                return;
            }

            // Work is done only after the pointer moves more than 2 px on either axis from the
            // last recorded point. For example, from (100,50) a move to (102,51) is ignored and a
            // move to (103,50) is handled. The point is recorded only when the pointer is over a
            // row.
            if (Math.Abs(int_eX - e.X) > 2 || Math.Abs(int_eY - e.Y) > 2)
            {
                ListViewItem lvi = lviewFile.GetItemAt(e.X, e.Y);
                if (lvi != null)
                {
                    int_eX = e.X;
                    int_eY = e.Y;
                    // The page-range tooltip is suppressed while the editor is focused or visible.
                    // It shows pageRangeSave 15 px below and right of the pointer for 10 s.
                    if (lvi.SubItems[3].Bounds.Contains(e.X, e.Y) && !uctblPage.Focused && !pltext.Visible)
                    {
                        string pagenum = (lvi.Tag as ItemInfomation).pageRangeSave;

                        if (!string.IsNullOrEmpty(pagenum))
                        {
                            tlTipPage.Show(pagenum, lviewFile, new Point(e.X + 15, e.Y + 15), 10000);
                            tlTipPage.Active = true;
                        }
                        else
                        {
                            tlTipPage.Active = false;
                        }
                    }
                    else if (lvi.SubItems[1].Bounds.Contains(e.X, e.Y))
                    {
                        string path = (lvi.Tag as ItemInfomation).FileFullPath;
                        if (!string.IsNullOrEmpty(path))
                        {
                            tlTipPage.Show(Path.GetFileName(path), lviewFile, new Point(e.X + 15, e.Y + 15), 10000);
                            tlTipPage.Active = true;
                        }
                        else
                        {
                            tlTipPage.Active = false;
                        }
                    }
                    else
                    {
                        tlTipPage.Active = false;
                    }
                }
            }
        }
        #endregion

        #region 界面效果


        /// <summary>
        /// Keeps the guide picture in step with the list: it is hidden when rows exist, and shown
        /// with the three buttons disabled when the list is empty.
        /// </summary>
        void backGroundShowHide()
        {
            if (lviewFile.Items.Count > 0)
            {
                if (picConvertstep.Visible == true)
                {
                    picConvertstep.Visible = false;
                }
            }
            else
            {
                picConvertstep.Visible = true;
                SetThreeButtonValidate(false);
            }
        }

        private void MainInfo_Activated(object sender, EventArgs e)
        {
            // Every activation while loadComplete is false starts another background thread
            // running onlyRunOnce. The guide image is set only if the picture has none.
            if (!loadComplete)
            {
                Thread loadThread = new Thread(new ThreadStart(onlyRunOnce));
                loadThread.IsBackground = true;
                loadThread.Start();
                if (picConvertstep.Image == null)
                {
                    picConvertstep.Image = ImgGuide;
                }
            }
        }
        /// <summary>
        /// Event-handler signature. It waits 1 s, then shows outFolder's short form in tbFolder and
        /// uses that same text as the tooltip.
        /// </summary>
        void UpdateUI(Object o, EventArgs e)
        {
            Thread.Sleep(1000);
            tbFolder.Text = pubMethod.GetShortName(outFolder);
            toolTip1.SetToolTip(tbFolder, tbFolder.Text);


        }


        #endregion


        #region 按钮事件

        #region 添加文件

        private void lblAddFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Any pending page-range text is discarded before adding files. The filter comes
                // from the current format.
                uctblPage.Text = string.Empty;
                oFileDialog.FileName = "";
                oFileDialog.Filter = Fconstant.GetFileFilter(format);
                bool flag = true;
                if (oFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Paths already present as keys in diclst are skipped. flag ensures at most
                    // one warning per dialog: MSG_02 with the file name for a single selection, or
                    // MSG_03 for several. For example, picking 3 files of which 2 are listed gives
                    // one MSG_03, and the third file is added.
                    foreach (string file in oFileDialog.FileNames)
                    {
                        if (diclst.ContainsKey(file))
                        {
                            string title = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string strMsgBox = string.Empty;
                            if (flag && oFileDialog.FileNames.Length == 1)
                            {
                                flag = false;
                                strMsgBox = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                                strMsgBox = GetINI.strReplace(strMsgBox, "$S", new string[] { Path.GetFileName(file) });
                                MessageBox.Show(strMsgBox, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (flag && oFileDialog.FileNames.Length != 1)
                            {
                                flag = false;
                                strMsgBox = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                                MessageBox.Show(strMsgBox, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }


                        }
                        else
                        {
                            // New rows start with an empty saved page range and are recorded in
                            // diclst with the value false.
                            ItemInfomation bf = new ItemInfomation(file);
                            bf.pageRangeSave = "";
                            lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                            lviewFile.AddFile(bf);
                            diclst.Add(file, false);
                            backGroundShowHide();

                            // The three buttons follow the list state: enabled only when every row
                            // has finished.
                            if (lviewFile.IsAllFinished)
                            {
                                SetThreeButtonValidate(true);
                            }
                            else
                            {
                                SetThreeButtonValidate(false);
                            }
                        }
                    }
                    //转换页数为选择时处理
                    threadGetPageCount();
                }

                // The list width is recalculated even when the dialog is cancelled.
                SetListView_Width();
            }
        }

        private void lblAddFile_MouseEnter(object sender, EventArgs e)
        {
            if (picpnlAddFile.Enabled)
            {
                // The hover image is read from disk on every event; the one it replaces is disposed.
                picpnlAddFile.Image.Dispose();
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles02.png");
            }
        }

        private void lblAddFile_MouseDown(object sender, MouseEventArgs e)
        {
            if (picpnlAddFile.Enabled)
            {
                picpnlAddFile.Image.Dispose();
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles03.png");
            }
        }

        private void lblAddFile_MouseLeave(object sender, EventArgs e)
        {
            if (picpnlAddFile.Enabled)
            {
                picpnlAddFile.Image.Dispose();
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles01.png");
            }
        }
        #endregion

        #region 清除列表
        //清除列表
        private void lblClearlist_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing is ignored while any row is unfinished.
            if (!lviewFile.IsAllFinished)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                clearListView();
                SetListView_Width();
            }
        }
        #endregion

        #region 添加文件文件夹

        private void lblAddfolder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                uctblPage.Text = string.Empty;
                if (DialogResult.OK == fbdSetFolder.ShowDialog())
                {

                    // Rows from the chosen folder are added by GetFolder, then page counts are
                    // requested as in the add-file handler.
                    GetFolder(fbdSetFolder.SelectedPath);

                    //转换页数为选择时处理
                    threadGetPageCount();

                }
            }
        }

        /// <summary>
        /// The folder button uses addfolder01 at rest, 02 on hover and 03 when pressed, each read
        /// from spathicon.
        /// </summary>
        private void lblAddFolder_MouseDown(object sender, MouseEventArgs e)
        {
            if (picpnlAddFolder.Enabled)
            {
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder03.png");
            }
        }

        private void lblAddFolder_MouseEnter(object sender, EventArgs e)
        {
            if (picpnlAddFolder.Enabled)
            {
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder02.png");
            }
        }

        private void lblAddFolder_MouseLeave(object sender, EventArgs e)
        {
            if (picpnlAddFolder.Enabled)
            {
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder01.png");
            }
        }


        #endregion



        #region 界面按钮

        #region 清理列表图标

        /// <summary>
        /// Same three-state image scheme for the clear-list icon, applied to BackgroundImage.
        /// </summary>
        private void picClearList_MouseDown(object sender, MouseEventArgs e)
        {
            if (picClearList.Enabled)
            {
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist03.png");
            }
        }

        private void picClearList_MouseEnter(object sender, EventArgs e)
        {
            if (picClearList.Enabled)
            {
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist02.png");
            }
        }

        private void picClearList_MouseLeave(object sender, EventArgs e)
        {
            if (picClearList.Enabled)
            {
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
            }
        }
        #endregion

        #region 开始转换图片
        private void picStartconvert_MouseClick(object sender, MouseEventArgs e)
        {
            // The pressed look is applied on every click, before any check.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\icon_startconvert03.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\icon_startconvert03_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);

            // An empty list shows MSG_30, but the handler carries on with the checks below.
            if (lviewFile.Items.Count < 1)
            {
                string strMsg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_30");
                MessageBox.Show(strMsg);
            }

            // When IsNoneConversion is false, only the animation is updated and no new work
            // starts.
            if (!lviewFile.IsNoneConversion)//判断当前没有在开展任务
            {
                if (lviewFile.Items.Count > 0)
                {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else
                {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
            else
            {
                if (lviewFile.Items.Count > 0)
                {
                    foreach (ListViewItem item in lviewFile.Items)
                    {
                        // VerifyList runs on every row, and its return value is not used here.
                        VerifyList(item.Index);
                    }

                    // Same unregistered limit as the status-button handler: more than 5 rows in
                    // either merge mode calls RegMerge.
                    if (!Program.appIsReg)//正式版需要注册
                    {
                        if (format == Fconstant.FORMAT.PDF2Word2 && rbtnMergeY.Checked && lviewFile.Items.Count > 5)
                        {
                            RegMerge();
                            return;
                        }
                        else if (format == Fconstant.FORMAT.PDF2Composition && lviewFile.Items.Count > 5)
                        {
                            RegMerge();
                            return;
                        }
                    }

                    // In merge mode, nothing starts once a row has already started.
                    if (FuncName != "lblPSmerge" || !lviewFile.IsHasListStart)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            {
                                if (uctblPage.Text != string.Empty)
                                {
                                    // Pending page-range text is committed through the editor's
                                    // Leave handler before conversion.
                                    uctblPage_Leave(sender, e);
                                }
                                while (true)//先检查加载是否完全,才开始计算
                                {
                                    if (loadComplete)
                                    {
                                        break;
                                    }
                                    Thread.Sleep(500);
                                }

                                // Combining with an empty string yields outFolder itself, which is
                                // created if it does not exist before startConversion runs.
                                string outFile = Path.Combine(outFolder, string.Empty);
                                System.IO.Directory.CreateDirectory(outFile);

                                ucAnimation_StartConvert1.Visible = true;
                                startConversion();
                                Poped = false;
                            }
                        }
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Commits the page editor through resetPageSet. Any exception it throws is swallowed, so
        /// the caller continues.
        /// </summary>
        private void uctblPage_Leave(object sender, EventArgs e)
        {
            try
            {
                resetPageSet();

            }
            catch { }
        }

        #endregion
        #endregion
    }
}
