/*
 * Runs a registration dialog. The constructor picks a UI language from the app config or the
 * installed UI culture, then localizes the controls and loads their images from folders under the
 * startup path. On load the machine code is shown read-only. Pressing Enter in the code box or
 * left-clicking the register button calls registerCodeEnter, which compares the typed code with
 * the one derived from the machine code. A match is stored and reported, then the main title and
 * the owner window are refreshed before the dialog closes with OK; a mismatch shows a warning and
 * opens the purchase page.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;
using ZalviTra.bllBase;
using XmlCls;


namespace ZalviTra.WinForm
{
    public partial class frmRegDlg : ZalviTra.bllSkinForm.SkinChild
    {
        /// <summary>
        /// Win32 reader for one key of an INI section; it copies at most nSize characters into
        /// buffer and returns the count copied.
        /// </summary>
        [DllImport("kernel32")]     //获取INI文件字符串
        public static extern int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName);

        /// <summary>
        /// Culture name that selects both the language folder and the localized strings;
        /// setupMainTitleGet compares it, lower-cased, with four fixed names.
        /// </summary>
        string iniLanguage = string.Empty;
        /// <summary>
        /// Per-language folder under the startup path, handed to xmlHandle.
        /// </summary>
        string spath01 = string.Empty;
        /// <summary>
        /// Images folder, ending in a backslash; every Image.FromFile call in this class appends a
        /// relative path to it.
        /// </summary>
        string pagthicon = string.Empty;

        public frmRegDlg()
        {
            // Must run first, because every control used below is created there.
            InitializeComponent();

            iniLanguage = ini_config.read_ini("language", "App");
            if (string.IsNullOrEmpty(iniLanguage))
            {
                // Fallback when the config has no language, giving a name such as "en-US".
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }

            // For example, startup path C:\App and language "en" give C:\App\en\.
            spath01 = Application.StartupPath + @"\" + iniLanguage + @"\";
            pagthicon = Application.StartupPath + @"\images\";

            // Applies stored properties keyed by this form's name, first to the form itself and
            // then to each control passed in.
            xmlHandle xmlHand = new xmlHandle(iniLanguage, spath01);
            xmlHand.comPropertyForm(this.Name, this);

            xmlHand.comPropertyPanel(this.Name, pnlMachineCode);
            xmlHand.comPropertyPanel(this.Name, pnlRegCode);
            xmlHand.comPropertyLabel(this.Name, lblMachineCode);
            xmlHand.comPropertyLabel(this.Name, lblRegCode);
            xmlHand.comPropertyTextBox(this.Name, txtMachineCode);
            xmlHand.comPropertyTextBox(this.Name, txtRegCode);

            // Image.FromFile throws if the file is missing, so a missing picture stops the dialog
            // from being constructed.
            pbShow1.BackgroundImage = Image.FromFile(pagthicon + @"frmRegDlg\show1.png");
            xmlHand.comPropertyPictureBox(this.Name, pbShow1);
            pbShow2.BackgroundImage = Image.FromFile(pagthicon + @"frmRegDlg\show2.png");
            xmlHand.comPropertyPictureBox(this.Name, pbShow2);
            pbShow3.BackgroundImage = Image.FromFile(pagthicon + @"frmRegDlg\show3.png");
            xmlHand.comPropertyPictureBox(this.Name, pbShow3);
            uctlContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            picCopy.Image = Image.FromFile(pagthicon + @"frmRegDlg\btn-copy-01.png");
            xmlHand.comPropertyPictureBox(this.Name, picCopy);

            xmlHand.comPropertyLabel(this.Name, lblTrial);
            xmlHand.comPropertyLabel(this.Name, lblRegCodeGet);
            xmlHand.comPropertyLabel(this.Name, lblBuy);

            // Each text is looked up under this form's name with the key "<control>.Text".
            lblTrial.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblTrial.Text");
            lblRegCodeGet.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblRegCodeGet.Text");
            lblBuy.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblBuy.Text");
            lblMachineCode.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblMachineCode.Text");
            lblRegCode.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblRegCode.Text");

            lblTrial.Image = Image.FromFile(pagthicon + @"shiyong-1.png");
            lblRegCodeGet.Image = Image.FromFile(pagthicon + @"zhuce.png");
            lblBuy.Image = Image.FromFile(pagthicon + @"goumai.png");

            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");

            // Program.mainTitle is the value that setupMainTitleGet replaces after a successful
            // registration.
            uctlTitle.Text = Program.mainTitle;
            xmlHand.comPropertyLabel(this.Name, uctlTitle);
            xmlHand.comPropertyLabel(this.Name, uctlContent);
            // Pins the close box 2 pixels from the top and 20 pixels left of the form's right
            // edge.
            pbClose.Top = 2;
            pbClose.Left = this.Width - 20;
            pbClose.BackgroundImage = Image.FromFile(pagthicon + @"childClose\close_01.png");
        }
        private void frmRegDlg_Load(object sender, EventArgs e)
        {
            // Moves the window up and left by 4 pixels once it is loaded.
            this.Top -= 4;
            this.Left -= 4;

            txtMachineCode.Text = Program.httpMachineCode;
            txtMachineCode.ReadOnly = true;
            txtMachineCode.BackColor = Color.White;
            // Convert.ToChar(0) gives '\0', which turns off the '*' mask set in the designer, so
            // the typed code is visible.
            txtRegCode.PasswordChar = System.Convert.ToChar(0);
        }
        //获取注册码并进行验证//
        private void registerCodeEnter()
        {
            lblTrial.BackColor = ColorTranslator.FromHtml("#D9F7FD");
            reg regs = new reg();
            // Exact string comparison, so extra spaces or a different letter case make the code
            // count as wrong.
            if (regs.get_reg_code(Program.httpMachineCode) == txtRegCode.Text.ToString())
            {
                ini_config regObject = new ini_config("config.ini");
                // Only a successful write shows MSG_02, posts the success report and refreshes the
                // title and the owner.
                if (regs.write_reg_code(txtRegCode.Text.ToString()))
                {
                    string Caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string msgText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                    MessageBox.Show(msgText, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Sends the expected code and the typed code together with the outcome text.
                    Version.Post("http://www.vendor.example/", Version.GetParamName("Data"), Encrypt.appProgName, Version.GetParamName("Version"), regs.get_reg_code(Program.httpMachineCode), "注册窗口", "激活成功" + txtRegCode.Text.ToString());
                    // The title is rebuilt first; the dialog must then have a frmMainInfo owner,
                    // since another owner type fails the cast and a missing owner leaves a null
                    // reference.
                    setupMainTitleGet();
                    frmMainInfo frmMainRefresh = (frmMainInfo)Owner;
                    frmMainRefresh.Refresh_Method();
                }
                else
                {
                    string Caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string msgText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                    MessageBox.Show(msgText, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Version.Post("http://www.vendor.example//", Version.GetParamName("Data"), Encrypt.appProgName, Version.GetParamName("Version"), regs.get_reg_code(Program.httpMachineCode), "注册窗口", "激活失败" + txtRegCode.Text.ToString());
                }

                // Both write outcomes end here, so the caller gets OK even when writing the code
                // failed.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On a mismatch the dialog stays open, so the user can type the code again.
                string Caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                string msgText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                MessageBox.Show(msgText, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The purchase page path is built from the current version, the setup name and the
                // machine code; if the shell launch throws, it is retried through iexplore.exe.
                try
                {
                    Process.Start("http://pdf.vendor.example/smallpdf6/pdf2word/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    Process.Start("iexplore.exe", "http://pdf.vendor.example/smallpdf6/pdf2word/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }
        }
        //获取注册后的主界面名称//
        private void setupMainTitleGet()
        {
            // Titles are read from the Install section of Set.ini in the startup folder.
            IniFile MyIniFile = new IniFile(Application.StartupPath + @"\Set.ini");
            string mainTitle = string.Empty;
            // Each key is read once to test and once more to take its value; the language names
            // are mutually exclusive, so at most one branch fills mainTitle.
            if (MyIniFile.IniReadValue("Install", "MainTitle_ChineseSimplified", "", "utf-8", 1024) != "" && (iniLanguage.ToLower() == "zh-cn"))
            {
                mainTitle = MyIniFile.IniReadValue("Install", "MainTitle_ChineseSimplified", "", "utf-8", 1024);
            }
            if (MyIniFile.IniReadValue("Install", "MainTitle_English", "", "utf-8", 1024) != "" && (iniLanguage.ToLower() == "en"))
            {
                mainTitle = MyIniFile.IniReadValue("Install", "MainTitle_English", "", "utf-8", 1024);
            }
            if (MyIniFile.IniReadValue("Install", "MainTitle_Japanese", "", "utf-8", 1024) != "" && (iniLanguage.ToLower() == "ja"))
            {
                mainTitle = MyIniFile.IniReadValue("Install", "MainTitle_Japanese", "", "utf-8", 1024);
            }
            if (MyIniFile.IniReadValue("Install", "MainTitle_ChineseTraditional", "", "utf-8", 1024) != "" && (iniLanguage.ToLower() == "zh-tw"))
            {
                mainTitle = MyIniFile.IniReadValue("Install", "MainTitle_ChineseTraditional", "", "utf-8", 1024);
            }
            // If no title was found, for example because the language is "en-US" rather than "en",
            // a fixed notice string becomes the title.
            if ((mainTitle ?? "") == "")
            {
                Program.mainTitle = "没有发现Set.ini里面的MainTitle对应语言名称";
            }
            else
            {
                // The found title goes through Version.appReg before it is stored globally.
                mainTitle = Version.appReg(mainTitle);
                Program.mainTitle = mainTitle;
            }
        }
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // Image.FromFile keeps its file locked until the image is disposed, so the old image
            // is released before each swap.
            this.pbClose.BackgroundImage.Dispose();
            this.pbClose.BackgroundImage = Image.FromFile(pagthicon + @"childClose\close_02.png");
        }
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbClose.BackgroundImage.Dispose();
            this.pbClose.BackgroundImage = Image.FromFile(pagthicon + @"childClose\close_01.png");
        }
        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbClose.BackgroundImage.Dispose();
            this.pbClose.BackgroundImage = Image.FromFile(pagthicon + @"childClose\close_03.png");
        }
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click closes, returning Cancel to the caller.
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        private void txtRegCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, which submits the code just as the register button does.
            if (e.KeyValue == 13)
            {
                registerCodeEnter();
            }
        }
        /// <summary>
        /// Trial closes the dialog with Cancel, exactly as the close box does.
        /// </summary>
        private void lblTrial_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        private void lblTrial_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed state uses a dark background, white text and the second icon; enter and
            // leave restore the first icon on a light or white background.
            lblTrial.BackColor = ColorTranslator.FromHtml("#009fbc");
            lblTrial.Image.Dispose();
            lblTrial.Image = Image.FromFile(pagthicon + @"shiyong-2.png");
            lblTrial.ForeColor = Color.FromArgb(255, 255, 255);
        }
        private void lblTrial_MouseEnter(object sender, EventArgs e)
        {
            lblTrial.BackColor = ColorTranslator.FromHtml("#D9F7FD");
            lblTrial.Image.Dispose();
            lblTrial.Image = Image.FromFile(pagthicon + @"shiyong-1.png");
            lblTrial.ForeColor = Color.FromArgb(0, 159, 188);
        }
        private void lblTrial_MouseLeave(object sender, EventArgs e)
        {
            lblTrial.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            lblTrial.Image.Dispose();
            lblTrial.Image = Image.FromFile(pagthicon + @"shiyong-1.png");
            lblTrial.ForeColor = Color.FromArgb(0, 159, 188);
        }
        private void lblRegCodeGet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                registerCodeEnter();
            }
        }
        /// <summary>
        /// The register button only changes its color on press; registration runs on the click
        /// itself.
        /// </summary>
        private void lblRegCodeGet_MouseDown(object sender, MouseEventArgs e)
        {
            lblRegCodeGet.BackColor = ColorTranslator.FromHtml("#1e5fcb");
        }
        private void lblRegCodeGet_MouseEnter(object sender, EventArgs e)
        {
            lblRegCodeGet.BackColor = ColorTranslator.FromHtml("#448afe");
        }
        private void lblRegCodeGet_MouseLeave(object sender, EventArgs e)
        {
            lblRegCodeGet.BackColor = ColorTranslator.FromHtml("#2477fe");
        }
        private void lblBuy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Opens the same purchase page as a failed code check.
                lblBuy.BackColor = ColorTranslator.FromHtml("#eb8f13");
                try
                {
                    Process.Start("http://pdf.vendor.example/smallpdf6/pdf2word/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    Process.Start("iexplore.exe", "http://pdf.vendor.example/smallpdf6/pdf2word/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }
        }
        private void lblBuy_MouseEnter(object sender, EventArgs e)
        {
            lblBuy.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }
        private void lblBuy_MouseDown(object sender, MouseEventArgs e)
        {
            lblBuy.BackColor = ColorTranslator.FromHtml("#ec8e14");
        }
        private void lblBuy_MouseLeave(object sender, EventArgs e)
        {
            lblBuy.BackColor = ColorTranslator.FromHtml("#fda127");
        }
        private void picCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so this needs a non-empty machine code.
            Clipboard.SetText(txtMachineCode.Text);
            string Caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
            string msgText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_05");
            MessageBox.Show(msgText, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void picCopy_MouseLeave(object sender, EventArgs e)
        {
            picCopy.Image.Dispose();
            picCopy.Image = Image.FromFile(pagthicon + @"frmRegDlg\btn-copy-01.png");
        }
        private void picCopy_MouseEnter(object sender, EventArgs e)
        {
            picCopy.Image.Dispose();
            picCopy.Image = Image.FromFile(pagthicon + @"frmRegDlg\btn-copy-02.png");
        }
        private void frmRegDlg_Activated(object sender, EventArgs e)
        {
            // Puts focus in the code box each time the dialog is activated.
            txtRegCode.Focus();
        }
        private void picCopy_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image; leave restores image 01 and enter shows image 02.
            picCopy.Image.Dispose();
            picCopy.Image = Image.FromFile(pagthicon + @"frmRegDlg\btn-copy-03.png");
        }
    }
}
