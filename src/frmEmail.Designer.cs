namespace ZalviTra.WinForm
{
    partial class frmEmail
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmail));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.picFigure = new System.Windows.Forms.PictureBox();
            this.lblThank = new System.Windows.Forms.Label();
            this.lblThankdes = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlTitle = new System.Windows.Forms.Label();
            this.txtMessage = new ZalviTra.WinForm.Ucontrol.ucTextBoxListView();
            this.txtEmail = new ZalviTra.WinForm.Ucontrol.ucTextBoxListView();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFigure)).BeginInit();
            this.pnlEmail.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(522, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // picFigure
            // 
            this.picFigure.Location = new System.Drawing.Point(50, 54);
            this.picFigure.Margin = new System.Windows.Forms.Padding(0);
            this.picFigure.Name = "picFigure";
            this.picFigure.Size = new System.Drawing.Size(50, 50);
            this.picFigure.TabIndex = 1;
            this.picFigure.TabStop = false;
            // 
            // lblThank
            // 
            this.lblThank.AutoSize = true;
            this.lblThank.BackColor = System.Drawing.Color.Transparent;
            this.lblThank.Font = new System.Drawing.Font("Arial", 22F);
            this.lblThank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblThank.Location = new System.Drawing.Point(121, 51);
            this.lblThank.Margin = new System.Windows.Forms.Padding(0);
            this.lblThank.Name = "lblThank";
            this.lblThank.Size = new System.Drawing.Size(95, 35);
            this.lblThank.TabIndex = 2;
            this.lblThank.Text = "label1";
            // 
            // lblThankdes
            // 
            this.lblThankdes.AutoSize = true;
            this.lblThankdes.BackColor = System.Drawing.Color.Transparent;
            this.lblThankdes.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblThankdes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblThankdes.Location = new System.Drawing.Point(126, 90);
            this.lblThankdes.Name = "lblThankdes";
            this.lblThankdes.Size = new System.Drawing.Size(49, 14);
            this.lblThankdes.TabIndex = 3;
            this.lblThankdes.Text = "label1";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEmail.Location = new System.Drawing.Point(50, 124);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(42, 14);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Email";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.Location = new System.Drawing.Point(50, 194);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(56, 14);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Message";
            // 
            // pnlEmail
            // 
            this.panel1.Controls.Add(this.txtEmail);
            this.pnlEmail.Controls.Add(this.panel1);
            this.pnlEmail.Location = new System.Drawing.Point(54, 145);
            this.pnlEmail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(440, 30);
            this.pnlEmail.TabIndex = 5;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.txtMessage);
            this.pnlMessage.Location = new System.Drawing.Point(55, 216);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(440, 120);
            this.pnlMessage.TabIndex = 6;
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(375, 357);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 113;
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
            this.uctlTitle.Location = new System.Drawing.Point(38, 12);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 112;
            this.uctlTitle.Text = "window title";
            // 
            // txtMessage
            // 
            this.txtMessage.WaterText = null;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.txtMessage.Location = new System.Drawing.Point(2, 2);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(436, 116);
            this.txtMessage.TabIndex = 1;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtEmail.WaterText = null;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("Arial", 9F);
            this.txtEmail.Location = new System.Drawing.Point(2, 8);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(436, 14);
            this.txtEmail.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 28);
            this.panel1.TabIndex = 1;
            this.panel1.BackColor = System.Drawing.Color.White;
            // 
            // frmEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(546, 406);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlEmail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblThankdes);
            this.Controls.Add(this.lblThank);
            this.Controls.Add(this.picFigure);
            this.Controls.Add(this.pbClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmail";
            this.Text = "frmEmail";
            this.Load += new System.EventHandler(this.frmEmail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFigure)).EndInit();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox picFigure;
        private System.Windows.Forms.Label lblThank;
        private System.Windows.Forms.Label lblThankdes;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlEmail;
        private ZalviTra.WinForm.Ucontrol.ucTextBoxListView txtEmail;
        private System.Windows.Forms.Panel pnlMessage;
        private ZalviTra.WinForm.Ucontrol.ucTextBoxListView txtMessage;
        private System.Windows.Forms.Label uctlTitle;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Panel panel1;
    }
}
