/*
 * Shows a small localized prompt: the Confirm label closes it with DialogResult.OK and the Over
 * label closes it with DialogResult.Cancel. The constructor picks the language, then fills texts
 * from GetINI.Language_Load, keyed by the form's Name, and hands each control to xmlHandle. The
 * Load handler reloads the button texts and loads the icon image. A caller sets the public
 * cancelShow before the form loads to decide whether Over is offered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZalviTra.bllBase;
using ZalviTra.WinForm.Ucontrol;
using ZalviTra.bllSkinForm;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// Event data carrying one message string, set through the constructor and read through the
    /// public field.
    /// </summary>
    public class ErrorMessageArgs : EventArgs
    {
        public string message;
        public ErrorMessageArgs(string message)
        {
            this.message = message;
        }
    }
    public class frmAutoUpdate : SkinChild
    {
        /// <summary>
        /// Culture name used as the key for every text lookup and as the name of the per-language
        /// folder under the start-up directory.
        /// </summary>
        private string iniLanguage = String.Empty;
        private string spath01 = String.Empty;

        private ucTransparentLabel uctlContent1;
        private ucTransparentLabel uctlTitle;
        private ucTransparentLabel uctlContent2;
        private Label lblOver;
        private Label lblConfirm;
        /// <summary>
        /// Read only in the Load handler, so it must be set after construction and before the form
        /// is shown; false hides Over and leaves Confirm alone, centred.
        /// </summary>
        public bool cancelShow;
        private ini_config ini = new ini_config("config.ini");
        private PictureBox pbShow1;
        private IContainer components = null;

        public frmAutoUpdate()
        {
            // An empty config value falls back to the installed UI culture name, for example
            // zh-CN.
            iniLanguage = ini_config.read_ini("language", "App");
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }
            // Controls are created here, so every control lookup below must come after this call.
            InitializeComponent();

            // With culture zh-CN this becomes <StartupPath>\zh-CN\, the folder handed to
            // xmlHandle.
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";

            xmlHandle x = new xmlHandle(iniLanguage, spath01);
            x.comPropertyForm(Name, this);
            x.comPropertyPictureBox(Name, pbShow1);
            x.comPropertyLabel(Name, lblConfirm);
            x.comPropertyLabel(Name, lblOver);

            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            //改成显示主题
            uctlTitle.Text = Program.mainTitle;

            // The title text comes from Program.mainTitle rather than the language file; the label
            // is then handed to xmlHandle like the others.
            x.comPropertyLabel(Name, uctlTitle);
            //文字
            this.uctlContent1.Text = GetINI.Language_Load(iniLanguage, Name, this.uctlContent1.Name + ".Text");

            x.comPropertyLabel(Name, uctlContent1);

            this.uctlContent2.Text = GetINI.Language_Load(iniLanguage, Name, this.uctlContent2.Name + ".Text");

            x.comPropertyLabel(Name, uctlContent2);


        }
        private void frmAutoUpdate_Load(object sender, EventArgs e)
        {
            this.Refresh();
            //设置windows从文件拿窗体的名称
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            SetLanguage();
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");


            // The icon comes from a fixed file under images, not from the language folder;
            // Image.FromFile throws if the file is missing.
            pbShow1.BackgroundImage = Image.FromFile(Application.StartupPath + "\\images\\AutoUpdate.png");


            if (!cancelShow)
            {
                lblOver.Enabled = false;
                lblOver.Visible = false;
                // Centres Confirm once Over is hidden, for example (360 - 119) / 2 = 120 with
                // integer division.
                lblConfirm.Left = (this.Width - lblConfirm.Width) / 2;
            }
        }
        private void SetLanguage()
        {
            //单个控件多语言设置
            this.lblConfirm.Text = GetINI.Language_Load(iniLanguage, Name, this.lblConfirm.Name + ".Text");
            this.lblOver.Text = GetINI.Language_Load(iniLanguage, Name, this.lblOver.Name + ".Text");
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb");
                //确定
                DialogResult = DialogResult.OK;
                Close();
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
                // The Cancel result is what the caller sees when the user declines.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUpdate));
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlContent2 = new ZalviTra.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new ZalviTra.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlTitle = new ZalviTra.WinForm.Ucontrol.ucTransparentLabel();
            this.pbShow1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.Location = new System.Drawing.Point(206, 110);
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
            this.lblConfirm.Location = new System.Drawing.Point(48, 110);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 115;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // uctlContent2
            // 
            this.uctlContent2.AutoSize = true;
            this.uctlContent2.Location = new System.Drawing.Point(99, 76);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(59, 12);
            this.uctlContent2.TabIndex = 114;
            this.uctlContent2.Text = "show content2";
            // 
            // uctlContent1
            // 
            this.uctlContent1.AutoSize = true;
            this.uctlContent1.Location = new System.Drawing.Point(99, 51);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(59, 12);
            this.uctlContent1.TabIndex = 113;
            this.uctlContent1.Text = "show content1";
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(36, 12);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(41, 12);
            this.uctlTitle.TabIndex = 112;
            this.uctlTitle.Text = "window title";
            // 
            // pbShow1
            // 
            this.pbShow1.BackColor = System.Drawing.Color.Transparent;
            this.pbShow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow1.Location = new System.Drawing.Point(57, 56);
            this.pbShow1.Name = "pbShow1";
            this.pbShow1.Size = new System.Drawing.Size(32, 32);
            this.pbShow1.TabIndex = 131;
            this.pbShow1.TabStop = false;
            // 
            // frmAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 165);
            this.Controls.Add(this.pbShow1);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAutoUpdate";
            this.Text = "frmAutoUpdate";
            this.Load += new System.EventHandler(this.frmAutoUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
