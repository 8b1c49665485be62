namespace ZalviTra.WinForm
{
    partial class frmWatermark
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWatermark));
            this.uctlContent1 = new System.Windows.Forms.RadioButton();
            this.uctlContent2 = new System.Windows.Forms.RadioButton();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.rtbTemp = new System.Windows.Forms.RichTextBox();
            this.tbPageSelect1 = new ZalviTra.WinForm.Ucontrol.ucTextBoxListView();
            this.tbPageSelect2 = new ZalviTra.WinForm.Ucontrol.ucTextBoxListView();
            this.lblCursorPosition = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.odlgImg = new System.Windows.Forms.OpenFileDialog();
            this.uctlTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // uctlContent1
            // 
            this.uctlContent1.AutoSize = true;
            this.uctlContent1.Location = new System.Drawing.Point(55, 60);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(29, 16);
            this.uctlContent1.TabIndex = 121;
            this.uctlContent1.Text = "1";
            this.uctlContent1.Click += new System.EventHandler(this.uctlContent1_Click);
            // 
            // uctlContent2
            // 
            this.uctlContent2.AutoSize = true;
            this.uctlContent2.Location = new System.Drawing.Point(55, 144);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(29, 16);
            this.uctlContent2.TabIndex = 120;
            this.uctlContent2.Text = "2";
            this.uctlContent2.Click += new System.EventHandler(this.uctlContent2_Click);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(127, 249);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 118;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // rtbTemp
            // 
            this.rtbTemp.Location = new System.Drawing.Point(26, 193);
            this.rtbTemp.Name = "rtbTemp";
            this.rtbTemp.Size = new System.Drawing.Size(317, 43);
            this.rtbTemp.TabIndex = 0;
            this.rtbTemp.Text = "tbPageSelect1";
            // 
            // tbPageSelect1
            // 
            this.tbPageSelect1.WaterText = "cs";
            this.tbPageSelect1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPageSelect1.Location = new System.Drawing.Point(26, 81);
            this.tbPageSelect1.MaxLength = 20;
            this.tbPageSelect1.Name = "tbPageSelect1";
            this.tbPageSelect1.Size = new System.Drawing.Size(320, 23);
            this.tbPageSelect1.TabIndex = 0;
            this.tbPageSelect1.Validated += new System.EventHandler(this.tbPageSelect1_Validated);
            this.tbPageSelect1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbPageSelect1_MouseClick);
            this.tbPageSelect1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPageSelect1_KeyDown);
            // 
            // tbPageSelect2
            // 
            this.tbPageSelect2.WaterText = "cs";
            this.tbPageSelect2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbPageSelect2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPageSelect2.Location = new System.Drawing.Point(26, 164);
            this.tbPageSelect2.Name = "tbPageSelect2";
            this.tbPageSelect2.ReadOnly = true;
            this.tbPageSelect2.Size = new System.Drawing.Size(320, 23);
            this.tbPageSelect2.TabIndex = 1;
            this.tbPageSelect2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbPageSelect2_MouseClick);
            this.tbPageSelect2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPageSelect2_KeyDown);
            // 
            // lblCursorPosition
            // 
            this.lblCursorPosition.AutoSize = true;
            this.lblCursorPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCursorPosition.Location = new System.Drawing.Point(245, 47);
            this.lblCursorPosition.Name = "lblCursorPosition";
            this.lblCursorPosition.Size = new System.Drawing.Size(89, 12);
            this.lblCursorPosition.TabIndex = 117;
            this.lblCursorPosition.Text = "CursorPosition";
            this.lblCursorPosition.UseWaitCursor = true;
            this.lblCursorPosition.Visible = false;
            // 
            // odlgImg
            // 
            this.odlgImg.FileName = "openFileDialog1";
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.BackColor = System.Drawing.Color.Transparent;
            this.uctlTitle.Location = new System.Drawing.Point(34, 13);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 132;
            this.uctlTitle.Text = "window title";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(331, 4);
            this.pbClose.Margin = new System.Windows.Forms.Padding(0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.TabIndex = 131;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // frmWatermark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(359, 293);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.rtbTemp);
            this.Controls.Add(this.tbPageSelect1);
            this.Controls.Add(this.tbPageSelect2);
            this.Controls.Add(this.lblCursorPosition);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWatermark";
            this.Load += new System.EventHandler(this.frmWatermark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCursorPosition;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Ucontrol.ucTextBoxListView tbPageSelect1;
        private Ucontrol.ucTextBoxListView tbPageSelect2;
        private System.Windows.Forms.RichTextBox rtbTemp;
        private System.Windows.Forms.OpenFileDialog odlgImg;
        private System.Windows.Forms.RadioButton uctlContent1;
        private System.Windows.Forms.RadioButton uctlContent2;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label uctlTitle;
        private System.Windows.Forms.PictureBox pbClose;
    }
}
