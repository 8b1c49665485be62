/*
 * Downloads a file from urlDownload into an Update folder under the startup path while a circular
 * progress bar shows the percentage. Public flags set by the caller then control whether it is run
 * through cmd, whether the code waits for an expected file, whether it is launched directly and
 * whether it is deleted. The constructor localizes texts and centres the controls, and Load starts
 * DownloadFile on a background thread. The download loop stops early once DialogResult leaves
 * None, which a click on the close picture causes by setting Cancel, and the later steps are then
 * skipped. Errors during the download itself cancel and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Diagnostics;
using ZalviTra.bllSkinForm;
using ZalviTra.WinForm.Ucontrol;
using System.Globalization;
namespace ZalviTra.WinForm
{
    public partial class frmDownloadTip : SkinChild
    {
        string iniLanguage = string.Empty;
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        ZalviTra.bllBase.ini_config ini = new ZalviTra.bllBase.ini_config("config.ini");

        /// <summary>
        /// These public fields must be set before the form is shown, because Load starts the
        /// download immediately and the worker thread reads them.
        /// </summary>
        public string urlDownload = string.Empty;//下载地址
        public string softName = string.Empty;//程序名称
        public bool ifUnzip = false;//是否解压
        public bool ifRun = false;//是否要执行
        public bool ifRandom = false;//是否随机名称
        public string hasFile = string.Empty;//解压后要等待出现的文件
        public bool ifdel = true;//是否删除安装包   

        private string oldVersion = string.Empty;
        private string sRemoteInfo = string.Empty;
        private string filename = string.Empty;

        public frmDownloadTip()
        {
            //选择语言
            iniLanguage = ZalviTra.bllBase.ini_config.read_ini("language", "App");
            // An empty language setting falls back to the OS install culture name, for example
            // zh-CN, which then also names the language folder.
            if (string.IsNullOrEmpty(iniLanguage)) { iniLanguage = CultureInfo.InstalledUICulture.Name; }
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//拒绝背景刷新  
            this.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm(this.Name, this);
            this.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            //title
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(this.Name, uctlTitle);       
            lblPrompt1.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, "frmDownloadTip", "lblPrompt1");
            lblPrompt2.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, "frmDownloadTip", "lblPrompt2");            
            //位置获取
            spathicon = Application.StartupPath + "\\images\\";
            pbClose.Top = 2;
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");

            //位置调整
            ucProgressBarCircular1.Left = (this.Width - ucProgressBarCircular1.Width) / 2;
            // The labels are centred only after their localized texts are assigned; with AutoSize
            // on, Width follows the text. Each control gets Left = (form width - control width) /
            // 2, so a 150-wide bar on a 340-wide form gets Left 95.
            lblPrompt1.Left = (this.Width - lblPrompt1.Width) / 2;
            lblPrompt2.Left = (this.Width - lblPrompt2.Width) / 2;
        }

        private void frmDownloadTip_Load(object sender, EventArgs e)
        {
            threadDownload();//初始化之后开启下载
        }
        #region pbClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pbClose.BackgroundImage.Dispose();
                pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_03.png");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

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
        #endregion

        #region 自动升级

        private void threadDownload()
        {
            try
            {
                Thread downloadThread = new Thread(DownloadFile);
                // As a background thread it does not keep the process alive once the application
                // exits.
                downloadThread.IsBackground = true;
                downloadThread.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下载保存文件
        /// </summary>
        private void DownloadFile()
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "\\Update");
            // Create does nothing when the folder already exists, and any error is ignored here;
            // an unusable folder surfaces later when the FileStream fails.
            try { directoryInfo.Create(); }
            catch { }          

            string filename = string.Empty;
            if (ifRandom)//是否随机数
            {
                long tick = DateTime.Now.Ticks;
                // Folds the 64-bit tick count into a 32-bit seed by OR-ing its low and high
                // halves; Next returns a non-negative int that is appended to softName before
                // .exe.
                var ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
                filename = Application.StartupPath + "\\Update\\" + softName + ran.Next().ToString() + ".exe";
            }
            else
            {
                filename = Application.StartupPath + "\\Update\\" + softName + ".exe";
            }
            try
            {
                HttpWebRequest Myrq = (HttpWebRequest)HttpWebRequest.Create(urlDownload);
                using HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                using Stream st = myrp.GetResponseStream();
                using Stream so = new FileStream(filename, FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                // Reads in 1 KB chunks; the loop ends at end of stream or as soon as DialogResult
                // is set, which is how clicking the close picture stops the transfer.
                int osize = st.Read(by, 0, by.Length);
                while (osize > 0 && this.DialogResult == DialogResult.None)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    Application.DoEvents();
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, by.Length);
                    // Percentage of ContentLength received so far; for example 512000 of 2048000
                    // bytes gives 25, which is rounded and shown on the progress bar.
                    float num = (float)totalDownloadedByte / (float)totalBytes * 100;
                    //进度条
                    ucProgressBarCircular1.Value = (int)Math.Round(num, 1);
                    Application.DoEvents();
                }
                so.Close();
                st.Close();

                // Hiding the close picture after a finished download means the steps that follow
                // can no longer be cancelled from it.
                pbClose.Visible = false;
            }
            catch
            {
                // Any request, response or file error ends the form as Cancel without running the
                // later steps.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            if (this.DialogResult == DialogResult.Cancel)//下载中已关闭
            {
                return;
            }
            Thread.Sleep(5000);
            if (ifUnzip)//是否要解压处理
            {
                try
                {
                    // The path is quoted so a startup path with spaces stays one cmd argument.
                    // ExecuteDos returns fail only when starting or talking to cmd throws, so this
                    // check does not reflect the command's exit code.
                    if (ExecuteDos("\"" + filename + "\"") == "fail")
                    {
                        throw new IOException(filename);
                    }
                }
                catch
                {
                    string title = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string msg = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A failed extraction shows the MSG_01 title and MSG_02 text, then ends the
                    // whole application rather than just this form.
                    Application.Exit();
                    Process.GetCurrentProcess().Kill();
                    this.Close();                  
                }
                #region 等待解压后完成

                int waited = 0;
                while (true)
                {
                    // With no hasFile the loop ends at once; otherwise it polls once a second, and
                    // because of short-circuiting the counter only advances while the file is
                    // still missing.
                    if (string.IsNullOrEmpty(hasFile) || System.IO.File.Exists(hasFile) || ++waited > 600)//无文件可等或超过10分钟
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }

                #endregion
            }
            if (ifRun)
            {
                try
                {
                    // RunEXE reports its own errors in a message box and launches the file with
                    // its folder as the working directory.
                    RunEXE(filename);                   
                }
                catch
                {                  
                    this.Close();
                }
            }
            // Waits another 5 seconds before the optional delete; a delete that fails, for
            // instance while the file is still in use, is ignored.
            Thread.Sleep(5000);
            if (ifdel) 
            {
                try
                {
                    System.IO.File.Delete(filename); 
                }
                catch { }
            }

            this.Close();
        }

        //DOS执行
        private string ExecuteDos(string dosCommand)
        {
            string str;
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                // Error output is read asynchronously and discarded so its pipe cannot fill and
                // block cmd while standard output is read to the end.
                p.BeginErrorReadLine();
                p.StandardInput.WriteLine(dosCommand);
                // Sending exit after the command makes cmd quit, so ReadToEnd returns once cmd
                // closes its output instead of waiting indefinitely.
                p.StandardInput.WriteLine("exit");
                p.StandardOutput.ReadToEnd();
                p.Close();
                str = "success";
            }
            catch
            {
                str = "fail";
            }
            return str;
        }

       
        //EXE文件执行
        private void RunEXE(string filepath)
        {
            try
            {
                //执行
                Process proc = new Process();
                proc.StartInfo.FileName = filepath;
                proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(filepath);
                proc.Start();
                MessageBox.Show("已经启动");
            }
            catch (Exception e)
            {
                MessageBox.Show("运行安装包出错：" + e.Message);
            }
        }
        #endregion
    }
}
