using System;
using System.Drawing;
using System.Windows.Forms;
using ZalviTra.bllBase;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// Asks for the password of a PDF that will not open. OK hands the typed text back in
    /// new_password; Cancel gives the file up. The caller may show the same dialog again after a
    /// wrong password.
    /// </summary>
    public partial class frmPasswordDlg : SkinChild
    {
        /// <summary>
        /// Read once per dialog; the same language value picks both the layout folder and the text
        /// section.
        /// </summary>
        private string iniLanguage = ini_config.read_ini("language", "App");
        string spath01 = string.Empty;
        string pagthicon = string.Empty;
        string fileName = string.Empty;
        public string new_password = string.Empty;

        public frmPasswordDlg(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;
            pagthicon = Application.StartupPath + "\\images\\";
            // With the language "<lang>" this is StartupPath + "\<lang>\", the folder xmlHandle
            // reads the layout from.
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm(this.Name, this);
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(this.Name, uctlTitle);
            xh.comPropertyLabel(this.Name, uctlContent);
            xh.comPropertyTextBox(this.Name, txtPassword);
            xh.comPropertyLabel(this.Name, lblConfirm);
            xh.comPropertyLabel(this.Name, lblOver);
            pbClose.Top = 2;
            // Overrides the designer position so the close box sits 20 px from the right edge at
            // whatever width the layout gave the form.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }

        private void frmPasswordDlg_Load(object sender, EventArgs e)
        {
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            // The "$S" in the language text is replaced by the name of the file that needs the
            // password.
            uctlContent.Text = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text"), "$S", new string[] { fileName });
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
            // Focus is set on Load so that typing goes straight into the password box.
            txtPassword.Focus();
        }

        private void Confirm()
        {
            // Taken before the box is cleared below.
            new_password = txtPassword.Text;
            // Cleared so that the prompt is empty if the caller shows it again.
            txtPassword.Text = "";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Over()
        {
            // Also reached from the close box, whose click is wired to lblOver_MouseClick.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from also being handled by the TextBox.
                e.SuppressKeyPress = true;
                Confirm();
            }
            // Escape cancels from here only; the form sets no CancelButton.
            if (e.KeyCode == Keys.Escape)
            {
                Over();
            }
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Confirm();
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Over();
        }

        #region pbClose
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // The image is loaded from disk again on every hover.
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }
        #endregion
    }
}
