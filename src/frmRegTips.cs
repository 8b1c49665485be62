using System;
using System.Drawing;
using System.Windows.Forms;
using ZalviTra.bllBase;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// Trial prompt shown after a batch finishes unregistered. OK means "register now" (the caller
    /// then opens frmRegDlg); Cancel goes on in the trial. frmRegMerge reuses it with the texts
    /// of its own section.
    /// </summary>
    public partial class frmRegTips : SkinChild
    {
        private string iniLanguage = ini_config.read_ini("language", "App");
        string spath01 = string.Empty;
        string pagthicon = string.Empty;

        public frmRegTips()
        {
            InitializeComponent();
            pagthicon = Application.StartupPath + "\\images\\";
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            // The layout is the same for frmRegMerge, so it is read from this form's entry.
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm("frmRegTips", this);
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel("frmRegTips", uctlTitle);
            xh.comPropertyLabel("frmRegTips", uctlContent);
            xh.comPropertyLabel("frmRegTips", lblConfirm);
            xh.comPropertyLabel("frmRegTips", lblOver);
            pbClose.Top = 2;
            // Moved to 20 px from the right edge of the width the layout gave the form.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }

        private void frmRegTips_Load(object sender, EventArgs e)
        {
            // Texts, unlike the layout, are looked up under this.Name, so a form reusing this
            // dialog under another name reads its own section.
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // OK tells the caller to open registration.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Also reached from the close box, whose click is wired here; any close counts as
                // staying in the trial.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #region pbClose
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }
        #endregion
    }
}
