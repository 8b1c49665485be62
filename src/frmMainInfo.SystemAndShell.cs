/*
 * Connects the main conversion window to Windows and the shell. It reads the registry and WMI to
 * get the OS label, the processor address width and the registration state. It starts companion
 * programs, or shows a download dialog when they are missing, installs the conversion SDK with its
 * matching .reg file, and registers the shell-menu DLL through cmd. Files handed over from the
 * shell menu arrive either as an ini value, which a background thread splits and passes to the
 * window's thread once loading is finished, or as a copy-data window message; both reach
 * win_AddRightMenu_AddFile on the window's thread. DownloadBCL reads osVersion, which GetOSVersion
 * fills.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using ZalviTra.bllBase;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : bllSkinForm.SkinWin7
    {

        #region 方法

        //COPYDATASTRUCT类定义   
        [StructLayout(LayoutKind.Sequential)]
        struct COPYDATASTRUCT
        {
            /// <summary>
            /// Fields follow the Win32 copy-data record order (pointer-sized tag, byte count, data
            /// pointer); sequential layout keeps that order when the message's lParam is marshaled
            /// into this struct.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// The marshaler reads lpData as a null-terminated ANSI string, so the sender must pass
            /// single-byte text; cbData plays no part in reading it.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Sets Program.appIsReg without a registration check only when the configured language and
        /// the installed UI culture are both English; otherwise the flag follows reg.Is_Reg().
        /// </summary>
        public void Refresh_Method()
        {
            bool ifisen = iniLanguage == "en" && System.Globalization.CultureInfo.InstalledUICulture.Name.Substring(0, 2).ToLower() == "en";
            if (ifisen)
            {
                Program.appIsReg = true;
            }
            else
            {
                bool ifreg = new reg().Is_Reg();
                if (ifreg) Program.appIsReg = true; else Program.appIsReg = false;
            }
            // Repaints only the top 60 pixels of the form, so whatever is drawn there is redrawn
            // with the new flag.
            this.Invalidate(System.Drawing.Rectangle.FromLTRB(0, 0, base.Width, 60));
        }

        /// <summary>
        /// Sizes each column as a percentage of the parent's width, using the table for the
        /// configured language, and moves the edit panel onto the cell it covers.
        /// </summary>
        private void SetListView_Width()
        {
            int parentWidth = lviewFile.Parent.Width;
            // Rows are taken as 46 px high below a 25 px header. With a height of 500 and 12 rows,
            // 552 > 475, so 20 px is taken off before the percentages apply.
            if (lviewFile.Items.Count * 46 > lviewFile.Height - 25)
            {
                parentWidth -= 20;
            }
            lviewFile.BeginUpdate();
            // Each table has eight entries indexed by col.Index, so the list may hold at most
            // eight columns; each table sums to 99. Example: a width of 980 gives column 1
            // 980*29/100 = 284 in zh-cn.
            int[] cWidth_zh_cn = { 6, 29, 10, 14, 22, 6, 6, 6 };
            int[] cWidth_en = { 6, 20, 10, 17, 22, 8, 8, 8 };
            int[] cWidth_ja = { 6, 22, 14, 17, 22, 6, 6, 6 };
            int[] cWidth_zh_tw = { 6, 29, 10, 14, 22, 6, 6, 6 };
            foreach (ColumnHeader col in lviewFile.Columns)
            {
                // Language codes not in the switch, and codes that differ only in case, fall back
                // to the zh-cn table because of the ToLower.
                switch (iniLanguage.ToLower())
                {
                    case "zh-cn":
                        col.Width = parentWidth * cWidth_zh_cn[col.Index] / 100;
                        break;
                    case "en":
                        col.Width = parentWidth * cWidth_en[col.Index] / 100;
                        break;
                    case "ja":
                        col.Width = parentWidth * cWidth_ja[col.Index] / 100;
                        break;
                    case "zh-tw":
                        col.Width = parentWidth * cWidth_zh_tw[col.Index] / 100;
                        break;
                        default:
                        col.Width = parentWidth * cWidth_zh_cn[col.Index] / 100;
                        break;
                }
            }
            // While pltext is visible there must be a selected item. The panel is placed over that
            // row's fourth cell (SubItems[3]), offset by the list's position and 2 px lower.
            if (this.pltext.Visible)
            {
                this.pltext.Location = new System.Drawing.Point((this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Left) + this.lviewFile.Location.X, this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + this.lviewFile.Location.Y + 2);
                this.pltext.Width = this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;
            }
            lviewFile.EndUpdate();
        }

        /// <summary>
        /// The three mouse handlers switch between the _01 (normal), _02 (hover) and _03 (pressed)
        /// images, loading a new Image from disk on each event; only a press turns the text white.
        /// </summary>
        private void lblPDFEditor_MouseEnter(object sender, System.EventArgs e)
        {
            lblPDFEditor.ForeColor = System.Drawing.Color.FromArgb(38, 143, 240);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_bj_02.jpg");
        }

        private void lblPDFEditor_MouseLeave(object sender, System.EventArgs e)
        {
            lblPDFEditor.ForeColor = System.Drawing.Color.FromArgb(38, 143, 240);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_bj_01.jpg");
        }

        private void lblPDFEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblPDFEditor.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_bj_03.jpg");
        }

        /// <summary>
        /// Runs the editor if its App Paths entry is present, otherwise offers a download; any
        /// exception is swallowed, so a click can end with no visible effect.
        /// </summary>
        private void lblPDFEditor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (IsRegeditExist(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths", "GalvitiaPDFEditor"))
                {
                    RegistryKey hklm = Registry.LocalMachine;
                    // The key at pathPdfedite is opened separately from the existence test, and
                    // its default value is taken as the full executable path.
                    RegistryKey key = hklm.OpenSubKey(pathPdfedite);
                    string exePath = key.GetValue("").ToString();
                    RunEXE(exePath);
                }
                else
                {
                    frmDownloadTip dialog = new frmDownloadTip();
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    // The download address carries the current version, the setup name and the
                    // machine code; ShowDialog blocks until the dialog closes.
                    dialog.urlDownload = "http://www.pdftools.example/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode;
                    dialog.softName = "GalvitiaPDFEditor";
                    dialog.ifRandom = false;
                    dialog.ifUnzip = false;
                    dialog.ifRun = true;
                    dialog.ShowDialog();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same image-switching pattern as the editor button, with the _ocr images and an orange
        /// text colour.
        /// </summary>
        private void lblOCR_MouseEnter(object sender, System.EventArgs e)
        {
            lblOCR.ForeColor = System.Drawing.Color.FromArgb(184, 110, 22);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_ocr_02.jpg");
        }

        private void lblOCR_MouseLeave(object sender, System.EventArgs e)
        {
            lblOCR.ForeColor = System.Drawing.Color.FromArgb(184, 110, 22);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_ocr_01.jpg");
        }

        private void lblOCR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblOCR.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo\\soft_ocr_03.jpg");
        }
        /// <summary>
        /// Same flow as the editor click, but it tests the JSOCR entry and reads the path from
        /// pathOcr.
        /// </summary>
        private void lblOCR_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (IsRegeditExist(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths", "JSOCR"))
                {
                    RegistryKey hklm = Registry.LocalMachine;
                    RegistryKey key = hklm.OpenSubKey(pathOcr);
                    string exePath = key.GetValue("").ToString();
                    RunEXE(exePath);
                }
                else
                {
                    frmDownloadTip dialog = new frmDownloadTip();
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.urlDownload = "http://www.pdftools.example/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode;
                    dialog.softName = "JSOCR";
                    dialog.ifRandom = false;
                    dialog.ifUnzip = false;
                    dialog.ifRun = true;
                    dialog.ShowDialog();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Opens regPath under HKEY_LOCAL_MACHINE and returns true only when regName is one of its
        /// direct subkey names; a missing key gives false. Array.IndexOf compares case-sensitively,
        /// so the name must match exactly.
        /// </summary>
        private bool IsRegeditExist(string regPath, string regName)
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey subKey = hklm.OpenSubKey(regPath);
            if (subKey != null)
            {
                return Array.IndexOf(subKey.GetSubKeyNames(), regName) >= 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks WMI on the local machine for Win32_Processor.AddressWidth and reduces the answer to
        /// 64 or 32.
        /// </summary>
        static int GetAddressWidth()
        {
            ConnectionOptions oConn = new ConnectionOptions();
            ManagementScope oMs = new ManagementScope("\\\\localhost", oConn);
            //获取cpu信息的WMI查询语句
            ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
            //执行WMI查询
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            string addressWidth = null;
            //循环遍历cpu信息集合
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                // With several processors the last one read wins. With none, addressWidth stays
                // null and the method returns 32.
                addressWidth = oReturn["AddressWidth"].ToString();
            }
            if (addressWidth == "64")
                return 64;
            else
                return 32;
        }

        /// <summary>
        /// Makes sure the conversion SDK DLL exists; if it does not, downloads and runs its
        /// installer, then silently imports the .reg file matching the OS and bitness.
        /// </summary>
        private void DownloadBCL()
        {
            int bclSdkVersion = 5;
            string regFileName = "winxp.reg";
            string urlBCL = "http://www.pdftools.example/";
            // XP uses SDK major version 4 and keeps the file name winxp.reg; any other label uses
            // version 5.
            if (osVersion == "WinXP")
            {
                bclSdkVersion = 4;
                urlBCL = "http://www.pdftools.example/";
            }
            else
            {
                // Example: osVersion "Win7" on a 64-bit CPU gives "win7_64.reg".
                regFileName = osVersion.ToLower() + "_" + GetAddressWidth().ToString() + ".reg";
            }
            string bclpath = @"C:\Program Files\BCL Technologies\easyConverter SDK " + bclSdkVersion.ToString() + @"\Rtf\beconv.dll";
            if (!File.Exists(bclpath))
            {
                // For version 4 the local pdf2word.dll is renamed to pdf2word5.dll and
                // pdf2word4.dll takes its name. The pdf2word5.dll existence test stops the swap
                // from running twice, where the second File.Move would throw because the target
                // exists.
                if (bclSdkVersion == 4 && !File.Exists(Application.StartupPath + @"\pdf2word5.dll"))
                {
                    File.Move(Application.StartupPath + @"\pdf2word.dll", Application.StartupPath + @"\pdf2word5.dll");
                    File.Move(Application.StartupPath + @"\pdf2word4.dll", Application.StartupPath + @"\pdf2word.dll");
                }
                frmDownloadTip dialog = new frmDownloadTip();
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.urlDownload = urlBCL;
                dialog.softName = "Pdf2WordSDK";
                dialog.ifRandom = false;
                dialog.ifUnzip = false;
                dialog.ifdel = false;
                dialog.hasFile = bclpath;
                // Modal, so the installer steps below run only after the dialog closes.
                dialog.ShowDialog();

                string sdkInstallerPath = Application.StartupPath + @"\update\Pdf2WordSDK.exe";
                try
                {
                    // The installer path is quoted so that spaces in the start-up folder survive
                    // cmd parsing; failures are ignored.
                    this.ExecuteDos("\"" + sdkInstallerPath + "\"");
                }
                catch
                {
                }
                try
                {
                    string regPath = Application.StartupPath + @"\registry\" + regFileName;
                    regPath = "\"" + regPath + "\"";
                    // regedit with /s imports the file without a confirmation prompt; the path is
                    // quoted for the same reason.
                    Process.Start("regedit", string.Format(" /s {0}", regPath));
                }
                catch
                {
                }
                // Waits five seconds before deleting the installer; if deletion fails, for example
                // because the file is still in use, the file stays.
                Thread.Sleep(5000);
                try
                {
                    File.Delete(sdkInstallerPath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// On the first run only, registers the shell-menu DLL that matches the processor width,
        /// e.g. zalvitramenu64.dll, without waiting for the result.
        /// </summary>
        private void RegisterDll()
        {
            try
            {
                string menuDllPath = Application.StartupPath + @"\zalvitramenu" + GetAddressWidth().ToString() + ".dll";
                if (Program.apprunFirst)
                {
                    //逐行执行程序
                    Process p1 = new Process();
                    p1.StartInfo.FileName = "cmd.exe";
                    p1.StartInfo.UseShellExecute = false; //必须禁用操作系统外壳程序  
                    p1.StartInfo.RedirectStandardInput = true;
                    p1.StartInfo.RedirectStandardOutput = true;
                    p1.StartInfo.RedirectStandardError = true;
                    p1.StartInfo.CreateNoWindow = true;
                    p1.Start();
                    p1.StandardInput.WriteLine(@"Regsvr32 /s " + "\"" + menuDllPath + "\"");
                    // The end of its input lets cmd exit once the command has run.
                    p1.StandardInput.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 运行DOS命令
        /// </summary>
        /// <param name="dosCommand"></param>
        /// <returns></returns>
        private string ExecuteDos(string dosCommand)
        {
            // Runs one command in a hidden cmd.exe and reports "success" or "fail".
            string result;
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;        //是否使用操作系统shell启动
                p.StartInfo.RedirectStandardInput = true;   //接受来自调用程序的输入信息
                p.StartInfo.RedirectStandardOutput = true;  //由调用程序获取输出信息
                p.StartInfo.RedirectStandardError = true;   //重定向标准错误输出
                p.StartInfo.CreateNoWindow = true;          //不显示程序窗口
                p.Start();//启动程序

                //向cmd窗口写入命令
                p.StandardInput.WriteLine(dosCommand);
                // Without "exit" cmd would keep reading input and the read of standard output
                // would never end.
                p.StandardInput.WriteLine("exit");

                //获取cmd窗口的输出信息
                p.StandardOutput.ReadToEnd();
                // Reached only after cmd has exited and closed its output, because the read above
                // waits for end of stream; the text itself is discarded.
                p.Close();
                // "success" means only that cmd was started and driven without an exception, not
                // that the command itself worked.
                result = "success";
            }
            catch
            {
                result = "fail";
            }
            return result;
        }

        /// <summary>
        /// 运行软件
        /// </summary>
        private void RunEXE(string filepath)
        {
            try
            {
                // Starts the program without waiting; errors, including an empty or invalid path,
                // are swallowed.
                System.Diagnostics.Process newProcess = new System.Diagnostics.Process();
                newProcess.StartInfo.FileName = filepath;
                // Sets the working directory to the program's own folder, so relative file lookups
                // inside it resolve there.
                newProcess.StartInfo.WorkingDirectory = Path.GetDirectoryName(filepath);//指定启动目录
                newProcess.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles only WM_COPYDATA2; every other message goes to the base handler.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA2:
                    // GetLParam copies the sender's record into the struct while the message is
                    // being handled, so lpData is read before the sender's buffer can go away.
                    COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                    win_AddRightMenu_AddFile(cds.lpData);
                    // Writes the marker into the ini so the handover value no longer names a file.
                    iniName.write_ini("win_RigthMenuParams", "AlreadyRun", "App");
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Maps the registry ProductName to one of four labels used to choose SDK versions and .reg
        /// files.
        /// </summary>
        private void GetOSVersion()
        {
            RegistryKey localKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            // Lower-cases and removes spaces, so "Windows 10 Pro" becomes "windows10pro" and
            // matches "windows10".
            string prodName = ((string)localKey.GetValue("ProductName")).ToLower().Replace(" ", "");
            if (prodName.Contains("windows10"))
            {
                osVersion = "Win10";
            }
            else if (prodName.Contains("windows7"))
            {
                osVersion = "Win7";
            }
            else if (prodName.Contains("windows8") || prodName.Contains("windows8.1"))
            {
                // "windows8" already matches 8.1 names.
                osVersion = "Win8";
            }
            else if (prodName.Contains("windowsxp"))
            {
                osVersion = "WinXP";
            }
            else
            {
                // Any name not matched above, such as a server edition, is treated as XP.
                osVersion = "WinXP";
            }
        }

        #region 右键菜单处理

        /// <summary>
        /// Starts the background handover of shell-menu files and, when the handed-over value names
        /// a Word file, switches to the Word-conversion panel first.
        /// </summary>
        private void frmMainInfo_Shown(object sender, EventArgs e)
        {
            string apprunString = ini_config.read_ini("win_RigthMenuParams", "App");
            Thread threadAddFile = new Thread(new ThreadStart(addNewFile));
            threadAddFile.Start();
            // The separator token becomes "@" and the marker is removed, the same preparation
            // addNewFile does before splitting.
            string text = apprunString .ToLower().Replace(@"www.obvabex.com", "@").Replace("AlreadyRun".ToLower(), "");
            if (text.Contains(".doc") || text.Contains(".docx"))
            {
                MenuSwitch_Click(ucpnbPicOther, null);
                MenuFunc_Click(lblOword, null);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It reads the handed-over paths, clears the ini value, and adds
        /// each path through the window's thread.
        /// </summary>
        private void addNewFile()
        {
            string apprunString = ini_config.read_ini("win_RigthMenuParams", "App");
            // The marker replaces the value before any file is added, so a later read does not add
            // the same files again.
            iniName.write_ini("win_RigthMenuParams", "AlreadyRun", "App");
            // A value holding only the marker has no dot and is skipped.
            if (apprunString.Contains("."))
            {
                if (!string.IsNullOrEmpty(apprunString))
                {
                    string text = apprunString.ToLower().Replace(@"www.obvabex.com", "@").Replace("AlreadyRun".ToLower(), "");
                    string[] paths = text.Split('@');
                    if (paths.Length != 0)
                    {
                        for (int i = 0; i < paths.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(paths[i]))
                            {
                                // The list and the questions belong to the window's thread, where a
                                // Yes waits for the start-up work; so that work is let finish first.
                                while (!loadComplete) { Thread.Sleep(500); }
                                // Invoke blocks this thread until the file has been added and its
                                // Yes/No question answered, so files are handled one at a time and
                                // in order.
                                Invoke(new Action<string>(win_AddRightMenu_AddFile), paths[i]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts the program named in set.ini at most once every seven days, tracked by the
        /// RunOnce date in config.ini.
        /// </summary>
        private void win_AddRightMenu()
        {
            try
            {
                ini_config inigood = new ini_config(@"set.ini");
                string goodpath = ini_config.read_ini("MainTitle_MultiLingual", "Install");
                inigood = new ini_config(@"config.ini");
                string boolRun = ini_config.read_ini("RunOnce", "App");
                string datenow = System.DateTime.Now.ToString("yyyy-MM-dd");
                bool BoolRun = true;
                // An empty value or the sentinel date stores today and runs at once.
                if (boolRun == "" ||  boolRun == "2000-01-01")
                {
                    inigood.write_ini("RunOnce", datenow, "App");
                }
                else
                {
                    // Example: stored 10th, today 17th gives 7 days, which is a run. A value
                    // DateTime.Parse rejects throws, and the catch skips the run.
                    BoolRun = (DateTime.Parse(datenow) - DateTime.Parse(boolRun)).Days >= 7;//七天为一个周期
                }
                if (BoolRun)
                {
                    if (pExe == null)
                    {
                        pExe = new System.Diagnostics.Process();
                        if (boolRun == "2000-01-01")
                        {
                            pExe.StartInfo.FileName = Application.StartupPath + "\\" + goodpath + ".exe";
                            // Passes the sentinel string as the argument; the local value is still
                            // the one read before the ini was rewritten.
                            pExe.StartInfo.Arguments = boolRun;
                        }
                        else
                        {
                            pExe.StartInfo.FileName = Application.StartupPath + "\\" + goodpath + ".exe";
                        }
                        pExe.Start();
                        inigood.write_ini("RunOnce", datenow, "App");
                    }
                    else
                    {
                        // A process that has already started is restarted only after it exits, and
                        // then the stored date is not updated.
                        if (pExe.HasExited)
                        {
                            pExe.Start();
                        }
                    }
                    // Set after Start, so it takes effect only on a later restart.
                    pExe.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds one file to the conversion list and offers to start converting it; paths already
        /// listed only produce a warning.
        /// </summary>
        private void win_AddRightMenu_AddFile(string inFileName)
        {
            try
            {
                if (diclst.ContainsKey(inFileName))
                {
                    string str_title = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string myStr_1 = string.Empty;
                    myStr_1 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                    // The file path replaces the $S placeholder in the duplicate message.
                    myStr_1 = GetINI.strReplace(myStr_1, "$S", new string[]{inFileName});
                    MessageBox.Show(myStr_1, str_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    string myFilename = returnFileName(inFileName, true);
                    string myExt = returnFileName(inFileName, false);
                    if (myExt.ToLower().Equals("pdf"))
                    {
                        // A PDF is refused only when the PDF-to-Word function is not the current
                        // one and the list still has unfinished work; Word files follow the same
                        // rule with the Word function.
                        if ((!FuncName.Equals("lblPword") || !str_pnlmenu.Equals("pnlPdf")) && !lviewFile.IsAllFinished)
                        {
                            string str_title = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string str_czPDF = GetINI.Language_Load(iniLanguage, this.Name, "MSG_27");
                            MessageBox.Show(str_czPDF + "\r\n\r\n" + myFilename + "." + myExt, str_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (myExt.ToLower().Equals("doc") || myExt.ToLower().Equals("docx"))
                    {
                        if ((!FuncName.Equals("lblOword") || !str_pnlmenu.Equals("pnlOther")) && !lviewFile.IsAllFinished)
                        {
                            string str_title = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string str_czOTHER = GetINI.Language_Load(iniLanguage, this.Name, "MSG_27");
                            MessageBox.Show(str_czOTHER + "\r\n\r\n" + myFilename + "." + myExt, str_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    ItemInfomation newItem = new ItemInfomation(inFileName);
                    newItem.pageRangeSave = "";
                    lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                    // The count before adding is the index the new row gets, which is used later
                    // to start its conversion.
                    int iStart = lviewFile.Items.Count;
                    lviewFile.AddFile(newItem);
                    // Recorded as false, so the duplicate test above catches the same path next
                    // time.
                    diclst.Add(inFileName, false);
                    backGroundShowHide();//显示或隐藏说明背景图片
                    if (lviewFile.IsAllFinished)
                    {
                        this.SetThreeButtonValidate(true);
                    }
                    else
                    {
                        this.SetThreeButtonValidate(false);
                    }
                    // Starts page counting for the list after each add.
                    threadGetPageCount();
                    string startPrompt = GetINI.Language_Load(iniLanguage, this.Name, "MSG_26");
                    // No is the default button, so pressing Enter does not start a conversion.
                    DialogResult result = MessageBox.Show(startPrompt + "\r\n\r\n" + myFilename + "." + myExt, Program.mainTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (myExt.ToLower().Equals("pdf"))
                    {
                        if (result == DialogResult.Yes)
                        {
                            // Yes starts only PDF and Word files; other extensions stay listed but
                            // idle.
                            lviewFile_OnStatusButtonClicked(iStart, StatusType.Ready, "");
                        }
                    }
                    else
                    {
                        if (myExt.ToLower().Equals("doc") || myExt.ToLower().Equals("docx"))
                        {
                            if (result == DialogResult.Yes)
                            {
                                lviewFile_OnStatusButtonClicked(iStart, StatusType.Ready, "");
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
