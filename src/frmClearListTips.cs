/*
 * Shows a small localized confirmation dialog whose outcome the caller reads from DialogResult.
 * The Confirm label, Enter or Space give OK, while the Over label, Escape or a left click on the
 * close picture give Cancel, and each of these also closes the form. The constructor builds the
 * language folder path and applies per-control settings through xmlHandle. Load then overwrites
 * the visible texts with language strings via SetLanguage. Mouse enter, leave and down handlers
 * swap colours or close-button images to give hover and press feedback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    public partial class frmClearListTips : SkinChild
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the language folder path built
        /// there can use this value; it both names the folder under the startup path and selects
        /// the language for every text lookup.
        /// </summary>
        private string iniLanguage = ZalviTra.bllBase.ini_config.read_ini("language","App");
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        public frmClearListTips()
        {
            InitializeComponent();
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";

            spathicon = Application.StartupPath + "\\images\\";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm(this.Name, this);
            xh.comPropertyPictureBox(this.Name, pbShow1);
            xh.comPropertyLabel(this.Name, lblConfirm);
            xh.comPropertyLabel(this.Name, lblOver);
            // Pins the close picture to the top-right corner; subtracting 20 matches its 20-pixel
            // designer width, so with a Width of 366 it lands at Left 346.
            pbClose.Top = 2;
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");
            pbShow1.BackgroundImage = Image.FromFile(Application.StartupPath+  "\\images\\AutoUpdate.png");            
            xh.comPropertyPictureBox(this.Name, pbShow1);
            //title
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(this.Name, uctlTitle);
            xh.comPropertyLabel(this.Name, uctlContent);
        }

        private void frmClearListTips_Load(object sender, EventArgs e)
        {
            // Refresh paints the designer texts first; SetLanguage then replaces them with strings
            // looked up by form name and key.
            this.Refresh();
            SetLanguage();
        }
        private void frmClearListTips_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape does what a click on Over does and Enter or Space do what a click on Confirm
            // does, including the pressed colour, so keyboard and mouse give the same
            // DialogResult.
            if (e.KeyCode == Keys.Escape)
            {
                lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetLanguage()
        {
            // Each string is looked up by language, this form's Name and a control key, so
            // renaming the form or a key needs matching entries in the language files.
            this.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            lblConfirm.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
            // Disposing the previous image before loading a new one from disk releases its
            // resources and the file lock Image.FromFile holds; every close-button handler follows
            // the same pattern.
            pbClose.BackgroundImage.Dispose();
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");
        }
        #region pbClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click closes; the pressed image is shown first and the result is Cancel,
            // the same as Over.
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
        #region Confirm
        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb");
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's starting colour, since #2477fe is the same 36, 119, 254 set
            // in InitializeComponent.
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#2477fe");
        }
        #endregion
        #region Over
        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            // Likewise #fda127 equals the designer's 253, 161, 39, so leaving the label restores
            // its starting look.
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#fda127");
        }
        #endregion
    }
}
