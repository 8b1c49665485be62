/*
 * Sets up the main window. Load fills every visible caption from a language file by position.
 * onlyRunOnce does the one-time startup: it reads saved settings from ini_config into the radio
 * buttons and the output folder, loads library licences, counts CPU cores and starts that many
 * worker threads. The mouse and size handlers drive a self-drawn title bar, sharing hit rectangles
 * built from pMenu, pReg, pBuy and the form width, and record the hovered area in acButton.
 * loadComplete gates title-bar clicks and hover, and onlyRunOnce sets it only after every saved
 * setting has been applied.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZalviTra.WinForm.Ucontrol;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Management;
using ZalviTra.bllBase;
using ZalviTra.bllConvert;
using System.Threading;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        /// <summary>
        /// The order of myNames fixes the index of every entry in texts, so any entry added or
        /// removed here must be matched by the same shift in every texts index that follows.
        /// </summary>
        public void frmMainInfo_Load(object sender, EventArgs e)
        {
            lviewFile.GridLines = false;
            // Image.FromFile throws when the file under spathicon is missing, which would end Load
            // before any caption below is set; the editor and OCR images further down behave the
            // same way.
            picClearList.BackgroundImage = Image.FromFile(spathicon+"clearlist01.png");
            this.Text = Program.mainTitleShort;
            iniName.write_ini("MainInfoText", this.Text, "App");
            Fconstant.g_splitsettings.split_page_mode = Fconstant.tsplitpagemode.page_interval;

            Fconstant.pictureFormat = Fconstant.picFormat.JPEG;
            //加载界面背景图片
            backGroundShowHide();
            // Keys are looked up in the language file under this form's Name. Several keys differ
            // from the control they fill, and lblAddFile at index 0 fills both lblpnlAddFile and
            // lblAddFile_2.
            string[] myNames = {"lblAddFile", "lblAddFolder", "lblClearList", "lblDirectory", "rbtnDirectoryO",
                          "rbtnDirectoryN", "lblPdfMergeTxt", "rbtnMergeY", "rbtnMergeN", "lblwordmode",
                          "rbtnFast", "rbtnCompatible",
                          "lblFormat", "rbtnDoc", "rbtnDocx",
                          "lblCqq", "lblCtel", "lblCwebsite", "tsmitemTutorial", "tsmitemLanguage", "tsmitemUpdate",
                          "tsmitemFeedback", "tsmitemAbout", "tsmitemLanTW", "tsmitemLanCN", "tsmitemLanEN","tsmitemLanJA",
                         //listview 
                         "lstFile.RecNo","lstFile.FileName","lstFile.PageCount","lstFile.SelectPages","lstFile.Status",
                         "lstFile.Open","lstFile.folder","lstFile.del",
                         "lstFile.StateReady","lstFile.StateDoing","lstFile.StateDone",
                         //listview 右键菜单
                         "tsmiStart.Text", "tsmiClear.Text", "tsmiPageSet.Text1", "tsmiAddWater.Text", "tsmiPicFormat.Text", "tsmiConvertTo.Text",
                          "tsmiPicJPG.Text","tsmiPicPNG.Text","tsmiPicBMP.Text","tsmiPicGIF.Text","tsmiPicTIF.Text","tsmiPicEMF.Text","tsmiPicWMF.Text",
                          "tsmiConvertWord.Text","tsmiConvertExcel.Text","tsmiConvertPic.Text","tsmiConvertHtml.Text","tsmiConvertPpt.Text","tsmiConvertTxt.Text",
                         //ucpn
                         "ucpnbPdf","ucpnbPicOther",  "ucpnbPdfps", "ucpnbEbook","ucpnbCaj",
                        "lblPDFEditor","lblOCR","lblPword","lblEepub","lblEmobi","lblEpdf","lblPexcel","lblPppt","lblPhtml","lblPtxt","lblPimg",
                        "lblOimg","lblOword","lblOexcel","lblOppt","lblPSsplit","lblPSmerge","lblPSdecode","lblPScompress","lblPSgetimg",
                        "lblCword","lblEword","lblEtxt",
                        "uctlSoftReg.Text","uctlSoftBuy.Text","uctlSoftMenu.Text","lblCfanyi","lblCocr",
                        };
            // texts comes back in the same order as myNames, so each caption below is read by its
            // key's position; the 90 keys give indices 0 to 89.
            string[] texts = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, myNames);
            //文件路径
            lblpnlAddFile.Text = texts[0];//添加文件
            lblAddFile_2.Text = texts[0];//添加文件
            lblpnlAddFolder.Text = texts[1];//添加文件夹
            lblAddFolder_2.Text = texts[1];//添加文件夹
            lblClearListTxt.Text = texts[2];//清空列表
            //目标文件夹
            lblDirectory.Text = texts[3];//目标文件夹
            rbtnDirectoryO.Text = texts[4];//与原文件同一目录
            rbtnDirectoryN.Text = texts[5];//自定义文件夹
                                                   //PDF转换为Word,关联文档模式
            lblPdfMergeTxt.Text = texts[6];
            rbtnMergeY.Text = texts[7];
            rbtnMergeN.Text = texts[8];
            lblwordmode.Text = texts[9];
            // rbtnEdit takes the rbtnFast text at index 10 and rbtnView the rbtnCompatible text at
            // 11, so the position, not the control name, decides which caption each gets.
            rbtnEdit.Text = texts[10];
            rbtnView.Text = texts[11];
            //Word的版本
            lblFormat.Text = texts[12];
            rbtnDoc.Text = texts[13];
            rbtnDocx.Text = texts[14];
            // onlyRunOnce, when it runs, sets both Doc and Docx from the saved wordFormat, so this
            // default holds only until then.
            rbtnDocx.Checked = true;
            //联系方式
            lblCqq.Text = texts[15];
            lblCtel.Text = texts[16];
            lblCwebsite.Text = texts[17];
            //右键菜单
            tsmitemTutorial.Text = texts[18];//帮助
            tsmitemLanguage.Text = texts[19];//语言
            tsmitemUpdate.Text = texts[20];//升级
            tsmitemFeedback.Text = texts[21];//反馈
            tsmitemAbout.Text = texts[22];//关于软件
            tsmitemLanTW.Text = texts[23];//语言-中文（繁体）
            tsmitemLanCN.Text = texts[24];//语言-中文（简体）
            tsmitemLanEN.Text = texts[25];//语言-英文
            tsmitemLanJA.Text = texts[26];
            //ListView属性
            lviewFile.IndexText = texts[27];
            lviewFile.FileNameText = texts[28];
            lviewFile.PageCountText = texts[29];
            lviewFile.SelectPageText = texts[30];
            lviewFile.StatusText = texts[31];
            lviewFile.OpenText = texts[32];
            lviewFile.FolderText = texts[33];
            lviewFile.DelText = texts[34];
            lviewFile.StateReady = texts[35];
            lviewFile.StateDoing = texts[36];
            lviewFile.StateDone = texts[37];
            //右键菜单
            tsmiStart.Text = texts[38];
            tsmiClear.Text = texts[39];//清空列表
            // tsmiPageSet is read with the key tsmiPageSet.Text1, the only key in the list ending
            // in Text1.
            tsmiPageSet.Text = texts[40];//页面设置
            tsmiAddWater.Text = texts[41];//添加水印
            tsmiPicFormat.Text = texts[42];//生成图片格式
            tsmiConvertTo.Text = texts[43];//转换到其他格式
            tsmiPicJPG.Text = texts[44];
            tsmiPicPNG.Text = texts[45];
            tsmiPicBMP.Text = texts[46];
            tsmiPicGIF.Text = texts[47];
            tsmiPicTIF.Text = texts[48];
            tsmiPicEMF.Text = texts[49];
            tsmiPicWMF.Text = texts[50];
            //转换到其他格式                 
            tsmiConvertWord.Text = texts[51];
            tsmiConvertExcel.Text = texts[52];
            tsmiConvertPic.Text = texts[53];
            tsmiConvertHtml.Text = texts[54];
            tsmiConvertPpt.Text = texts[55];
            tsmiConvertTxt.Text = texts[56];
            Fconstant.g_splitsettings.split_page_mode = Fconstant.tsplitpagemode.page_interval;
            Fconstant.pictureFormat = Fconstant.picFormat.JPEG;
            //分类
            ucpnbPdf.LabContext = texts[57];
            ucpnbPicOther.LabContext = texts[58];
            ucpnbPdfps.LabContext = texts[59];
            ucpnbEbook.LabContext = texts[60];
            ucpnbCaj.LabContext = texts[61];
            //二级
            lblPDFEditor.Text = texts[62];
            lblOCR.Text = texts[63];
            // Secondary labels get strSpace in front of their text, while lblPDFEditor and lblOCR
            // above do not.
            lblPword.Text = strSpace + texts[64];
            lblEepub.Text = strSpace + texts[65];
            lblEmobi.Text = strSpace + texts[66];
            lblEpdf.Text = strSpace + texts[67];
            lblPexcel.Text = strSpace + texts[68];
            lblPppt.Text = strSpace + texts[69];
            lblPhtml.Text = strSpace + texts[70];
            lblPtxt.Text = strSpace + texts[71];
            lblPimg.Text = strSpace + texts[72];
            lblOimg.Text = strSpace + texts[73];
            lblOword.Text = strSpace + texts[74];
            lblOexcel.Text = strSpace + texts[75];
            lblOppt.Text = strSpace + texts[76];
            lblPSsplit.Text = strSpace + texts[77];
            lblPSmerge.Text = strSpace + texts[78];
            lblPSdecode.Text = strSpace + texts[79];
            lblPScompress.Text = strSpace + texts[80];
            lblPSgetimg.Text = strSpace + texts[81];
            lblCword.Text = strSpace + texts[82];
            lblEword.Text = strSpace + texts[83];
            lblEtxt.Text = strSpace + texts[84];
            // lblCfanyi and lblCocr read indices 88 and 89 because the uctlSoftReg, uctlSoftBuy
            // and uctlSoftMenu keys sit at 85 to 87 and go into the fields just below.
            lblCfanyi.Text = strSpace + texts[88];
            lblCocr.Text = strSpace + texts[89];

            // These three texts are kept in fields rather than set on controls, for wherever
            // txtReg, txtBuy and txtMenu are read.
            txtReg = texts[85];
            txtBuy = texts[86];
            txtMenu = texts[87];

            //编辑
            lblPDFEditor.ForeColor = Color.FromArgb(0x26, 0x8f, 0xf0);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon+"frmMaininfo\\soft_bj_01.jpg");
            //工具
            lblOCR.ForeColor = Color.FromArgb(0xb8, 0x6e, 0x16);
            lblOCR.BackgroundImg = Image.FromFile(spathicon+"frmMaininfo\\soft_ocr_01.jpg");
            picConvertstep.Image = ImgGuide;
            // ToLower makes the check case-insensitive, so ZH-CN also skips the column resize
            // here, while every other language resizes the columns at once.
            if (iniLanguage.ToLower() != "zh-cn")
            {
                SetListView_Width();
            }
        }

        private void frmMainInfo_SizeChanged(object sender, EventArgs e)
        {

            // winSize holds the last size handled, so an event that leaves width and height
            // unchanged, or comes while minimized, does nothing; restoring from minimized to the
            // same size is skipped as well.
            if (this.WindowState != FormWindowState.Minimized && (winSize.Width != this.Width || winSize.Height != this.Height))
            {

                winSize.Width = this.Width;
                winSize.Height = this.Height;
                // Example: at width 899 the two secondary add labels are hidden, and at 900 they
                // are shown.
                if (this.Width < 900)
                {
                    lblAddFolder_2.Visible = false;
                    lblAddFile_2.Visible = false;
                }
                else
                {
                    lblAddFolder_2.Visible = true;
                    lblAddFile_2.Visible = true;
                }

                // The contact panel needs more than 526 pixels of height: 526 hides it and 527
                // shows it.
                if (this.Height > 526)
                {
                    pnlContact.Visible = true;
                }
                else
                {
                    pnlContact.Visible = false;
                }
                // Column widths are recalculated after this handler returns, on the window's own
                // thread, so that resizing does not wait for it.
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(SetListView_Width)); else SetListView_Width();
            }

        }

        private void frmMainInfo_MouseLeave(object sender, EventArgs e)
        {
            // Clearing acButton and repainting the top 60-pixel band removes any hover state once
            // the pointer leaves the form.
            acButton = 0;
            this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
        }

        private void frmMainInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Until onlyRunOnce sets loadComplete, clicks on the drawn title bar do nothing.
            if (loadComplete)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The rectangles are rebuilt from the current width on every click so the
                    // three caption buttons follow the right edge; at width 1000 minimise starts
                    // at x 885, maximise at 925 and close at 965. They must match the ones built
                    // in MouseMove.
                    Rectangle rMenu = Rectangle.FromLTRB((int)pMenu.X, (int)pMenu.Y, (int)pMenu.X + wMenu, (int)pMenu.Y + hMenu);
                    Rectangle rMin = Rectangle.FromLTRB(this.Width - 115, 0, this.Width - 115 + frmMin.Width, frmMin.Height);
                    Rectangle rMax = Rectangle.FromLTRB(this.Width - 75, 0, this.Width - 75 + frmMax.Width, frmMax.Height);
                    Rectangle rClose = Rectangle.FromLTRB(this.Width - 35, 0, this.Width - 35 + frmClose.Width, frmClose.Height);
                    Rectangle rReg = Rectangle.FromLTRB((int)pReg.X, (int)pReg.Y, (int)pReg.X + wReg, (int)pReg.Y + hReg);
                    Rectangle rBuy = Rectangle.FromLTRB((int)pBuy.X, (int)pBuy.Y, (int)pBuy.X + wBuy, (int)pBuy.Y + hBuy);
                    // The registration and purchase areas react only while Program.appIsReg is
                    // false, and they are tested first, so they take the click wherever they
                    // overlap a later area.
                    if (rReg.Contains(e.Location) && !Program.appIsReg)//注册软件
                    {
                        acButton = 0;
                        frmRegDlg frm = new frmRegDlg();
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog(this);
                        // Program.appIsReg follows reg.Is_Reg, not the dialog result alone. On
                        // success the whole top band is repainted; otherwise only the registration
                        // area is.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            this.Text = Program.mainTitleShort;
                            reg re = new reg();
                            if (re.Is_Reg())
                            {
                                Program.appIsReg = true;
                                this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
                            }
                            else
                            {
                                Program.appIsReg = false;
                                this.Invalidate(rReg);
                            }
                        }
                        else
                        {
                            this.Invalidate(rReg);
                        }
                    }
                    else if (rBuy.Contains(e.Location) && !Program.appIsReg)//购买软件
                    {
                        acButton = 0;
                        this.Invalidate(rBuy);
                        visitHttpAddress("buy");
                    }
                    else if (rMenu.Contains(e.Location))//菜单
                    {
                        acButton = 0;
                        this.Invalidate(rMenu);
                        // The menu is shown relative to splitconMain, at the menu area's left edge
                        // and 30 pixels above its top.
                        contextMenuStrip2.Show(splitconMain, rMenu.Left, -30);
                    }
                    else if (rMin.Contains(e.Location))//最小化
                    {
                        acButton = 0;
                        this.Invalidate(rMin);
                        this.WindowState = FormWindowState.Minimized;
                    }
                    else if (rMax.Contains(e.Location))//最大化
                    {
                        acButton = 0;
                        this.Invalidate(rMax);
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            this.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            this.WindowState = FormWindowState.Maximized;
                        }
                    }
                    else if (rClose.Contains(e.Location))//关闭
                    {
                        WinformClose();
                    }
                }
            }
        }

        private void frmMainInfo_MouseMove(object sender, MouseEventArgs e)
        {
            // The left-button branch runs regardless of loadComplete: mouse capture is released
            // and a message is sent to the form's own handle.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0x112, 0xf009, 0);
            }
            else
            {
                if (loadComplete)
                {
                    Rectangle rMenu = Rectangle.FromLTRB((int)pMenu.X, (int)pMenu.Y, (int)pMenu.X + wMenu, (int)pMenu.Y + hMenu);
                    Rectangle rMin = Rectangle.FromLTRB(this.Width - 115, 0, this.Width - 115 + frmMin.Width, frmMin.Height);
                    Rectangle rMax = Rectangle.FromLTRB(this.Width - 75, 0, this.Width - 75 + frmMax.Width, frmMax.Height);
                    Rectangle rClose = Rectangle.FromLTRB(this.Width - 35, 0, this.Width - 35 + frmClose.Width, frmClose.Height);

                    Rectangle rReg = Rectangle.FromLTRB((int)pReg.X, (int)pReg.Y, (int)pReg.X + wReg, (int)pReg.Y + hReg);
                    Rectangle rBuy = Rectangle.FromLTRB((int)pBuy.X, (int)pBuy.Y, (int)pBuy.X + wBuy, (int)pBuy.Y + hBuy);
                    // acButton records the hovered area, from 1 for registration to 6 for close,
                    // and each branch repaints only that area and shows a hand cursor.
                    if(rReg.Contains(e.Location)&&!Program.appIsReg)
                    {
                        acButton = 1;
                        this.Invalidate(rReg);
                        this.Cursor = Cursors.Hand;
                    }
                    else if (rBuy.Contains(e.Location) && !Program.appIsReg)
                    {
                        acButton = 2;
                        this.Invalidate(rBuy);
                        this.Cursor = Cursors.Hand;
                    }
                    else if (rMenu.Contains(e.Location))
                    {
                        acButton = 3;
                        this.Invalidate(rMenu);
                        this.Cursor = Cursors.Hand;
                    }
                    else if (rMin.Contains(e.Location))
                    {
                        acButton = 4;
                        this.Invalidate(rMin);
                        this.Cursor = Cursors.Hand;
                    }
                    else if (rMax.Contains(e.Location))
                    {
                        acButton = 5;
                        this.Invalidate(rMax);
                        this.Cursor = Cursors.Hand;
                    }
                    else if (rClose.Contains(e.Location))
                    {
                        acButton = 6;
                        this.Invalidate(rClose);
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        // Outside every area, the hover value is cleared and the whole 60-pixel
                        // band is repainted, so this runs on each mouse move over the rest of the
                        // form.
                        acButton = 0;
                        this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void frmMainInfo_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        #region 窗体显示事件
        /// <summary>
        /// 只运行一次
        /// </summary>
        private void onlyRunOnce()
        {
            // loadComplete stops repeats once startup has finished, and loadStart stops a second
            // call from starting over before loadComplete is set.
            if (!loadComplete)
            {
                if (!loadStart)
                {
                    loadStart = true;
                    SetThreeButtonValidate(false);
                    //设置机器码
                    Program.httpMachineCode = new reg().machine_code;
                    //读取版安装本号
                    Program.setupName = setupNameGet();
                    runWebPage();
                    //添加license.lic到内存
                    License();
                    // The page box's background text is read by a single key rather than through a
                    // myNames array.
                    uctblPage.BackGroundText =  GetINI.Language_Load(iniLanguage,this.Name,"MSG_24");

                    //实用文件夹
                    string tagDir = ini_config.read_ini("TargetDir", "App");
                    // A saved TargetDir becomes outFolder exactly as stored. If creating it
                    // throws, for example for an invalid path, outFolder falls back to the desktop
                    // path with a trailing backslash, which is also what an empty setting gives.
                    if (tagDir != string.Empty)
                    {
                        outFolder = tagDir;
                        try
                        {
                            Directory.CreateDirectory(outFolder);
                        }
                        catch
                        {
                            outFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
                        }

                    }
                    else
                    {
                        outFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
                    }
                    #region 输出路径修改

                    string outDirType = ini_config.read_ini("OutputDirType", "App");
                    // An empty OutputDirType or a value of 1 selects the original-directory
                    // option, with grey colours on a box showing the saved or desktop folder. Any
                    // other value selects the custom folder and shows TargetDir as stored, even
                    // when it is empty.
                    if (string.IsNullOrEmpty(outDirType) || outDirType == "1")
                    {


                            outFolderSelect = "rbtnDirectoryO";
                            rbtnDirectoryO.Checked = true;
                            // dirSelect mirrors the choice, 0 for the original directory and 1 for
                            // custom, and outFolderSelect holds the checked button's name.
                            dirSelect = 0;
                            rbtnDirectoryN.Checked = false;

                            if (!string.IsNullOrEmpty(tagDir))
                            {
                                tbFolder.Text = tagDir;

                            }
                            else
                            {
                                tbFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";

                            }
                        tbFolder.BackColor = Color.FromArgb(0xEE, 0xEE, 0xEE);
                        tbFolder.ForeColor = Color.FromArgb(0x64, 0x64, 0x64);
                    }
                    else
                    {
                            rbtnDirectoryN.Checked = true;
                            rbtnDirectoryO.Checked = false;
                            dirSelect = 1;
                            outFolderSelect = "rbtnDirectoryN";
                            tbFolder.Text = tagDir;
                        tbFolder.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
                        tbFolder.ForeColor = Color.FromArgb(0x46, 0x46, 0x46);
                    }
                    #endregion
                    // Only WordMode 2 checks rbtnView; any other value, including an empty one,
                    // checks rbtnEdit, and only in that case does DownloadBCL run.
                    wordMode = ini_config.read_ini("WordMode", "App");
                    if (wordMode == "2")
                    {
                        //快速
                        rbtnEdit.Checked = false;
                        rbtnView.Checked = true;
                    }
                    else
                    {
                        //兼容
                        rbtnEdit.Checked = true;
                        rbtnView.Checked = false;

                    }
                        if(rbtnEdit.Checked)
                        {
                        DownloadBCL();
                    }
                    // RegisterDll runs whatever the Word mode.
                    RegisterDll();//注册dll
                    // Only wordFormat 2 keeps Docx; any other value, including an empty one,
                    // switches to Doc and replaces the Docx default set in Load.
                    wordFormat = ini_config.read_ini("wordFormat", "App");
                    if (wordFormat == "2")// Word转Docx后缀
                    {
                        rbtnDocx.Checked = true;
                        rbtnDoc.Checked = false;
                    }
                    else
                    {
                        // Word2010以前版本
                        rbtnDocx.Checked = false;
                        rbtnDoc.Checked = true;
                    }
                    mergeMode = ini_config.read_ini("isMerger", "App");
                    // Only isMerger 1 checks rbtnMergeY; every other value checks rbtnMergeN.
                    if (mergeMode == "1")
                    {
                        rbtnMergeY.Checked = true;
                        rbtnMergeN.Checked = false;

                    }
                    else
                    {
                        rbtnMergeY.Checked = false;
                        rbtnMergeN.Checked = true;
                    }
                   
                    // The tooltips carrying the page box's background text are attached only when
                    // the box text is longer than ten characters, and tlTipPage is then switched
                    // off.
                    if (uctblPage.Text.Length > 10 )
                    {
                         //水印状态
                        this.toolTip1.SetToolTip(this.uctblPage, uctblPage.BackGroundText);
                        this.toolTip1.SetToolTip(this.pltext, uctblPage.BackGroundText);
                        tlTipPage.Active = false;
                    }
                    // The running version is written before loadComplete is set, so the title bar
                    // becomes live only after every setting above has been applied.
                    iniName.write_ini("Version", Program.httpVersionCurrent, "App");
                    loadComplete = true;

                    // On any system other than WinXP, the listed messages are added to the
                    // window's message filter with ChangeWindowMessageFilter, so file drops and
                    // WM_COPYDATA can reach it.
                    if (osVersion != "WinXP")//WinXP不生效
                    {                       
   ChangeWindowMessageFilter(WM_DROPFILES, MSGFLT_ADD);
                        ChangeWindowMessageFilter(WM_COPYDATA, MSGFLT_ADD);
                        
                        ChangeWindowMessageFilter(0x0049, MSGFLT_ADD);

                    }
                    #region 获取CPU核心数量
                    ManagementClass processorClass = new ManagementClass(new ManagementPath("Win32_Processor"));
                    ManagementObjectCollection processors = processorClass.GetInstances();
                    // For each processor, the larger of the core count and the logical processor
                    // count is taken and one is left free. For example, 4 cores with 8 logical
                    // processors give 7 workers, and a single-core machine keeps 1. A value that
                    // is present but fails to parse sets its field to 0, and with several
                    // processors the last one's figure is kept.
                    foreach (ManagementObject processor in processors)
                    {
                        PropertyDataCollection properties = processor.Properties;
                        if (properties["NumberOfCores"].Value != null)
                        {
                            int.TryParse(properties["NumberOfCores"].Value.ToString(), out cpuNumber);
                        }
                        if (properties["NumberOfLogicalProcessors"].Value != null)
                        {

                            int.TryParse(properties["NumberOfLogicalProcessors"].Value.ToString(), out cpuLogicalNumber);
                        }
                        cpuNumber = cpuNumber >= cpuLogicalNumber ? cpuNumber : cpuLogicalNumber;
                        if (cpuNumber > 1)
                        {
                            cpuNumber--;
                        }
                    }
                    #endregion
                    // One background thread per counted core runs WorkThread with its index, 0 to
                    // cpuNumber minus 1, as argument; these threads do not keep the process alive
                    // at exit, and a cpuNumber of 0 creates none.
                    thread = new Thread[cpuNumber];
                    for (int i = 0; i < thread.Length; i++)
                    {
                        thread[i] = new Thread(new ParameterizedThreadStart(WorkThread));
                        thread[i].IsBackground = true;
                        thread[i].Start(i);
                    }
                    object[] oThreadPara = { this, EventArgs.Empty };
                    // UpdateUI is queued through tbFolder.BeginInvoke with this form and
                    // EventArgs.Empty, so it runs later on the control's thread rather than inside
                    // this method.
                    tbFolder.BeginInvoke(new EventHandler(UpdateUI), oThreadPara);
                    // The machine code is also stored under MachineID in the Install section of
                    // set.ini.
                    ini_config iniConfig = new ini_config("set.ini");
                    iniConfig.write_ini("MachineID", Program.httpMachineCode, "Install");
                    //统计相关信息
                    Thread threadAd = new Thread(new ThreadStart(statisticsPost));
                    threadAd.Start();
                }
            }
        }

        public static void License()
        {
            // Any exception is swallowed, so a failure at one step skips every later step,
            // including the remaining licences and the deletion of the file.
            try
            {
                // The licence bytes come from the Aspose_Total resource. They are written to s.lic
                // under images\Menu in the startup folder, applied to the Pdf, Words, Cells and
                // Slides libraries in that order, and the file is then deleted.
                ResourceManager rm = new ResourceManager("ZalviTra.WinForm.Properties.Resources", Assembly.GetExecutingAssembly());

                byte[] btLicense = (byte[])rm.GetObject("Aspose_Total");
                string licensePath = System.Windows.Forms.Application.StartupPath + "\\images\\Menu\\s.lic";
                File.WriteAllBytes(licensePath, btLicense);
                Aspose.Pdf.License asposeLicense = new Aspose.Pdf.License();
                asposeLicense.SetLicense(licensePath);
                Aspose.Words.License asPDFLicense = new Aspose.Words.License();
                asPDFLicense.SetLicense(licensePath);
                Aspose.Cells.License asposeCellsLic = new Aspose.Cells.License();
                asposeCellsLic.SetLicense(licensePath);
                Aspose.Slides.License asPPTLicense = new Aspose.Slides.License();
                asPPTLicense.SetLicense(licensePath);
                File.Delete(licensePath);
            }
            catch
            {

            }
        }

        private void runWebPage()
        {
            // The page opens only after onlyRunOnce has set loadStart and only while
            // Program.apprunFirst is true; RunCount is then set to 1 in the App section.
            if (loadStart)
            {
                if (Program.apprunFirst)
                {

                    // The address is built from the current version, the setup name and the
                    // machine code. If the default handler throws, the same address is passed to
                    // the iexplore executable, and a failure there propagates to the caller.
                    try
                    {
                        Process.Start("http://www.vendor-site.example/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                    }
                    catch
                    {
                        Process.Start("iexplore.exe", "http://www.vendor-site.example/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                    }
                    //关闭重启次数
                    iniName.write_ini("RunCount", "1", "App");

                }

            }
        }
        #endregion

    }
}
