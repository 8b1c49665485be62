/*
 * Asks a web service whether a newer build exists and, if the user agrees, downloads the new
 * installer and launches it. The constructor and Load handler localize the form, clear leftover
 * files from the Update folder and start checkVersion on a background thread. checkVersion fetches
 * and parses the reply, compares version numbers and sets aleadyNew. That flag decides what
 * lblConfirm does: close the dialog, or start DownloadFile on another thread. DownloadFile streams
 * the file in 1 KB chunks while advancing the progress bar, stops once a close sets DialogResult,
 * and otherwise runs the file and ends this process.
 */
using ZalviTra.bllBase;
using ZalviTra.bllSkinForm;
using ZalviTra.WinForm.Ucontrol;
using System;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalviTra.WinForm
{
    public class frmCheckUpdate : SkinChild
    {
        /// <summary>
        /// Static, so an address fetched once is shared by later instances; while it is non-null
        /// and Program.httpVersionNew is non-blank, checkVersion skips the network request.
        /// </summary>
        private static string urlDownload;
       
        private Label lblContent;
        /// <summary>
        /// Read in the field initializer, before the constructor body runs; the constructor
        /// replaces an empty value with the installed UI culture name.
        /// </summary>
        private string iniLanguage = ini_config.read_ini("language", "App");
        private string spath01 = String.Empty;
        private string spathicon = String.Empty;
        ini_config ini = new ini_config("config.ini");

        string oldVersion = String.Empty;//当前版本号
        private PictureBox pbTip;
        private PictureBox pbClose;
        private ucProgressBar ucProgressBar1;

        private string sRemoteInfo = String.Empty;
        /// <summary>
        /// Raw reply bytes, decoded into sRemoteInfo with Encoding.Default; both are overwritten on
        /// each request.
        /// </summary>
        private byte[] byRemoteInfo = null;
        /// <summary>
        /// True means nothing newer is offered; it starts true and becomes false only when the
        /// remote version is greater than the current one.
        /// </summary>
        private bool aleadyNew = true;
        private Label uctlTitle;
        private Label lblOver;
        private Label lblConfirm;
        /// <summary>
        /// Full path of the installer being downloaded, chosen in DownloadFile and later passed to
        /// Process.Start.
        /// </summary>
        private string filename = string.Empty;
        private IContainer components = null;

        public frmCheckUpdate()
        {
            InitializeComponent();
            // Double-buffered user painting with transparent back colours enabled, which the
            // transparent labels and picture boxes rely on.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }

            //进度条
            ucProgressBar1.Visible = false;

            //初始化目录
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";

            spathicon = Application.StartupPath + "\\images\\";

            lblContent.Text = GetINI.Language_Load(iniLanguage, Name, "MSG_05");

            // Starting icon; checkVersion later swaps in tip02 when a newer version exists and
            // tip03 otherwise.
            pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip01.png");

            //窗体加载完成后再加载原生态的字体
            xmlHandle xmlH = new xmlHandle(iniLanguage, spath01);
            xmlH.comPropertyForm(Name, this);
            xmlH.comPropertyLabel(Name, lblConfirm);
            xmlH.comPropertyLabel(Name, lblOver);

            pbClose.Top = 2;
            // With a Width of 400 the close box sits at x 380, replacing the designer's 373.
            pbClose.Left = this.Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");

            //设置主窗体名称
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            //改成显示主题
            uctlTitle.Text = Program.mainTitle;

            xmlH.comPropertyLabel(Name, uctlTitle);

            // Replaces the MSG_05 text set above; checkVersion overwrites it again with the result
            // of the check.
            lblContent.Text = GetINI.Language_Load(iniLanguage, Name, "uctlContent.Text");
            xmlH.comPropertyLabel(Name, lblContent);

        }
        private void frmCheckUpdate_Load(object sender, EventArgs e)
        {
            //设置windows从文件拿窗体的名称
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");

            SetLanguage();
            //确认按键显示，更新按键隐藏
            lblOver.Visible = false;
            lblConfirm.Visible = true;

            //检查是否有可更新的file文件夹，有的话在开启的时候，将其删除
            string spath = Application.StartupPath + "\\Update";
            if (Directory.Exists(spath))
            {
                var files = Directory.GetFileSystemEntries(spath);
                // 判断文件夹内是否包含文件，包含则删除该文件
                foreach (var s in files)
                {
                    // Deletes each plain file whose lower-cased path lacks pdf_update.exe and
                    // leaves sub-folders alone. A previous download named PDF_Update123.exe
                    // lowercases to pdf_update123.exe, which lacks that substring, so it is
                    // deleted. Failures such as a locked file are ignored.
                    if (File.Exists(s) && !s.ToLower().Contains("pdf_update.exe"))
                    {
                        try
                        {
                            File.Delete(s);
                        }
                        catch { }
                    }
                }
            }
            //启动线程进行检测更新操作
            threadGetVersion();

        }

        /// <summary>
        /// SetLanguage
        /// </summary>
        private void SetLanguage()
        {
            //单个控件多语言设置
            //查看更新按键
            this.lblConfirm.Text = GetINI.Language_Load(iniLanguage, Name, this.lblConfirm.Name + ".Text");
            //取消按键
            this.lblOver.Text = GetINI.Language_Load(iniLanguage, Name, this.lblOver.Name + ".Text");
            // The old image is disposed before it is replaced, because Image.FromFile keeps the
            // file open until the image is disposed.
            this.pbClose.BackgroundImage.Dispose();
            this.pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");
        }

        //启动线程检测更新
        private void threadGetVersion()
        {
            // A background thread keeps the request off the UI thread and does not keep the
            // process alive after the form closes; a failure to start is swallowed.
            try
            {
                //创建线程
                Thread threadDown = new Thread(new ThreadStart(checkVersion));
                //这是后台线程
                threadDown.IsBackground = true;
                //启动线程
                threadDown.Start();

            }
            catch
            {
            }

        }


        /// <summary>
        /// 检测版本
        /// </summary>
        public void checkVersion()
        {
            string MSG_02 = string.Empty;
            // Snapshot of the running version, compared against the remote one below.
            oldVersion = Program.httpVersionCurrent;

            //Program.httpVersionNew=1.0.14****按版本号逐段比较
            //Program.httpVersionCurrent=1.1****按版本号逐段比较

            string MSG_01 = GetINI.Language_Load(iniLanguage, Name, "MSG_01");

            sRemoteInfo = String.Empty;
            // Reset on every check so that a failed request leaves the dialog in the "nothing
            // newer" state.
            aleadyNew = true;

            //线程跑下面的
            if (Program.httpVersionNew.Trim() == "" || urlDownload == null)
            {
                //尝试从服务器获取新版信息
                //先尝试连接服务器
                
                WebClient client = new WebClient();
                try
                {
                    // The request path carries the current version, machine code and setup name;
                    // any failure shows MSG_01 with the tip03 icon and ends the check.
                    byRemoteInfo = client.DownloadData("http://pdf.example/obvabex6/pdf2word/update/" + Program.httpVersionCurrent + "/" + Program.httpMachineCode + "/" + Program.setupName);
                    sRemoteInfo = Encoding.Default.GetString(byRemoteInfo);
                }
                catch
                {
                    lblContent.Text = MSG_01;
                    pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip03.png");
                    return;
                }
                // A reply is accepted only if it contains the substrings version, url and how.
                if (sRemoteInfo == "" || !sRemoteInfo.Contains("version") || !sRemoteInfo.Contains("url") || !sRemoteInfo.Contains("how"))
                {
                    MSG_02 = GetINI.Language_Load(iniLanguage, Name, "MSG_02");
                    lblContent.Text = MSG_02;
                    pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip03.png");
                    return;
                }
                // A reply that also contains status counts as no update; Confirm is centred, for
                // example (400 - 119) / 2 = 140.
                if (sRemoteInfo.Contains("status"))
                {
                    MSG_02 = GetINI.Language_Load(iniLanguage, Name, "MSG_02");
                    lblContent.Text = MSG_02;
                    pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip03.png");
                    lblConfirm.Left = (this.Width - lblConfirm.Width) / 2;
                    return;
                }
                Program.httpVersionNew = pubMethod.remoteInfoSplit(sRemoteInfo, "version", "string");//新版本号
                // Stores the shared version and address so later checks skip the request;
                // backslashes are stripped, so a\/b.exe becomes a/b.exe.
                urlDownload = pubMethod.remoteInfoSplit(sRemoteInfo, "url", "string").Replace("\\", ""); // 新版本下载地址
            }
            // System.Version compares segment by segment: remote 1.0.14 against current 1.1 has 0
            // < 1 in the second segment, so the current build counts as newest. An empty remote
            // version also counts as newest, while an empty current version with a non-empty
            // remote one takes the update branch.
            if ((!string.IsNullOrEmpty(Program.httpVersionNew) &&
                !string.IsNullOrEmpty(oldVersion) &&
                new System.Version(Program.httpVersionNew.Trim()) <= new System.Version(oldVersion.Trim())) || (Program.httpVersionNew == string.Empty))
            {
                //当前已经是最新版
                MSG_02 = GetINI.Language_Load(iniLanguage, Name, "MSG_02");
                pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip03.png");
                aleadyNew = true;
            }
            else
            {
                // 有新版
                pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate\\tip02.png");
                MSG_02 = GetINI.Language_Load(iniLanguage, Name, "MSG_03");
                // The new version number is passed to GetINI.strReplace for the $S placeholder in
                // the MSG_03 text.
                MSG_02 = GetINI.strReplace(MSG_02, "$S", new string[1] { Program.httpVersionNew });
               
                aleadyNew = false;
            }
            lblContent.Text = MSG_02;

            if (aleadyNew)
            {
                lblOver.Visible = false;
                lblConfirm.Visible = true;
            }
            else
            {
                //将主控件防到 左下角
                ucProgressBar1.Left = lblContent.Left;
                // With lblContent at y 84 the bar goes to y 68 at its left edge; both labels are
                // shown so the user can install or decline.
                ucProgressBar1.Top = lblContent.Top - 16;

                lblOver.Visible = true;
                lblConfirm.Visible = true;
            }
        }

        /// <summary>
        /// DeUnicode
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string DeUnicode(string s)
        {
            var reg = new Regex(@"\\u([0-9a-fA-F]{4})", RegexOptions.Compiled);
            return reg.Replace(s, m =>
            {
                short c;
                return short.TryParse(m.Groups[1].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out c)
                           ? ((char)c).ToString()
                           : m.Value;
            });
        }

        /// <summary>
        /// remoteInfoSplit
        /// </summary>
        /// <param name="sRemoteStr"></param>
        /// <param name="sStr"></param>
        /// <param name="sKeywordType"></param>
        /// <returns></returns>
        internal static string remoteInfoSplit(string sRemoteStr, string sStr, string sKeywordType)
        {
            int sKeywordTypeVal;
            // String values skip the three characters ":" after the key and end at the next double
            // quote (0x22); other values skip two characters and end at the next comma (0x2c).
            if (sKeywordType == "string")
            {
                sKeywordTypeVal = 3;
            }
            else
            {
                sKeywordTypeVal = 2;
            }

            string sResultStrVal = sRemoteStr.Substring(sRemoteStr.IndexOf(sStr));
            // For {"version":"1.2.3","url":"x"} and key version, the tail has '}' at 26, so 15
            // characters from index 10 give 1.2.3","url":"x, which is cut at the quote at index 5
            // to give 1.2.3. A missing key or '}' makes IndexOf return -1 and Substring throw.
            sResultStrVal = sResultStrVal.Substring(sStr.Length + sKeywordTypeVal, sResultStrVal.IndexOf('}') - (sStr.Length + sKeywordTypeVal) - 1);
            int tmpVal;
            if (sKeywordType == "string")
            {
                tmpVal = sResultStrVal.IndexOf(System.Convert.ToChar(0x22));
            }
            else
            {
                tmpVal = sResultStrVal.IndexOf(System.Convert.ToChar(0x2c));
            }
            // A terminator at index 0, or none at all, leaves the cut unchanged.
            if (tmpVal > 0)
            {
                sResultStrVal = sResultStrVal.Substring(0, tmpVal);
            }
            return sResultStrVal;
        }

        //重新获取数据
        private void button2_Click(object sender, EventArgs e)
        {
            // Runs the check again on a new background thread.
            threadGetVersion();
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownloadFile()
        {
            long tick = DateTime.Now.Ticks;
            // The seed ORs the low and high 32 bits of the tick count; the random number gives
            // each download a fresh name such as Update\PDF_Update123456.exe.
            Random rdm = new Random(((int)(tick & 0xffffffffL)) | ((int)(tick >> 32)));
            int value = rdm.Next();
            filename = Application.StartupPath + "\\Update\\PDF_Update" + value + ".exe";

            DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath + "\\Update");
            try
            {
                // Create does nothing if the folder exists; its errors are ignored, so a folder
                // that cannot be made fails later when the FileStream opens.
                dirInfo.Create();
            }
            catch  { }

            //开始下载文件
            try
            {
                //文件大小
                HttpWebRequest requestFile = (HttpWebRequest)WebRequest.Create(urlDownload);
                using HttpWebResponse responseFile = (HttpWebResponse)requestFile.GetResponse();
                long ContentLength = responseFile.ContentLength;
                //写入文件
                using Stream st = responseFile.GetResponseStream();
                using Stream so = new FileStream(filename, FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, by.Length);
                // The loop ends at end of stream, or as soon as DialogResult is set by a close
                // through pbClose or lblOver.
                while (osize > 0 && DialogResult == DialogResult.None)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, by.Length);
                    float coe = (float)totalDownloadedByte / (float)ContentLength * 100;
                    // Percentage of the declared length, for example 512000 of 1024000 bytes gives
                    // 50.
                    ucProgressBar1.Value = (int)Math.Round(coe, 0);

                    System.Windows.Forms.Application.DoEvents();
                }
                so.Close(); 
                st.Close();
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad address or an unwritable folder, shows the message
                // with the address and closes the dialog with Cancel.
                MessageBox.Show(ex.Message + "\r\n" + urlDownload + "\r\n请联系开发人员(下载网址可能不正确)", "Serious error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //关闭按键
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            // Cancel here means the form closed during the download, so the partial file is not
            // started.
            if (DialogResult == DialogResult.Cancel)//下载中已关闭
            {
                return;
            }
            // Starts the downloaded file, then exits the application and kills the current
            // process.
            System.Diagnostics.Process.Start(filename);
            System.Windows.Forms.Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pbClose.BackgroundImage.Dispose();
                pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_03.png");
                //取消
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        /// <summary>
        /// Hover, leave and press swap among close_02, close_01 and close_03, disposing the old
        /// image each time.
        /// </summary>
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage.Dispose();
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_02.png");
        }
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage.Dispose();
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage.Dispose();
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_03.png");
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb");

                // When nothing newer was found, Confirm only closes the dialog; otherwise it hides
                // the labels and text, shows a zeroed progress bar and starts DownloadFile in the
                // background.
                if (aleadyNew)
                {
                    //关闭按键
                    DialogResult = DialogResult.Cancel;
                    Close();

                }
                else
                {
                    //进入立即更新的流程
                    string MSG_03 = GetINI.Language_Load(iniLanguage, Name, "MSG_03");
                    MSG_03 = GetINI.strReplace(MSG_03, "$S", new string[1] { Program.httpVersionNew });
                    lblContent.Text = MSG_03;
                    //隐藏其他按键
                    lblOver.Visible = false;
                    lblConfirm.Visible = false;
                    lblContent.Visible = false;
                    ucProgressBar1.Visible = true;
                    ucProgressBar1.Value = 0;

                    try
                    {
                        // A failure to start the thread is swallowed, leaving the bar at 0.
                        Thread thread = new Thread(new ThreadStart(DownloadFile));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    catch
                    {
                    }
                }


            }


        }
        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#448afe");
        }
        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's base colour, RGB 36,119,254.
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13");
                //取消
                DialogResult = DialogResult.Cancel;
                // Setting DialogResult also ends DownloadFile's loop if a download is running.
                Close();
            }
        }
        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffb34e");
        }
        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's base colour, RGB 253,161,39.
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#fda127");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckUpdate));
            this.lblContent = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbTip = new System.Windows.Forms.PictureBox();
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlTitle = new System.Windows.Forms.Label();
            this.ucProgressBar1 = new ZalviTra.WinForm.Ucontrol.ucProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.Location = new System.Drawing.Point(120, 84);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(14, 14);
            this.lblContent.TabIndex = 111;
            this.lblContent.Text = ".";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(373, 2);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 113;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // pbTip
            // 
            this.pbTip.BackColor = System.Drawing.Color.Transparent;
            this.pbTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbTip.Location = new System.Drawing.Point(63, 66);
            this.pbTip.Name = "pbTip";
            this.pbTip.Size = new System.Drawing.Size(53, 49);
            this.pbTip.TabIndex = 112;
            this.pbTip.TabStop = false;
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.Location = new System.Drawing.Point(54, 140);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 116;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(227, 140);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 115;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.BackColor = System.Drawing.Color.Transparent;
            this.uctlTitle.Location = new System.Drawing.Point(55, 18);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 117;
            this.uctlTitle.Text = "window title";
            // 
            // ucProgressBar1
            // 
            this.ucProgressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucProgressBar1.Location = new System.Drawing.Point(154, 28);
            this.ucProgressBar1.Name = "ucProgressBar1";
            this.ucProgressBar1.Size = new System.Drawing.Size(213, 41);
            this.ucProgressBar1.TabIndex = 114;
            this.ucProgressBar1.Value = 0;
            // 
            // frmCheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.ucProgressBar1);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbTip);
            this.Controls.Add(this.lblContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCheckUpdate";
            this.Text = "frmCheckUpdate";
            this.Load += new System.EventHandler(this.frmCheckUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
