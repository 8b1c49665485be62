/*
 * Dialog that collects watermark settings: either a text stamp of letters and digits or an image
 * file path, plus which of the two radio options is chosen. The constructor and Load fill
 * captions, hint text and tooltips from language resources selected by the ini "language" key.
 * radioSelect follows the active option and is kept in step with both radio buttons by clicks and
 * typing. Confirm copies the values into Fconstant.g_WaterSettings and returns OK. The close box,
 * or Escape in the text box, returns Cancel with an empty Tag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalviTra.bllBase;
using ZalviTra.bllConvert;
using ZalviTra.bllSkinForm;
using System.Text.RegularExpressions;

namespace ZalviTra.WinForm
{
    public partial class frmWatermark : SkinChild
    {
        /// <summary>
        /// Read once at construction; it keys every language string lookup and names the folder of
        /// xml resources.
        /// </summary>
        readonly string iniLanguage = ini_config.read_ini("language", "App");
        /// <summary>
        /// 1 means the text option and 2 the image option; Confirm writes it to int_mode.
        /// </summary>
        private int radioSelect;

        string spath01 = string.Empty;
        string pagthicon = string.Empty;
        public int pageCount;
        public frmWatermark()
        {
            InitializeComponent();
            // Folder holding the close-box state images.
            pagthicon = Application.StartupPath + "\\images\\";

            // Moved past the form's right edge so it is out of view; the radio click handlers move
            // focus onto it.
            rtbTemp.Left = this.Width + 10;
            rtbTemp.Top = 0;
            
            tbPageSelect1.WaterText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
            tbPageSelect2.WaterText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
            tbPageSelect1.MaxLength = 20;
            radioSelect = 1;

            //--------读取ini 控件ini内容 国际化

            spath01 = Application.StartupPath + "\\" + this.iniLanguage + "\\";
            // Applied after InitializeComponent, so values read from the language folder replace
            // designer settings.
            xmlHandle xh = new xmlHandle(this.iniLanguage, spath01);
            xh.comPropertyForm(this.Name, this);
            xh.comPropertyLabel(this.Name, lblConfirm);
            
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            // Set before comPropertyLabel runs on the same label, so any text that call applies
            // replaces it.
            uctlTitle.Text = Program.mainTitle;

            xh.comPropertyLabel(this.Name, uctlTitle);
            xh.comPropertyUcTextBoxListView(this.Name, tbPageSelect1);
            xh.comPropertyUcTextBoxListView(this.Name, tbPageSelect2);
            
            xh.comPropertyRadioButton(this.Name, uctlContent1);
            xh.comPropertyRadioButton(this.Name, uctlContent2);
            
            this.pbClose.Top = 2;
            // Puts the 20 px wide close box flush with the right edge.
            this.pbClose.Left = this.Width - 20;
            pbClose.BackgroundImage = Image.FromFile(pagthicon + "childClose\\close_01.png");
            uctlContent1.Checked = true;
        }
        
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // Each state disposes the image it replaces before loading the next file from disk.
            if (pbClose.Image != null) pbClose.Image.Dispose();
            pbClose.Image = Image.FromFile(pagthicon + "childClose\\close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            if (pbClose.Image != null) pbClose.Image.Dispose();
            pbClose.Image = Image.FromFile(pagthicon + "childClose\\close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            if (pbClose.Image != null) pbClose.Image.Dispose();
            pbClose.Image = Image.FromFile(pagthicon + "childClose\\close_03.png");
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Tag = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void uctlContent1_Click(object sender, EventArgs e)
        {
            radioSelect = 1;
            // Choosing the text option clears the typed text; the image path is kept.
            tbPageSelect1.Text = "";
            rtbTemp.Focus();
            uctlContent1.Checked = true;
            uctlContent2.Checked = false;
        }

        private void uctlContent2_Click(object sender, EventArgs e)
        {
            radioSelect = 2;
            rtbTemp.Focus();
            uctlContent1.Checked = false;
            uctlContent2.Checked = true;
        }

        private void frmWatermark_Load(object sender, EventArgs e)
        {
            this.Refresh();
            
            // Repeats the constructor's caption lookup at load time.
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            toolTip1.SetToolTip(tbPageSelect1, GetINI.Language_Load(iniLanguage, this.Name, "MSG_02"));
            toolTip1.SetToolTip(tbPageSelect2, GetINI.Language_Load(iniLanguage, this.Name, "MSG_03"));
            
            tbPageSelect1.TextAlign = HorizontalAlignment.Left;
            tbPageSelect2.TextAlign = HorizontalAlignment.Left;
            
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            uctlContent1.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_05");
            uctlContent2.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_06");
        }
        
        private void tbPageSelect1_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing switches the selection to the text option before the Escape check runs.
            if (radioSelect != 1)
            {
                radioSelect = 1;
                uctlContent1.Checked = true;
                uctlContent2.Checked = false;
            }
            allKeyPress(e);
        }

        private void tbPageSelect1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                radioSelect = 1;
                uctlContent1.Checked = true;
                uctlContent2.Checked = false;
            }
        }

        private void tbPageSelect2_KeyDown(object sender, KeyEventArgs e)
        {
            if (radioSelect != 2)
            {
                radioSelect = 2;
                uctlContent1.Checked = false;
                uctlContent2.Checked = true;
            }
        }

        private void tbPageSelect2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) //选择图片（图片格式：只可选择.jpg/.jpeg/.gif/.bmp/.png/.tif/.tiff）
            {
                odlgImg.Filter = "Picture(*.jpg,*.jpeg,*.gif,*.bmp,*.png,*.tif,*.tiff)|*.jpg;*.jpeg;*.gif;*.bmp;*.png;*.tif;*.tiff";
                if (odlgImg.ShowDialog() == DialogResult.OK)
                {
                    tbPageSelect2.Text = odlgImg.FileName;
                }
                // The image option is selected even when the dialog is cancelled and the path
                // stays unchanged.
                radioSelect = 2;
                uctlContent1.Checked = false;
                uctlContent2.Checked = true;
            }
        }

        private void allKeyPress(KeyEventArgs e)
        {
            // Escape cancels exactly like the close button, with an empty Tag.
            if (e.KeyCode == Keys.Escape)
            {
                this.Tag = "";
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void tbPageSelect1_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts one or more ASCII letters or digits only, so "abc123" passes and "ab-1" or
        /// Chinese text fails.
        /// </summary>
        private bool IsLettersOrDigits(string str)
        {
            //^[A-Za-z0-9]+$  是英文和数字
            Regex rex = new Regex("^[A-Za-z0-9]+$");
            return rex.IsMatch(str);
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb");
                // Validation runs only for non-blank text; blank text confirms with an empty
                // textStamp.
                if (tbPageSelect1.Text.Trim() != "")
                {
                    string SPageSelect1 = tbPageSelect1.Text.Trim();
                    // ASCII and full-width spaces are removed only for the check, so "ab 12"
                    // passes. The stored textStamp keeps that inner space, since it is only
                    // trimmed.
                    SPageSelect1 = SPageSelect1.Replace(" ", "");
                    SPageSelect1 = SPageSelect1.Replace("　", "");
                    if (!IsLettersOrDigits(SPageSelect1))
                    {
                        string msgTitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                        string msgBody = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");

                        MessageBox.Show(msgBody, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tbPageSelect1.Text = "";
                        tbPageSelect1.Focus();
                        return;
                    }
                }
                // All three fields are written whatever radioSelect is, so the unselected value is
                // stored too.
                Fconstant.g_WaterSettings.int_mode = radioSelect;
                Fconstant.g_WaterSettings.textStamp = tbPageSelect1.Text.Trim();
                Fconstant.g_WaterSettings.imageStamp = tbPageSelect2.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // The hover color; MouseLeave restores the normal blue, and a click sets a darker
            // pressed shade.
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#2477fe");
        }
        
    }

}
