/*
 * Shows a feedback dialog whose texts come from a language INI picked at startup and whose images
 * load from an images folder under the application directory. The constructor localizes the
 * controls and fits the two input boxes inside grey panels; the close picture swaps images on
 * hover, leave and press, and a left click closes it with Cancel. Confirm checks that both boxes
 * hold non-blank text, builds a subject from the version and current time, HTML-encodes "email:
 * message" as the body and hands it to SendEmail. A result of 1 shows a localized notice and
 * closes the form; 0 shows an error notice and keeps it open.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZalviTra.bllSkinForm;
using ZalviTra.bllBase;

namespace ZalviTra.WinForm
{
    public partial class frmEmail : SkinChild
    {
        /// <summary>
        /// Read once, before the constructor body runs; it chooses both the language subfolder and
        /// the language of every GetINI lookup below.
        /// </summary>
        string iniLanguage = ini_config.read_ini("language", "App");
        string spath01 = string.Empty;
        string spathicon = string.Empty;

        public frmEmail()
        {
            InitializeComponent();
            // For language "en" this gives StartupPath\en\, the folder xmlHandle reads from.
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            spathicon = Application.StartupPath + "\\images\\";      
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            
            xh.comPropertyForm(this.Name, this);
            xh.comPropertyLabel(this.Name, lblConfirm);
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            this.uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(this.Name, this.uctlTitle);
            xh.comPropertyLabel(this.Name, this.lblThank);
            xh.comPropertyLabel(this.Name, this.lblThankdes);

            // Assigned after comPropertyLabel, so this INI value is the button's final text.
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");


            pbClose.Top = 2;
            // Pins the 20-pixel-wide close box flush to the right edge, 2 pixels from the top.
            pbClose.Left = this.Width - 20;
            // The idle image goes in BackgroundImage, so Image stays null until the first hover;
            // the hover handlers draw their images over it.
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose\\close_01.png");
            picFigure.Image = Image.FromFile(spathicon + "frmEmail\\icon_figure.png");
            lblThank.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblThank.Text");
            lblThankdes.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblThankdes.Text");
            lblEmail.Image = Image.FromFile(spathicon + "frmEmail\\icon_email.png");
            lblMessage.Image = Image.FromFile(spathicon + "frmEmail\\icon_message.png");
            // The four leading spaces keep the text clear of the icon drawn at MiddleLeft.
            lblEmail.Text = "    " + GetINI.Language_Load(iniLanguage, this.Name, "lblEmail.Text");
            lblMessage.Text = "    " + GetINI.Language_Load(iniLanguage, this.Name, "lblMessage.Text");
         
            // The boxes are inset 1 pixel inside these grey panels, so the grey edge reads as a
            // 1-pixel border: pnlMessage is 440x120 and txtMessage becomes 438x118 at (1,1).
            pnlMessage.BackColor = Color.FromArgb(220, 220, 220);
            pnlEmail.BackColor = Color.FromArgb(220, 220, 220);

            txtMessage.Height = pnlMessage.Height - 2;
            txtMessage.Width = pnlMessage.Width - 2;
            txtMessage.Location = new Point(1, 1);

            txtEmail.Width = pnlEmail.Width - 2;
            // Centres the box vertically: with panel height 30 and designer height 14, y = (30 -
            // 14) / 2 = 8.
            txtEmail.Location = new Point(0, (pnlEmail.Height - txtEmail.Height) / 2);
            txtMessage.WaterText = GetINI.Language_Load(iniLanguage, this.Name, "txtMessage.BackText");
            txtEmail.WaterText = GetINI.Language_Load(iniLanguage, this.Name, "txtEmail.BackText");
            // Both boxes drop out of Tab navigation; they get focus by click or by the Focus calls
            // in validation.
            this.txtEmail.TabStop = false;
            this.txtMessage.TabStop = false;
        }

        private void frmEmail_Load(object sender, EventArgs e)
        {

        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // Disposes the previous image before loading the next, so repeated hovers don't pile
            // up images loaded from file.
            if (pbClose.Image != null) pbClose.Image.Dispose();
            pbClose.Image = Image.FromFile(spathicon + "childClose\\close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            if (pbClose.Image != null) pbClose.Image.Dispose();
            pbClose.Image = Image.FromFile(spathicon + "childClose\\close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            if (pbClose.Image != null) pbClose.Image.Dispose();
            // Pressed look; MouseClick follows on release and does the closing.
            pbClose.Image = Image.FromFile(spathicon + "childClose\\close_03.png");
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Empty Tag and Cancel let a ShowDialog caller tell that nothing was sent.
                this.Tag = "";
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Runs the same checks and send as lblConfirm_MouseClick.
        /// </summary>
        private void picSubmit_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Whitespace-only input counts as empty; the email box is checked first, focus
                // moves to the first blank box and nothing is sent.
                if (txtEmail.Text.Trim() == "")
                {
                    txtEmail.Focus();
                    return;
                }
                if (txtMessage.Text.Trim() == "")
                {
                    txtMessage.Focus();
                    return;
                }

                string emailstr = "feedback@support.example";
                // Turns a semicolon-separated recipient list into an array; one address gives a
                // one-element array.
                string[] sendemail = emailstr.Split(';');
                string mailtitle = "PDF转换器客户端V" + Program.httpVersionCurrent + "反馈问题" + "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                // Encoded because SendEmail sends the body as HTML; for example "a<b" becomes
                // "a&lt;b".
                string mailcontent = System.Net.WebUtility.HtmlEncode(txtEmail.Text.Trim() + ": " + txtMessage.Text.Trim());
                if (SendEmail("sender@mail.example", ini_config.read_ini("SendEmailPwd", "Email"), sendemail, mailtitle, mailcontent, null, "smtp.sina.com") == 1)
                {
                    string strTitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string strMess = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                    MessageBox.Show(strMess, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    string strTitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string strMess = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                    MessageBox.Show(strMess, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }


        /// <summary>
        /// Returns 1 when Send succeeds and 0 when it throws. Address parsing and attachment
        /// opening happen before the try, so their exceptions reach the caller instead of turning
        /// into 0. The login name is the part of the sender address before '@', so "name@host" logs
        /// in as "name".
        /// </summary>
        public static int SendEmail(string sendEmailAddress, string sendEmailPwd, string[] msgToEmail, string title, string content, string[] attachmentFiles, string host)
        {
            string[] sendArr = sendEmailAddress.Split('@');
            System.Net.Mail.SmtpClient smtpclient = new System.Net.Mail.SmtpClient(host);
            smtpclient.UseDefaultCredentials = false;
            smtpclient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            smtpclient.Credentials = new System.Net.NetworkCredential(sendArr[0], sendEmailPwd);
            System.Net.Mail.MailMessage objMsg = new System.Net.Mail.MailMessage();
            objMsg.From = new System.Net.Mail.MailAddress(sendEmailAddress);
            for (int i = 0; i < msgToEmail.Length; i++)
            {
                objMsg.To.Add(new System.Net.Mail.MailAddress(msgToEmail[i]));
            }
            objMsg.Subject = title;
            objMsg.SubjectEncoding = System.Text.Encoding.UTF8;
            objMsg.Body = content;
            objMsg.BodyEncoding = System.Text.Encoding.UTF8;
            // 加入附件
            if (attachmentFiles != null)
            {
                for (int i = 0; i < attachmentFiles.Length; i++)
                {
                    // Each stream is handed to its Attachment, and disposing objMsg in the finally
                    // block also disposes the attachments.
                    System.IO.FileStream f = System.IO.File.OpenRead(attachmentFiles[i]);
                    string filename = System.IO.Path.GetFileName(attachmentFiles[i]);
                    objMsg.Attachments.Add(new System.Net.Mail.Attachment(f, filename));
                }
            }
            // Matches the HtmlEncode done by the callers, so user text shows literally and is not
            // read as markup.
            objMsg.IsBodyHtml = true;
            objMsg.Priority = System.Net.Mail.MailPriority.High;
            try
            {
                smtpclient.Send(objMsg);
                return 1;
            }
            catch
            {
                return 0;
            }
            finally
            {
                // Runs on success and on failure, releasing the message and the SMTP connection
                // either way.
                objMsg.Dispose();
                smtpclient.Dispose();
            }
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Darker pressed shade; it stays until the mouse next enters or leaves the label.
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                if (txtEmail.Text.Trim() == "")
                {
                    txtEmail.Focus();
                    return;
                }
                if (txtMessage.Text.Trim() == "")
                {
                    txtMessage.Focus();
                    return;
                }

                string emailstr = "feedback@support.example";
                string[] sendemail = emailstr.Split(';');
                string mailtitle = "PDF转换器客户端V" + Program.httpVersionCurrent + "反馈问题" + "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                string mailcontent = System.Net.WebUtility.HtmlEncode(txtEmail.Text.Trim() + ": " + txtMessage.Text.Trim());
                // Sends with no attachments, the password read from the INI Email section, and the
                // fixed sender, recipient and host.
                if (SendEmail("sender@mail.example", ini_config.read_ini("SendEmailPwd", "Email"), sendemail, mailtitle, mailcontent, null, "smtp.sina.com") == 1)
                {
                    string strTitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string strMess = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                    MessageBox.Show(strMess, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    string strTitle = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string strMess = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                    MessageBox.Show(strMess, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Lighter hover shade of the button blue.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer colour: #2477fe is RGB 36, 119, 254.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }
    }


}
