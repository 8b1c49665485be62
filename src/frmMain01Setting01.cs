using System;
using System.Drawing;
using System.Windows.Forms;
using ZalviTra.bllBase;
using ZalviTra.bllConvert;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// Page setting of one list row. The caller sets Tag = "", AccessibleName (the file name) and
    /// pageCount; on OK it reads the range from Tag, where "" means all pages. A range that does
    /// not pass Fpagenum's checks against pageCount answers "", as the inline editor does.
    /// frmMain01Setting02 and 03 are this dialog under their own names.
    /// </summary>
    public partial class frmMain01Setting01 : SkinChild
    {
        private string iniLanguage = ini_config.read_ini("language", "App");
        string spath01 = string.Empty;
        string pagthicon = string.Empty;
        public int pageCount;

        public frmMain01Setting01()
        {
            InitializeComponent();
            // Both folders are under the program folder. The language folder's name comes from the
            // language entry of the App section, which is read when the field is set.
            pagthicon = Application.StartupPath + "\\images\\";
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            // The three page-setting dialogs share this form's layout entry.
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm("frmMain01Setting01", this);
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel("frmMain01Setting01", uctlTitle);
            xh.comPropertyLabel("frmMain01Setting01", uctlContent);
            xh.comPropertyTextBox("frmMain01Setting01", txtPage);
            xh.comPropertyLabel("frmMain01Setting01", lblConfirm);
            xh.comPropertyLabel("frmMain01Setting01", lblOver);
            pbClose.Top = 2;
            // This uses Width as it stands after the layout entry above has been applied, so the
            // close button sits 20 px in from the right edge.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }

        private void frmMain01Setting01_Load(object sender, EventArgs e)
        {
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            // Every $S in the loaded text becomes pageCount, so the caller must set pageCount
            // before the dialog is shown.
            uctlContent.Text = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text"), "$S", new string[] { pageCount.ToString() });
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
            txtPage.Focus();
        }

        private void Confirm()
        {
            // The typed range is trimmed and merged first. The checks then run in order and stop
            // at the first one that fails, the same chain resetPageSet runs.
            string strRang = Fpagenum.strMergeNum(txtPage.Text.Trim(), true);
            if (strRang.Length == 0 || !Fpagenum.VerifyNumber(strRang, true)
                || !Fpagenum.verifyValidate(iniLanguage, Name, AccessibleName, strRang, pageCount))
            {
                this.Tag = "";
            }
            else
            {
                this.Tag = strRang;
            }
            // OK is returned for a rejected range too; only an empty Tag tells the caller the
            // range was rejected.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from reaching the text box once it has been handled here.
                e.SuppressKeyPress = true;
                Confirm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button confirms; other buttons do nothing.
            if (e.Button == MouseButtons.Left)
                Confirm();
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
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
