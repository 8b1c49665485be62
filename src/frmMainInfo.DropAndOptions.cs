/*
 * Takes files into the conversion list and keeps the window's option controls in line with the
 * list's state. A drop adds each path whose extension matches `format`, scanning a dropped folder
 * through GetFolder, and records it in diclst so later duplicates are rejected. A background
 * thread then fills in page counts, writing each one back through Invoke. Most option radio pairs
 * (output folder, merge, Word mode, Word format) follow one rule: while listed files are
 * unfinished, a click only restores the check marks from the stored field; otherwise it updates
 * that field. WinformClose and rerunThisApp write settings to config.ini before ending the
 * process, and the registration prompts refresh Program.appIsReg from reg().Is_Reg().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;
using ZalviTra.bllConvert;
using ZalviTra.bllSkinForm;
using ZalviTra.bllBase;
using ZalviTra.WinForm.Ucontrol;
using System.Threading;
using System.Management;
namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        /// <summary>
        /// Shows the registration prompt only when every listed file is finished and Poped is still
        /// false. Poped is set to true before the modal dialog opens, so later calls skip the
        /// prompt while it stays true. The obj argument is not read.
        /// </summary>
        private void RegTigs(object obj)
        {
            if (lviewFile.IsAllFinished && !Poped)
            {
                Poped = true;
                Form frmRegtips = new frmRegTips();
                frmRegtips.StartPosition = FormStartPosition.CenterParent;
                DialogResult dialogResult = frmRegtips.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    frmRegDlg frm = new frmRegDlg();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    // Program.appIsReg is refreshed only when the registration dialog itself
                    // returns OK. Cancelling either dialog leaves the previous value in place.
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // The flag is taken from a fresh reg instance's Is_Reg result, so a failed
                        // registration sets appIsReg back to false.
                        bool isReg = new ZalviTra.bllBase.reg().Is_Reg();
                        if (isReg)
                        {
                            Program.appIsReg = true;
                        }
                        else
                        {
                            Program.appIsReg = false;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Follows the same two-dialog flow as RegTigs, but has no Poped guard and no finished-list
        /// check, so each call shows the frmRegMerge prompt.
        /// </summary>
        private void RegMerge()
        {

            Form frmRegtips = new frmRegMerge();
            frmRegtips.StartPosition = FormStartPosition.CenterParent;
            DialogResult dialogResult = frmRegtips.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                frmRegDlg frm = new frmRegDlg();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    bool isReg = new ZalviTra.bllBase.reg().Is_Reg();
                    if (isReg)
                    {
                        Program.appIsReg = true;
                    }
                    else
                    {
                        Program.appIsReg = false;
                    }
                }
            }
        }
        /// <summary>
        /// 判断文件是否存在和文件类型是否符合转换，不符合移除
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool VerifyList(int index = -1)
        {
            // With the default index of -1, every row is checked for a file that no longer exists
            // on disk. Each missing path is shown with the MSG_19 text and removed from both
            // diclst and the list. With a row index, only that row's extension is checked against
            // format. bl is true only when the wrong-type message was shown, so a full-list pass
            // returns false.
            bool bl = false;
            if (index == -1)
            {
                foreach (ListViewItem item in this.lviewFile.Items)
                {
                    string fileName = ((ItemInfomation)item.Tag).FileFullPath;
                    if (!System.IO.File.Exists(fileName))
                    {
                        string msg_19 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_19");
                        MessageBox.Show(fileName + "\r\n\r\n" + msg_19);
                        diclst.Remove(((ItemInfomation)item.Tag).FileFullPath);
                        item.Remove();
                    }
                }
            }
            else
            {
                // The caller must pass an index below Count; only an empty list is screened here.
                if (this.lviewFile.Items.Count > 0)
                {
                    // The extension is taken from the text of column 1, while the key removed from
                    // diclst below comes from the row's Tag path.
                    string fileName = lviewFile.Items[index].SubItems[1].Text;
                    if (!Fconstant.IsMatched(System.IO.Path.GetExtension(fileName).ToUpper(), format))
                    {
                        if (!bl)
                        {
                            string msgtips = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_10");
                            msg = GetINI.strReplace(msg, "$S", new string[] { GetTaskName() });
                            MessageBox.Show(msg, msgtips, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            bl = true;
                        }
                        // Removing the key from diclst as well as the row keeps the duplicate
                        // checks in the drop handlers in step with what is actually listed.
                        diclst.Remove(((ItemInfomation)lviewFile.Items[index].Tag).FileFullPath);
                        lviewFile.RemoveFile(index);
                    }
                }
            }

            // Once the list is empty, the step hint picture returns and the three clear-list
            // controls are disabled, the same state DragLeave sets.
            if (lviewFile.Items.Count == 0)
            {
                this.picConvertstep.Visible = true;
                this.pnlClearList.Enabled = false;
                this.picClearList.Enabled = false;
                this.lblClearListTxt.Enabled = false;
            }
            return bl;
        }


        /// <summary>
        /// Shows the text carried by ErrorMessageArgs unchanged, with no caption or icon.
        /// </summary>
        private void ins_ErrorMessageEvent(object sender, ErrorMessageArgs args)
        {
            MessageBox.Show(args.message);
        }
        /// <summary>
        /// Loads nine localized strings and passes them with format to Fconstant.GetFunFileExt. Its
        /// result replaces $S in the MSG_10 wrong-type message used by VerifyList and the drop
        /// handler.
        /// </summary>
        private string GetTaskName()
        {
            string msg_11 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_11");
            string msg_12 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_12");
            string msg_13 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_13");
            string msg_14 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_14");

            string msg_25 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_25");
            string msg_32 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_32");
            string msg_33 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_33");
            string msg_34 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_34");

            string msg_35 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_35");

            return Fconstant.GetFunFileExt(format, msg_11, msg_12, msg_13, msg_14, msg_25, msg_32, msg_33, msg_34, msg_35);

        }
        #region 非动态文件列表MyList控件处理：仅可拖动、不可框选等
        /// <summary>
        /// 拖拽转换的文件名到文件列表中
        /// 对文件匹配读取名称和文件大小信息
        /// and获取页数、格式转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lviewFile_DragDrop(object sender, DragEventArgs e)
        {
            // The whole drop is ignored when the merge function (FuncName "lblPSmerge") is active
            // and lviewFile.IsHasListStart is true. In every other case the step hint is hidden
            // and the three buttons follow IsAllFinished. The clear-list controls are disabled
            // while any listed file is unfinished.
            if (!(FuncName == "lblPSmerge" && lviewFile.IsHasListStart))
            {
                //第二个坑：隐藏列表图片操作提示
                if (picConvertstep.Visible)
                {
                    picConvertstep.Visible = false;
                }

                ////MOD 20170425 如果有已经转换后的文件，
                if (lviewFile.IsAllFinished)
                {
                    SetThreeButtonValidate(true);
                }
                else
                {
                    SetThreeButtonValidate(false);
                }

                if (!lviewFile.IsAllFinished)
                {
                    this.picClearList.Enabled = false;
                    this.pnlClearList.Enabled = false;
                    this.lblClearListTxt.Enabled = false;
                }

                // Each flag limits one warning to a single showing per drop. isFileNameTrue covers
                // the already-listed warning and bl covers the wrong-type warning. Dropping five
                // files of which three are already listed shows MSG_03 once; dropping one listed
                // file shows MSG_02 with its name.
                bool isFileNameTrue = true;
                bool bl = false;

                // GetData returns null when the drop carries no file list. In that case nothing is
                // added, but the list is still invalidated at the end.
                if ((string[])e.Data.GetData(DataFormats.FileDrop) != null)
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                    for (int i = 0; i < files.Length; i++)
                    {
                        string fileName = files[i];
                        //限制上传文件类型，类型错误则忽略
                        string ext = Path.GetExtension(fileName).ToUpper();
                        // Paths without an extension go to the else branch, where only an existing
                        // directory is scanned through GetFolder. Extensionless files are skipped
                        // without a message.
                        if (ext.Length > 0)
                        {
                            // The uppercased extension is matched against the current format. A
                            // ".docx" path therefore arrives as ".DOCX", and a non-matching type
                            // only triggers the MSG_10 box the first time in a drop.
                            if (Fconstant.IsMatched(ext, format))
                            {
                                // diclst holds every listed path as a key. A path already present
                                // is skipped with continue, so the Add call below never meets a
                                // duplicate key.
                                if (diclst.ContainsKey(fileName))
                                {
                                    string msgtips = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                                    string msg = string.Empty;
                                    // The total count of dropped entries picks the message: a
                                    // single-entry drop names the file through MSG_02, while a
                                    // multi-entry drop shows the general MSG_03.
                                    if (isFileNameTrue && files.Length == 1)
                                    {
                                        isFileNameTrue = false;
                                        msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                                        msg = GetINI.strReplace(msg, "$S", new string[] { Path.GetFileName(fileName) });
                                        MessageBox.Show(msg, msgtips, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else if (isFileNameTrue && files.Length != 1) //拖拽多文件，并且有已经存在的，只提示有已经存在的
                                    {
                                        isFileNameTrue = false;
                                        msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                                        MessageBox.Show(msg, msgtips, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                    continue;
                                }
                                // Each new row starts with an empty saved page range.
                                // ConversionPageDefaultText is set to the MSG_04 text before each
                                // AddFile; uctblPage_KeyDown puts the same text back when the
                                // page-range box is emptied.
                                ItemInfomation newItem = new ItemInfomation(fileName);
                                newItem.pageRangeSave = "";

                                lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                                lviewFile.AddFile(newItem);
                                // Only the keys of diclst are used in this file; each path is
                                // stored with false.
                                diclst.Add(fileName, false);
                            }
                            else
                            {

                                if (!bl)
                                {
                                    string msgtips = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                                    string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_10");
                                    msg = GetINI.strReplace(msg, "$S", new string[] { GetTaskName() });
                                    MessageBox.Show(msg, msgtips, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    bl = true;
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(ext) && Directory.Exists(fileName))
                            {
                                GetFolder(fileName);
                            }
                        }
                    }
                    // A non-empty list starts a new page-count thread and resizes the columns,
                    // even when this drop added nothing new. getPageCount only touches rows that
                    // still show its placeholder text, so rows counted earlier are left as they
                    // are.
                    if (lviewFile.Items.Count > 0)
                    {
                        threadGetPageCount();
                        SetListView_Width();
                    }
                    else
                    {
                        picConvertstep.Visible = true;
                    }
                }
                //第一个坑:拖拽进来还要把阴影给去掉
                lviewFile.Invalidate();
            }
        }

        /// <summary>
        /// 控制拖动列表框的移动类型
        /// 线程处理文件加入不用线程，直接用死循环算法性能比较低；线程处理用数组拿走原存放文件变量之间预留枚举文件夹则相对高效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lviewFile_DragEnter(object sender, DragEventArgs e)
        {
            // 设置移动类型为Copy(复制)
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get the Copy effect. They also hide the step hint and refresh
                // the three buttons the same way DragDrop does, so the list already looks
                // populated while the user drags over it.
                e.Effect = DragDropEffects.Copy;
                if (picConvertstep.Visible)
                {
                    picConvertstep.Visible = false;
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
            else
            {
                // Any other data keeps the effect the source allows, and DragDrop then adds
                // nothing because GetData yields no file list.
                e.Effect = e.AllowedEffect;
            }
        }


        /// <summary>
        /// Puts the start button back to its normal 01 images and white text from the frmMaininfo
        /// folder under spathicon.
        /// </summary>
        private void picStartconvert_01_Setting(bool xEnabled)
        {
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01.png");
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// 拖动离开所要执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lviewFile_DragLeave(object sender, EventArgs e)
        {
            // An insertion mark index of -1 removes any mark drawn during the drag.
            lviewFile.InsertionMark.Index = -1;

            // When the drag leaves an empty list, the step hint returns and the clear-list
            // controls are disabled again.
            if (lviewFile.Items.Count < 1)
            {
                picConvertstep.Visible = true;
                this.pnlClearList.Enabled = false;
                this.picClearList.Enabled = false;
                this.lblClearListTxt.Enabled = false;
            }
        }

        #endregion

        #region 处理菜单
        //右击菜单转换成某功能显示判断控制
        private void RightMenu_ConvertTo(string strExt)
        {
            // strExt must be lowercase and include its dot. Wrapping it in commas makes IndexOf
            // match whole entries only: ".doc" is found as ",.doc," and not inside ",.docx,". An
            // extension outside the list, such as ".rtf" or an uppercase ".TXT", hides and
            // disables the whole convert-to submenu.
            string strval = ",.xls,.xlsx,.html,.ppt,.pptx,.txt,.doc,.docx,.jpg,.jpeg,.gif,.bmp,.png,.tif,.tiff,.pdf,";
            if (strval.IndexOf("," + strExt + ",") >= 0)
            {
                this.tsmiConvertTo.Enabled = true;
                this.tsmiConvertTo.Visible = true;

                this.tsmiConvertExcel.Enabled = true;
                this.tsmiConvertHtml.Enabled = true;
                this.tsmiConvertPpt.Enabled = true;
                this.tsmiConvertTxt.Enabled = true;
                this.tsmiConvertWord.Enabled = true;
                this.tsmiConvertPic.Enabled = true;
                // All six targets are enabled first, and then only the one matching the source's
                // own kind is disabled. ".pdf" matches no case, so all six stay enabled for it.
                switch (strExt)
                {
                    case ".docx":
                    case ".doc":
                        this.tsmiConvertWord.Enabled = false;
                        break;

                    case ".pptx":
                    case ".ppt":
                        this.tsmiConvertPpt.Enabled = false;
                        break;

                    case ".html":
                        this.tsmiConvertHtml.Enabled = false;
                        break;

                    case ".xls":
                    case ".xlsx":
                        this.tsmiConvertExcel.Enabled = false;
                        break;

                    case ".txt":
                        this.tsmiConvertTxt.Enabled = false;
                        break;

                    case ".jpg":
                    case ".jpeg":
                    case ".gif":
                    case ".bmp":
                    case ".png":
                    case ".tif":
                    case ".tiff":
                        this.tsmiConvertPic.Enabled = false;
                        break;
                }
            }
            else
            {
                this.tsmiConvertTo.Enabled = false;
                this.tsmiConvertTo.Visible = false;
            }
        }
        #endregion
        //线程处理

        /// <summary>
        /// 线程获取页数和已经转换文件页数信息
        /// </summary>
        private void threadGetPageCount()
        {
            // Runs getPageCount on a new background thread so that reading files does not block
            // the window. Because the thread is a background thread, it does not keep the process
            // alive on exit. Each drop starts its own thread.
            Thread threadGetPage = new Thread(new ThreadStart(getPageCount));
            threadGetPage.IsBackground = true;
            threadGetPage.Start();
        }
        private void getPageCount()
        {
            // This placeholder text is loaded from the ListViewPlus.cs section of the language
            // file. Only rows whose page column still shows it are counted.
            string msg_01 = GetINI.Language_Load(iniLanguage, "ListViewPlus.cs", "MSG_01");
            // Any exception in the loop is swallowed by the empty catch, and the rows not yet
            // reached keep the placeholder text.
            try
            {
                // The rows are listed and written on the window's thread, so a row removed or added
                // meanwhile does not shift the one being counted; only the files are read here.
                ListViewItem[] rows = (ListViewItem[])Invoke(new Func<ListViewItem[]>(() => lviewFile.Items.Cast<ListViewItem>().ToArray()));
                foreach (ListViewItem row in rows)
                {
                    if (row.SubItems[2].Text == msg_01)
                    {
                        ItemInfomation file = (ItemInfomation)row.Tag;
                        // The file is read on this worker thread. Only the resulting text is
                        // written back to the row, through Invoke.
                        string strPageCount = Fpagenum.filePageCountGet(file.FileFullPath);
                        // The character class drops everything except digits and dots, so a
                        // returned text such as "Pages: 12" is stored as "12".
                        Invoke(new Action(() => row.SubItems[2].Text = Regex.Replace(strPageCount, @"[^\d.\d]", "")));//MOD 20170222 正则获取页数（避免转换已完成后面添加页数数量导致获取页数出现问题）
                        // Fconstant.memoryDispose is called once after each row that gets counted.
                        Fconstant.memoryDispose(this);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Adds the files directly inside the folder (GetFiles without options does not descend
        /// into subfolders) using the same format and duplicate checks as DragDrop. Here a
        /// non-matching file is skipped with no message, and isFileNameTrue is local, so each
        /// dropped folder can show its own duplicate warning.
        /// </summary>
        private void GetFolder(string filePath)
        {

            DirectoryInfo fdir = new DirectoryInfo(filePath);
            bool isFileNameTrue = true;
            FileInfo[] info = fdir.GetFiles();//获取文件，放在一个FileInfo数组中 
            foreach (FileInfo file in info)
            {
                string ext = file.Extension.ToUpper();
                string filename = string.Empty;
                if (Fconstant.IsMatched(ext, format))
                {
                    filename = file.FullName;
                    if (diclst.ContainsKey(filename))
                    {
                        string msgtips = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                        string msg = string.Empty;
                        // info.Length counts every file in the folder, matching or not. The named
                        // MSG_02 message therefore appears only when the folder holds exactly one
                        // file, and its caption is the literal "Tips" instead of the MSG_01 text.
                        if (isFileNameTrue && info.Length == 1)
                        {
                            isFileNameTrue = false;
                            msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                            msg = GetINI.strReplace(msg, "$S", new string[] { Path.GetFileName(filename) });
                            MessageBox.Show(msg, "Tips", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (isFileNameTrue && info.Length != 1) //拖拽多文件，并且有已经存在的，只提示有已经存在的
                        {
                            isFileNameTrue = false;
                            msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                            MessageBox.Show(msg, msgtips, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }


                        continue;
                    }
                    // Any full path containing "$", whether in the file name or in a folder name,
                    // is left out of the list without a message.
                    if (!filename.Contains("$"))
                    {
                        ItemInfomation newItem = new ItemInfomation(filename);
                        newItem.pageRangeSave = "";

                        lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                        lviewFile.AddFile(newItem);
                        diclst.Add(filename, false);
                        // The background and the three buttons are refreshed after each added
                        // file, not once after the loop.
                        backGroundShowHide();
                        SetThreeButtonValidate(lviewFile.IsAllFinished);
                    }
                }
            }
        }
        #region 帮助菜单中需要登陆访问的

        /// <summary>
        /// 打开qq客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llblCqq_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks act. The key string is handed to visitHttpAddress, which opens the
            // matching address.
            if (e.Button == MouseButtons.Left)
            {
                this.visitHttpAddress("qq");
            }
        }

        /// <summary>
        /// 访问官网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llblCwebsite_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.visitHttpAddress("galvitia");
            }
        }

        /// <summary>
        /// 界面菜单重启程序改变语言
        /// </summary>
        /// <param name="language"></param>
        private void rerunThisApp(string language)
        {
            // Stores the language code under App in config.ini and then starts a new copy of the
            // running executable. Only after that does it close, exit and kill the current
            // process, so both copies run briefly. Kill ends this one at once even if Close or
            // Exit leave threads running.
            ini_config inconfig = new ini_config("config.ini");
            inconfig.write_ini("language", language, "App");
            Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.Close();
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }


        /// <summary>
        /// 当pagetype_user获取到焦点时，设置PageRange文本框背景为白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctblPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Whitens both the page-range box and its panel while the user clicks into it.
            uctblPage.BackColor = Color.White;
            pltext.BackColor = Color.White;
        }

        /// <summary>
        /// 选中菜单项，控制转换类型显示于右上角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmitemMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Name, and names with no case do nothing. Each
            // language item restarts the program through rerunThisApp, so nothing after that call
            // runs.
            string itemName = e.ClickedItem.Name;
            switch (itemName)
            {
                case "tsmitemUpdate":
                    {
                        Form frmchkupdate = new frmCheckUpdate();
                        frmchkupdate.StartPosition = FormStartPosition.CenterParent;
                        frmchkupdate.ShowDialog();
                    }
                    break;

                case "tsmitemLanJA":
                    this.rerunThisApp("ja");
                    break;

                case "tsmitemLanTW":
                    this.rerunThisApp("zh-tw");
                    break;

                case "tsmitemLanEN":
                    this.rerunThisApp("en");
                    break;

                case "tsmitemLanCN":
                    this.rerunThisApp("zh-cn");
                    break;

                case "tsmitemAbout":
                    this.visitHttpAddress("guanyu");
                    break;

                case "tsmitemFeedback":
                    {
                        Form frmemail = new frmEmail();
                        frmemail.StartPosition = FormStartPosition.CenterParent;
                        // frmEmail is given an empty Tag before it is shown modally.
                        frmemail.Tag = "";
                        frmemail.ShowDialog();
                    }
                    break;

                case "tsmitemTutorial":
                    this.visitHttpAddress("jiaocheng");
                    break;
            }
        }
        #endregion

        #region 菜单切换语言和重启界面
        /// <summary>
        /// 控制右击列表下方tabpage文本框中鼠标离开的时间是否还原到初始状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctblPage_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Any exception from resetPageSet is swallowed, so leaving the box never raises.
                resetPageSet();
            }
            catch
            { }
        }
        #endregion

        #region 文件夹选择按钮组功能实现
        /// <summary>
        /// 源文件目录被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnDirectoryO_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on the source-folder button while listed files are converting switches
                // back to the custom folder when dirSelect is 1.
                if (!picConvertstep.Visible && !lviewFile.IsAllFinished)
                {
                    if (dirSelect == 1)
                    {
                        this.rbtnDirectoryO.Checked = false;
                        dirSelect = 1;
                        this.rbtnDirectoryN.Checked = true;
                    }
                }
                else
                {
                    // Reached when the step hint is visible or all files are finished. dirSelect
                    // is set to 0 first and then overwritten by the branch taken. While files are
                    // unfinished, the check marks and dirSelect are restored from outFolderSelect.
                    // Once all are finished, the source folder becomes the saved choice and
                    // tbFolder is greyed.
                    dirSelect = 0;
                    if (!lviewFile.IsAllFinished)
                    {
                        if (outFolderSelect == "rbtnDirectoryO")
                        {
                            rbtnDirectoryO.Checked = true;
                            dirSelect = 0;
                            this.rbtnDirectoryN.Checked = false;
                        }
                        else
                        {
                            rbtnDirectoryO.Checked = false;
                            dirSelect = 1;
                            this.rbtnDirectoryN.Checked = true;
                        }
                    }
                    else
                    {
                        outFolderSelect = "rbtnDirectoryO";
                        this.tbFolder.BackColor = Color.FromArgb(238, 238, 238);
                        this.tbFolder.ForeColor = Color.FromArgb(100, 100, 100);
                    }
                }
            }
        }

        /// <summary>
        /// 自定义目录被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnDirectoryN_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // While files are unfinished, a click cannot change the choice: the check marks
                // are restored from outFolderSelect. Otherwise the custom folder is committed and
                // the folder browser opens.
                if (!lviewFile.IsAllFinished)
                {
                    if (outFolderSelect == "rbtnDirectoryO")
                    {
                        rbtnDirectoryO.Checked = true;
                        dirSelect = 0;
                        this.rbtnDirectoryN.Checked = false;
                    }
                    else
                    {
                        rbtnDirectoryO.Checked = false;
                        dirSelect = 1;
                        this.rbtnDirectoryN.Checked = true;
                    }
                }
                else
                {
                    dirSelect = 1;
                    outFolderSelect = "rbtnDirectoryN";
                    rbtnDirectoryO.Checked = false;
                    dirSelect = 1;
                    this.rbtnDirectoryN.Checked = true;
                    // Cancelling the browser keeps the previous outFolder, but the custom choice
                    // stays selected and tbFolder is still turned white.
                    if (DialogResult.OK == this.fgdlgBrowser.ShowDialog())
                    {
                        outFolder = this.fgdlgBrowser.SelectedPath;
                        // tbFolder shows the text from pubMethod.GetShortName, and the tooltip
                        // repeats that same text.
                        this.tbFolder.Text = pubMethod.GetShortName(outFolder);
                        this.toolTip1.SetToolTip(this.tbFolder, this.tbFolder.Text);
                    }
                    this.tbFolder.BackColor = Color.FromArgb(255, 255, 255);
                    this.tbFolder.ForeColor = Color.FromArgb(70, 70, 70);
                }

            }
        }

        /// <summary>
        /// 保存文件到源目录被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnDirectoryO_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 保存文件到自定义父目录被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnDirectoryN_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region 合并模式按钮切换

        private void rbtnMergeY_Click(object sender, EventArgs e)
        {
            // With files listed and not all finished, the merge mode is locked: the check marks
            // are re-set from mergeMode, where "1" checks Y and any other value checks N.
            // Otherwise the click sets mergeMode to "1". WinformClose saves the merge setting from
            // rbtnMergeY.Checked, not from mergeMode.
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (mergeMode == "1")
                {
                    this.rbtnMergeY.Checked = true;
                    this.rbtnMergeN.Checked = false;
                }
                else
                {
                    this.rbtnMergeY.Checked = false;
                    this.rbtnMergeN.Checked = true;
                }
            }
            else
            {
                this.rbtnMergeY.Checked = true;
                this.rbtnMergeN.Checked = false;
                mergeMode = "1";
            }
        }

        private void rbtnMergeN_Click(object sender, EventArgs e)
        {
            // Mirrors rbtnMergeY_Click under the same lock, storing "2" when the click is allowed.
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (mergeMode == "1")
                {
                    this.rbtnMergeY.Checked = true;
                    this.rbtnMergeN.Checked = false;
                }
                else
                {
                    this.rbtnMergeY.Checked = false;
                    this.rbtnMergeN.Checked = true;
                }
            }
            else
            {
                this.rbtnMergeY.Checked = false;
                this.rbtnMergeN.Checked = true;
                mergeMode = "2";
            }
        }

        #endregion

        #region  Word Mode切换 和PDF查看模式

        private void rbtnEdit_Click(object sender, EventArgs e)
        {
            // The same lock applies here, with wordMode "2" meaning View and any other value
            // meaning Edit. DownloadBCL runs after every Edit click, even when the lock has only
            // restored the check marks.
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (wordMode == "2")
                {
                    this.rbtnEdit.Checked = false;
                    this.rbtnView.Checked = true;
                }
                else
                {
                    this.rbtnEdit.Checked = true;
                    this.rbtnView.Checked = false;
                }
            }
            else
            {
                this.rbtnEdit.Checked = true;
                this.rbtnView.Checked = false;
                wordMode = "1";
            }
            DownloadBCL();
        }

        private void rbtnView_Click(object sender, EventArgs e)
        {
            // Mirrors rbtnEdit_Click and stores "2" when allowed, but does not call DownloadBCL.
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (wordMode == "2")
                {
                    this.rbtnEdit.Checked = false;
                    this.rbtnView.Checked = true;
                }
                else
                {
                    this.rbtnEdit.Checked = true;
                    this.rbtnView.Checked = false;
                }
            }
            else
            {
                this.rbtnEdit.Checked = false;
                this.rbtnView.Checked = true;
                wordMode = "2";
            }
        }

        #endregion

        #region Word单选按钮切换

        private void rbtnDoc_Click(object sender, EventArgs e)
        {
            // wordFormat "1" checks Doc and any other value checks Docx. A click changes the value
            // only when no listed file is waiting, and then stores "1".
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (wordFormat == "1")
                {
                    this.rbtnDoc.Checked = true;
                    this.rbtnDocx.Checked = false;
                }
                else
                {
                    this.rbtnDoc.Checked = false;
                    this.rbtnDocx.Checked = true;
                }
            }
            else
            {
                this.rbtnDoc.Checked = true;
                this.rbtnDocx.Checked = false;
                wordFormat = "1";
            }
        }

        private void rbtnDocx_Click(object sender, EventArgs e)
        {
            // Mirrors rbtnDoc_Click under the same lock, storing "2" when the click is allowed.
            if (!lviewFile.IsAllFinished && lviewFile.Items.Count > 0)
            {
                if (wordFormat == "1")
                {
                    this.rbtnDoc.Checked = true;
                    this.rbtnDocx.Checked = false;
                }
                else
                {
                    this.rbtnDoc.Checked = false;
                    this.rbtnDocx.Checked = true;
                }
            }
            else
            {
                this.rbtnDoc.Checked = false;
                this.rbtnDocx.Checked = true;
                wordFormat = "2";
            }
        }

        #endregion

        #region 设置页码范围显示与隐藏处理

        /// <summary>
        /// 监听toolstrip的键盘事件，控制输入回车键时实现刷新toolstrip中得值到列表下方控制tabpages模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctblPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the range. A blank box is first filled with the MSG_04 default
            // text, then normalized by Fpagenum.strMergeNum and written both to the box and to
            // column 3 of the first selected row. A row must be selected, because SelectedItems[0]
            // throws when the selection is empty.
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(uctblPage.Text.Trim()))
                {
                    uctblPage.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                }
                string pageRange = Fpagenum.strMergeNum(uctblPage.Text, true);
                uctblPage.Text = pageRange;
                this.lviewFile.SelectedItems[0].SubItems[3].Text = pageRange;
                // Hiding the panel and focusing the list ends editing, so MouseLeave and
                // resetPageSet apply to the next edit.
                this.pltext.Visible = false;
                lviewFile.Focus();
            }
        }
        #endregion

        #region 转换按钮点击事件处理

        /// <summary>
        /// Hover shows the 02 images with green text. The old images are disposed first because
        /// Image.FromFile keeps each file open until its image is disposed. Both images must
        /// already be set, or Dispose throws.
        /// </summary>
        private void picStartconvert_MouseEnter(object sender, EventArgs e)
        {
            this.uctlStartconvert_02.BackgroundImage.Dispose();
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert02.png");
            this.uctlStartconvert_02.Image.Dispose();
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert02_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);
        }

        /// <summary>
        /// A press shows the 03 images with the same green text, again disposing the previous
        /// images first.
        /// </summary>
        private void picStartconvert_MouseDown(object sender, MouseEventArgs e)
        {
            this.uctlStartconvert_02.BackgroundImage.Dispose();
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert03.png");
            this.uctlStartconvert_02.Image.Dispose();
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert03_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);
        }

        /// <summary>
        /// Leaving the picture restores the normal 01 images and white text.
        /// </summary>
        private void picStartconvert_MouseLeave(object sender, EventArgs e)
        {
            this.uctlStartconvert_02.BackgroundImage.Dispose();
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01.png");
            this.uctlStartconvert_02.Image.Dispose();
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Releasing the mouse restores the normal 01 images and white text, so a click always ends
        /// in the normal look.
        /// </summary>
        private void uctlStartconvert_MouseUp(object sender, MouseEventArgs e)
        {
            this.uctlStartconvert_02.BackgroundImage.Dispose();
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01.png");
            this.uctlStartconvert_02.Image.Dispose();
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Leaving the control restores the same normal images as the other leave and mouse-up
        /// handlers.
        /// </summary>
        private void uctlStartconvert_MouseLeave(object sender, EventArgs e)
        {
            this.uctlStartconvert_02.BackgroundImage.Dispose();
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01.png");
            this.uctlStartconvert_02.Image.Dispose();
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + @"frmMaininfo\" + "icon_startconvert01_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }
        #endregion

        /// <summary>
        /// 关闭程序，进程直接和主窗口一块销毁
        /// </summary>
        private void WinformClose()
        {
            // Saves the current options to the App section of config.ini, then exits and kills the
            // process. WordMode and wordFormat are stored as "2" only when the field is exactly
            // "2"; any other value, empty included, is saved as "1".
            ini_config inconfig = new ini_config("config.ini");

            inconfig.write_ini("TargetDir", outFolder, "App");
            string strwordmodeexten = wordMode == "2" ? "2" : "1";
            inconfig.write_ini("WordMode", strwordmodeexten, "App");
            string strwordmodeformat = wordFormat == "2" ? "2" : "1";
            inconfig.write_ini("wordFormat", strwordmodeformat, "App");
            // OutputDirType is numbered the opposite way to dirSelect: the source folder is saved
            // as "1" while dirSelect uses 0 for it.
            if (outFolderSelect == "rbtnDirectoryO")
            {
                inconfig.write_ini("OutputDirType", "1", "App");
            }
            else
            {
                inconfig.write_ini("OutputDirType", "0", "App");
            }
            inconfig.write_ini("isMerger", this.rbtnMergeY.Checked ? "1" : "0", "App");
            // isClose is set before Application.Exit so that other code reacting to the exit can
            // see the window is closing on purpose.
            isClose = true;
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 焦点离开目标路径选择时设置窗口焦点为picFolder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFolder_MouseDown(object sender, MouseEventArgs e)
        {
            // A click that leaves focus in tbFolder moves it to picFolder, so the box does not
            // keep keyboard focus.
            if (this.tbFolder.Focused)
            {
                this.picFolder.Focus();
            }
        }

    }
}
