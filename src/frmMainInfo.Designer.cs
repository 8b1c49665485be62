namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : bllSkinForm.SkinWin7
    {
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainInfo));
            this.splitconMain = new System.Windows.Forms.SplitContainer();
            this.lblOCR = new ZalviTra.WinForm.Ucontrol.ucLabelBimg();
            this.lblPDFEditor = new ZalviTra.WinForm.Ucontrol.ucLabelBimg();
            this.ucpnbEbook = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar();
            this.ucpnbCaj = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar();
            this.ucpnbPdf = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlContact = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblCtel400 = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.llblCwebsite = new System.Windows.Forms.LinkLabel();
            this.llblCqq = new System.Windows.Forms.LinkLabel();
            this.lblCwebsite = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblCtel = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblCqq = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlEbook = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblEepub = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblEpdf = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblEword = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblEtxt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblEmobi = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlCAJ = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblCword = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblCocr = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblCfanyi = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlPdfps = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblPSgetimg = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPSsplit = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPSmerge = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPSdecode = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPScompress = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlOther = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblOimg = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblOword = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblOexcel = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblOppt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlPdf = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblPword = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPexcel = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPppt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPhtml = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPtxt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblPimg = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.ucpnbPicOther = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar();
            this.ucpnbPdfps = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar();
            this.TLayoutPanel = new ZalviTra.WinForm.Ucontrol.ucBufferTableLayoutPane();
            this.pnlAddFolder = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblpnlAddFolder = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.picpnlAddFolder = new ZalviTra.WinForm.Ucontrol.ucBufferPicture();
            this.pnlAddFile = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblpnlAddFile = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.picpnlAddFile = new ZalviTra.WinForm.Ucontrol.ucBufferPicture();
            this.pnlClearList = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblClearListTxt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.picClearList = new ZalviTra.WinForm.Ucontrol.ucBufferPicture();
            this.ucPanelBuffer1 = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.uctlStartconvert_02 = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.uctlStartconvert_01 = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.ucAnimation_StartConvert1 = new ZalviTra.WinForm.Ucontrol.ucAnimation_StartConvert();
            this.pnlCParameter = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.pnlPdfword = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.pnlFormat = new System.Windows.Forms.Panel();
            this.lblFormat = new System.Windows.Forms.Label();
            this.rbtnDocx = new System.Windows.Forms.RadioButton();
            this.rbtnDoc = new System.Windows.Forms.RadioButton();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.rbtnEdit = new System.Windows.Forms.RadioButton();
            this.lblwordmode = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlImgPdf = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.rbtnMergeY = new System.Windows.Forms.RadioButton();
            this.rbtnMergeN = new System.Windows.Forms.RadioButton();
            this.lblPdfMergeTxt = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlCDirectory = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.lblAddFolder_2 = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.lblAddFile_2 = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.pnlSetupcon = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.rbtnDirectoryN = new System.Windows.Forms.RadioButton();
            this.rbtnDirectoryO = new System.Windows.Forms.RadioButton();
            this.lblDirectory = new ZalviTra.WinForm.Ucontrol.ucBufferLabel(this.components);
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.picFolder = new ZalviTra.WinForm.Ucontrol.ucBufferPicture();
            this.pltext = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            this.uctblPage = new ZalviTra.WinForm.Ucontrol.ucTextBoxBorder();
            this.picConvertstep = new ZalviTra.WinForm.Ucontrol.ucBufferPicture();
            this.lviewFile = new ZalviTra.WinForm.Ucontrol.ucListViewPlus();
            this.fbdSetFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.oFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPageSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddWater = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicPNG = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicGIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicTIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicEMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicWMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertPpt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.fgdlgBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmitemTutorial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanEN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanCN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanTW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanJA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tlTipPage = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFilllbl = new ZalviTra.WinForm.Ucontrol.ucPanelBuffer();
            ((System.ComponentModel.ISupportInitialize)(this.splitconMain)).BeginInit();
            this.splitconMain.Panel1.SuspendLayout();
            this.splitconMain.Panel2.SuspendLayout();
            this.splitconMain.SuspendLayout();
            this.pnlContact.SuspendLayout();
            this.pnlEbook.SuspendLayout();
            this.pnlCAJ.SuspendLayout();
            this.pnlPdfps.SuspendLayout();
            this.pnlOther.SuspendLayout();
            this.pnlPdf.SuspendLayout();
            this.TLayoutPanel.SuspendLayout();
            this.pnlAddFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFolder)).BeginInit();
            this.pnlAddFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFile)).BeginInit();
            this.pnlClearList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClearList)).BeginInit();
            this.ucPanelBuffer1.SuspendLayout();
            this.pnlCParameter.SuspendLayout();
            this.pnlPdfword.SuspendLayout();
            this.pnlFormat.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlImgPdf.SuspendLayout();
            this.pnlCDirectory.SuspendLayout();
            this.pnlSetupcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).BeginInit();
            this.pltext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertstep)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitconMain
            // 
            this.splitconMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitconMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.splitconMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitconMain.IsSplitterFixed = true;
            this.splitconMain.Location = new System.Drawing.Point(0, 61);
            this.splitconMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.splitconMain.Name = "splitconMain";
            // 
            // splitconMain.Panel1
            // 
            this.splitconMain.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.splitconMain.Panel1.Controls.Add(this.lblOCR);
            this.splitconMain.Panel1.Controls.Add(this.lblPDFEditor);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbEbook);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbCaj);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPdf);
            this.splitconMain.Panel1.Controls.Add(this.pnlContact);
            this.splitconMain.Panel1.Controls.Add(this.pnlEbook);
            this.splitconMain.Panel1.Controls.Add(this.pnlCAJ);
            this.splitconMain.Panel1.Controls.Add(this.pnlPdfps);
            this.splitconMain.Panel1.Controls.Add(this.pnlOther);
            this.splitconMain.Panel1.Controls.Add(this.pnlPdf);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPicOther);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPdfps);
            this.splitconMain.Panel1MinSize = 200;
            // 
            // splitconMain.Panel2
            // 
            this.splitconMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.splitconMain.Panel2.Controls.Add(this.TLayoutPanel);
            this.splitconMain.Panel2.Controls.Add(this.pnlCParameter);
            this.splitconMain.Panel2.Controls.Add(this.pnlCDirectory);
            this.splitconMain.Panel2.Controls.Add(this.pltext);
            this.splitconMain.Panel2.Controls.Add(this.picConvertstep);
            this.splitconMain.Panel2.Controls.Add(this.lviewFile);
            this.splitconMain.Panel2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.splitconMain.Size = new System.Drawing.Size(1006, 665);
            this.splitconMain.SplitterDistance = 200;
            this.splitconMain.SplitterWidth = 1;
            this.splitconMain.TabIndex = 0;
            // 
            // lblOCR
            // 
            this.lblOCR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOCR.BackgroundImg = null;
            this.lblOCR.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblOCR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOCR.Location = new System.Drawing.Point(14, 516);
            this.lblOCR.Name = "lblOCR";
            this.lblOCR.Size = new System.Drawing.Size(170, 40);
            this.lblOCR.TabIndex = 86;
            this.lblOCR.Text = "OCR";
            this.lblOCR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOCR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOCR_MouseClick);
            this.lblOCR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCR_MouseDown);
            this.lblOCR.MouseEnter += new System.EventHandler(this.lblOCR_MouseEnter);
            this.lblOCR.MouseLeave += new System.EventHandler(this.lblOCR_MouseLeave);
            // 
            // lblPDFEditor
            // 
            this.lblPDFEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPDFEditor.BackgroundImg = null;
            this.lblPDFEditor.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPDFEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPDFEditor.Location = new System.Drawing.Point(14, 465);
            this.lblPDFEditor.Name = "lblPDFEditor";
            this.lblPDFEditor.Size = new System.Drawing.Size(170, 40);
            this.lblPDFEditor.TabIndex = 85;
            this.lblPDFEditor.Text = "PDF Editor";
            this.lblPDFEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPDFEditor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPDFEditor_MouseClick);
            this.lblPDFEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPDFEditor_MouseDown);
            this.lblPDFEditor.MouseEnter += new System.EventHandler(this.lblPDFEditor_MouseEnter);
            this.lblPDFEditor.MouseLeave += new System.EventHandler(this.lblPDFEditor_MouseLeave);
            // 
            // ucpnbEbook
            // 
            this.ucpnbEbook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(143)))), ((int)(((byte)(240)))));
            this.ucpnbEbook.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbEbook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(210)))), ((int)(((byte)(132)))));
            this.ucpnbEbook.LabContext = "eBook converter";
            this.ucpnbEbook.LabImg = Properties.Resources.arrow_contract;
            this.ucpnbEbook.Location = new System.Drawing.Point(0, 342);
            this.ucpnbEbook.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucpnbEbook.menuFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbEbook.Name = "ucpnbEbook";
            this.ucpnbEbook.rtnImage = Properties.Resources.arrow_contract;
            this.ucpnbEbook.Size = new System.Drawing.Size(200, 40);
            this.ucpnbEbook.TabIndex = 82;
            this.ucpnbEbook.TxtColor = System.Drawing.Color.White;
            this.ucpnbEbook.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // ucpnbCaj
            // 
            this.ucpnbCaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(143)))), ((int)(((byte)(240)))));
            this.ucpnbCaj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbCaj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(210)))), ((int)(((byte)(132)))));
            this.ucpnbCaj.LabContext = "caj converter";
            this.ucpnbCaj.LabImg = Properties.Resources.arrow_contract;
            this.ucpnbCaj.Location = new System.Drawing.Point(0, 382);
            this.ucpnbCaj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucpnbCaj.menuFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbCaj.Name = "ucpnbCaj";
            this.ucpnbCaj.rtnImage = Properties.Resources.arrow_contract;
            this.ucpnbCaj.Size = new System.Drawing.Size(200, 40);
            this.ucpnbCaj.TabIndex = 83;
            this.ucpnbCaj.TxtColor = System.Drawing.Color.White;
            this.ucpnbCaj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // ucpnbPdf
            // 
            this.ucpnbPdf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(143)))), ((int)(((byte)(240)))));
            this.ucpnbPdf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbPdf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(210)))), ((int)(((byte)(132)))));
            this.ucpnbPdf.LabContext = "Others of PDF";
            this.ucpnbPdf.LabImg = Properties.Resources.arrow_expand;
            this.ucpnbPdf.Location = new System.Drawing.Point(0, 0);
            this.ucpnbPdf.Margin = new System.Windows.Forms.Padding(0);
            this.ucpnbPdf.menuFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucpnbPdf.Name = "ucpnbPdf";
            this.ucpnbPdf.rtnImage = Properties.Resources.arrow_expand;
            this.ucpnbPdf.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPdf.TabIndex = 81;
            this.ucpnbPdf.TxtColor = System.Drawing.Color.White;
            this.ucpnbPdf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlContact
            // 
            this.pnlContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlContact.Controls.Add(this.lblCtel400);
            this.pnlContact.Controls.Add(this.llblCwebsite);
            this.pnlContact.Controls.Add(this.llblCqq);
            this.pnlContact.Controls.Add(this.lblCwebsite);
            this.pnlContact.Controls.Add(this.lblCtel);
            this.pnlContact.Controls.Add(this.lblCqq);
            this.pnlContact.Location = new System.Drawing.Point(0, 570);
            this.pnlContact.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(200, 95);
            this.pnlContact.TabIndex = 11;
            // 
            // lblCtel400
            // 
            this.lblCtel400.BackColor = System.Drawing.Color.Transparent;
            this.lblCtel400.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCtel400.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCtel400.Location = new System.Drawing.Point(94, 38);
            this.lblCtel400.Name = "lblCtel400";
            this.lblCtel400.Size = new System.Drawing.Size(100, 17);
            this.lblCtel400.TabIndex = 5;
            this.lblCtel400.Text = "400-555-0100";
            this.lblCtel400.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCtel400.Visible = false;
            // 
            // llblCwebsite
            // 
            this.llblCwebsite.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCwebsite.Font = new System.Drawing.Font("Arial", 9F);
            this.llblCwebsite.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCwebsite.Location = new System.Drawing.Point(94, 60);
            this.llblCwebsite.Name = "llblCwebsite";
            this.llblCwebsite.Size = new System.Drawing.Size(100, 17);
            this.llblCwebsite.TabIndex = 4;
            this.llblCwebsite.TabStop = true;
            this.llblCwebsite.Text = "zalvitraer.example";
            this.llblCwebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llblCwebsite.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCwebsite.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llblCwebsite_MouseClick);
            // 
            // llblCqq
            // 
            this.llblCqq.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCqq.Font = new System.Drawing.Font("Arial", 9F);
            this.llblCqq.LinkArea = new System.Windows.Forms.LinkArea(0, 11);
            this.llblCqq.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCqq.Location = new System.Drawing.Point(94, 37);
            this.llblCqq.Name = "llblCqq";
            this.llblCqq.Size = new System.Drawing.Size(88, 17);
            this.llblCqq.TabIndex = 3;
            this.llblCqq.TabStop = true;
            this.llblCqq.Text = "4005550100";
            this.llblCqq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llblCqq.UseCompatibleTextRendering = true;
            this.llblCqq.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(125)))), ((int)(((byte)(240)))));
            this.llblCqq.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llblCqq_MouseClick);
            // 
            // lblCwebsite
            // 
            this.lblCwebsite.BackColor = System.Drawing.Color.Transparent;
            this.lblCwebsite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCwebsite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCwebsite.Image = global::ZalviTra.WinForm.Properties.Resources.icon_ie;
            this.lblCwebsite.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCwebsite.Location = new System.Drawing.Point(12, 60);
            this.lblCwebsite.Name = "lblCwebsite";
            this.lblCwebsite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCwebsite.Size = new System.Drawing.Size(88, 17);
            this.lblCwebsite.TabIndex = 2;
            this.lblCwebsite.Text = "：Website";
            // 
            // lblCtel
            // 
            this.lblCtel.BackColor = System.Drawing.Color.Transparent;
            this.lblCtel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCtel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCtel.Image = global::ZalviTra.WinForm.Properties.Resources.icon_service;
            this.lblCtel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCtel.Location = new System.Drawing.Point(12, 38);
            this.lblCtel.Name = "lblCtel";
            this.lblCtel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCtel.Size = new System.Drawing.Size(86, 17);
            this.lblCtel.TabIndex = 1;
            this.lblCtel.Text = "：Hotline";
            this.lblCtel.Visible = false;
            // 
            // lblCqq
            // 
            this.lblCqq.BackColor = System.Drawing.Color.Transparent;
            this.lblCqq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCqq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCqq.Image = global::ZalviTra.WinForm.Properties.Resources.icon_qq;
            this.lblCqq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCqq.Location = new System.Drawing.Point(12, 37);
            this.lblCqq.Name = "lblCqq";
            this.lblCqq.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCqq.Size = new System.Drawing.Size(86, 17);
            this.lblCqq.TabIndex = 0;
            this.lblCqq.Text = "：QQ";
            // 
            // pnlEbook
            // 
            this.pnlEbook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pnlEbook.Controls.Add(this.lblEepub);
            this.pnlEbook.Controls.Add(this.lblEpdf);
            this.pnlEbook.Controls.Add(this.lblEword);
            this.pnlEbook.Controls.Add(this.lblEtxt);
            this.pnlEbook.Controls.Add(this.lblEmobi);
            this.pnlEbook.Location = new System.Drawing.Point(0, 164);
            this.pnlEbook.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEbook.Name = "pnlEbook";
            this.pnlEbook.Size = new System.Drawing.Size(200, 185);
            this.pnlEbook.TabIndex = 10;
            this.pnlEbook.Visible = false;
            // 
            // lblEepub
            // 
            this.lblEepub.BackColor = System.Drawing.Color.White;
            this.lblEepub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEepub.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEepub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEepub.Image = global::ZalviTra.WinForm.Properties.Resources.icon_epub;
            this.lblEepub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEepub.Location = new System.Drawing.Point(0, 148);
            this.lblEepub.Margin = new System.Windows.Forms.Padding(0);
            this.lblEepub.Name = "lblEepub";
            this.lblEepub.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblEepub.Size = new System.Drawing.Size(200, 36);
            this.lblEepub.TabIndex = 4;
            this.lblEepub.Text = "      Any to EPUB";
            this.lblEepub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEepub.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEepub.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEepub.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEpdf
            // 
            this.lblEpdf.BackColor = System.Drawing.Color.White;
            this.lblEpdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEpdf.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEpdf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEpdf.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdf;
            this.lblEpdf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEpdf.Location = new System.Drawing.Point(0, 0);
            this.lblEpdf.Margin = new System.Windows.Forms.Padding(0);
            this.lblEpdf.Name = "lblEpdf";
            this.lblEpdf.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblEpdf.Size = new System.Drawing.Size(200, 36);
            this.lblEpdf.TabIndex = 0;
            this.lblEpdf.Text = "      Any to PDF";
            this.lblEpdf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEpdf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEpdf.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEpdf.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEword
            // 
            this.lblEword.BackColor = System.Drawing.Color.White;
            this.lblEword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEword.Image = global::ZalviTra.WinForm.Properties.Resources.icon_word;
            this.lblEword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEword.Location = new System.Drawing.Point(0, 37);
            this.lblEword.Margin = new System.Windows.Forms.Padding(0);
            this.lblEword.Name = "lblEword";
            this.lblEword.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblEword.Size = new System.Drawing.Size(200, 36);
            this.lblEword.TabIndex = 1;
            this.lblEword.Text = "      Any to Word";
            this.lblEword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEtxt
            // 
            this.lblEtxt.BackColor = System.Drawing.Color.White;
            this.lblEtxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEtxt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEtxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEtxt.Image = global::ZalviTra.WinForm.Properties.Resources.icon_txt;
            this.lblEtxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEtxt.Location = new System.Drawing.Point(0, 74);
            this.lblEtxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblEtxt.Name = "lblEtxt";
            this.lblEtxt.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblEtxt.Size = new System.Drawing.Size(200, 36);
            this.lblEtxt.TabIndex = 2;
            this.lblEtxt.Text = "      Any to TXT";
            this.lblEtxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEtxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEtxt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEtxt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEmobi
            // 
            this.lblEmobi.BackColor = System.Drawing.Color.White;
            this.lblEmobi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmobi.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmobi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEmobi.Image = global::ZalviTra.WinForm.Properties.Resources.icon_mobi;
            this.lblEmobi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEmobi.Location = new System.Drawing.Point(0, 111);
            this.lblEmobi.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmobi.Name = "lblEmobi";
            this.lblEmobi.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblEmobi.Size = new System.Drawing.Size(200, 36);
            this.lblEmobi.TabIndex = 3;
            this.lblEmobi.Text = "      Any To MOBI";
            this.lblEmobi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEmobi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEmobi.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEmobi.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // pnlCAJ
            // 
            this.pnlCAJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pnlCAJ.Controls.Add(this.lblCword);
            this.pnlCAJ.Controls.Add(this.lblCocr);
            this.pnlCAJ.Controls.Add(this.lblCfanyi);
            this.pnlCAJ.Location = new System.Drawing.Point(0, 425);
            this.pnlCAJ.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCAJ.Name = "pnlCAJ";
            this.pnlCAJ.Size = new System.Drawing.Size(200, 111);
            this.pnlCAJ.TabIndex = 20;
            this.pnlCAJ.Visible = false;
            // 
            // lblCword
            // 
            this.lblCword.BackColor = System.Drawing.Color.White;
            this.lblCword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCword.Image = global::ZalviTra.WinForm.Properties.Resources.icon_word;
            this.lblCword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCword.Location = new System.Drawing.Point(0, 0);
            this.lblCword.Margin = new System.Windows.Forms.Padding(0);
            this.lblCword.Name = "lblCword";
            this.lblCword.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblCword.Size = new System.Drawing.Size(200, 36);
            this.lblCword.TabIndex = 0;
            this.lblCword.Text = "      CAJ to Word";
            this.lblCword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblCocr
            // 
            this.lblCocr.BackColor = System.Drawing.Color.White;
            this.lblCocr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCocr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCocr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCocr.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdf;
            this.lblCocr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCocr.Location = new System.Drawing.Point(0, 74);
            this.lblCocr.Margin = new System.Windows.Forms.Padding(0);
            this.lblCocr.Name = "lblCocr";
            this.lblCocr.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblCocr.Size = new System.Drawing.Size(200, 36);
            this.lblCocr.TabIndex = 0;
            this.lblCocr.Text = "      OCR";
            this.lblCocr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCocr.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCocr.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCocr.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblCfanyi
            // 
            this.lblCfanyi.BackColor = System.Drawing.Color.White;
            this.lblCfanyi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCfanyi.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCfanyi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCfanyi.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdf;
            this.lblCfanyi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCfanyi.Location = new System.Drawing.Point(0, 37);
            this.lblCfanyi.Margin = new System.Windows.Forms.Padding(0);
            this.lblCfanyi.Name = "lblCfanyi";
            this.lblCfanyi.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblCfanyi.Size = new System.Drawing.Size(200, 36);
            this.lblCfanyi.TabIndex = 0;
            this.lblCfanyi.Text = "      PDF Translator";
            this.lblCfanyi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCfanyi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCfanyi.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCfanyi.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // pnlPdfps
            // 
            this.pnlPdfps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pnlPdfps.Controls.Add(this.lblPSgetimg);
            this.pnlPdfps.Controls.Add(this.lblPSsplit);
            this.pnlPdfps.Controls.Add(this.lblPSmerge);
            this.pnlPdfps.Controls.Add(this.lblPSdecode);
            this.pnlPdfps.Controls.Add(this.lblPScompress);
            this.pnlPdfps.Location = new System.Drawing.Point(0, 123);
            this.pnlPdfps.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPdfps.Name = "pnlPdfps";
            this.pnlPdfps.Size = new System.Drawing.Size(200, 185);
            this.pnlPdfps.TabIndex = 9;
            this.pnlPdfps.Visible = false;
            // 
            // lblPSgetimg
            // 
            this.lblPSgetimg.BackColor = System.Drawing.Color.White;
            this.lblPSgetimg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPSgetimg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPSgetimg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPSgetimg.Image = global::ZalviTra.WinForm.Properties.Resources.icon_getimg;
            this.lblPSgetimg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSgetimg.Location = new System.Drawing.Point(0, 148);
            this.lblPSgetimg.Margin = new System.Windows.Forms.Padding(0);
            this.lblPSgetimg.Name = "lblPSgetimg";
            this.lblPSgetimg.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPSgetimg.Size = new System.Drawing.Size(200, 36);
            this.lblPSgetimg.TabIndex = 4;
            this.lblPSgetimg.Text = "      PDF Image Getting";
            this.lblPSgetimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSgetimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSgetimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSgetimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSsplit
            // 
            this.lblPSsplit.BackColor = System.Drawing.Color.White;
            this.lblPSsplit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPSsplit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPSsplit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPSsplit.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdfsplit;
            this.lblPSsplit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSsplit.Location = new System.Drawing.Point(0, 0);
            this.lblPSsplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblPSsplit.Name = "lblPSsplit";
            this.lblPSsplit.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPSsplit.Size = new System.Drawing.Size(200, 36);
            this.lblPSsplit.TabIndex = 0;
            this.lblPSsplit.Text = "      PDF Split";
            this.lblPSsplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSsplit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSsplit.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSsplit.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSmerge
            // 
            this.lblPSmerge.BackColor = System.Drawing.Color.White;
            this.lblPSmerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPSmerge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPSmerge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPSmerge.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdfmerge;
            this.lblPSmerge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSmerge.Location = new System.Drawing.Point(0, 37);
            this.lblPSmerge.Margin = new System.Windows.Forms.Padding(0);
            this.lblPSmerge.Name = "lblPSmerge";
            this.lblPSmerge.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPSmerge.Size = new System.Drawing.Size(200, 36);
            this.lblPSmerge.TabIndex = 1;
            this.lblPSmerge.Text = "      PDF Merge";
            this.lblPSmerge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSmerge.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSmerge.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSmerge.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSdecode
            // 
            this.lblPSdecode.BackColor = System.Drawing.Color.White;
            this.lblPSdecode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPSdecode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPSdecode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPSdecode.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdfdecode;
            this.lblPSdecode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSdecode.Location = new System.Drawing.Point(0, 74);
            this.lblPSdecode.Margin = new System.Windows.Forms.Padding(0);
            this.lblPSdecode.Name = "lblPSdecode";
            this.lblPSdecode.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPSdecode.Size = new System.Drawing.Size(200, 36);
            this.lblPSdecode.TabIndex = 2;
            this.lblPSdecode.Text = "      PDF Decryption";
            this.lblPSdecode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSdecode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSdecode.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSdecode.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPScompress
            // 
            this.lblPScompress.BackColor = System.Drawing.Color.White;
            this.lblPScompress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPScompress.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPScompress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPScompress.Image = global::ZalviTra.WinForm.Properties.Resources.icon_pdfcompress;
            this.lblPScompress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPScompress.Location = new System.Drawing.Point(0, 111);
            this.lblPScompress.Margin = new System.Windows.Forms.Padding(0);
            this.lblPScompress.Name = "lblPScompress";
            this.lblPScompress.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPScompress.Size = new System.Drawing.Size(200, 36);
            this.lblPScompress.TabIndex = 3;
            this.lblPScompress.Text = "      PDF Compress";
            this.lblPScompress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPScompress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPScompress.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPScompress.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // pnlOther
            // 
            this.pnlOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pnlOther.Controls.Add(this.lblOimg);
            this.pnlOther.Controls.Add(this.lblOword);
            this.pnlOther.Controls.Add(this.lblOexcel);
            this.pnlOther.Controls.Add(this.lblOppt);
            this.pnlOther.Location = new System.Drawing.Point(0, 84);
            this.pnlOther.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Size = new System.Drawing.Size(200, 148);
            this.pnlOther.TabIndex = 6;
            this.pnlOther.Visible = false;
            // 
            // lblOimg
            // 
            this.lblOimg.BackColor = System.Drawing.Color.White;
            this.lblOimg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOimg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOimg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOimg.Image = global::ZalviTra.WinForm.Properties.Resources.icon_image;
            this.lblOimg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOimg.Location = new System.Drawing.Point(0, 0);
            this.lblOimg.Margin = new System.Windows.Forms.Padding(0);
            this.lblOimg.Name = "lblOimg";
            this.lblOimg.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblOimg.Size = new System.Drawing.Size(200, 36);
            this.lblOimg.TabIndex = 0;
            this.lblOimg.Text = "      IMG to PDF";
            this.lblOimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOword
            // 
            this.lblOword.BackColor = System.Drawing.Color.White;
            this.lblOword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOword.Image = global::ZalviTra.WinForm.Properties.Resources.icon_word;
            this.lblOword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOword.Location = new System.Drawing.Point(0, 37);
            this.lblOword.Margin = new System.Windows.Forms.Padding(0);
            this.lblOword.Name = "lblOword";
            this.lblOword.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblOword.Size = new System.Drawing.Size(200, 36);
            this.lblOword.TabIndex = 1;
            this.lblOword.Text = "      Word to PDF";
            this.lblOword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOexcel
            // 
            this.lblOexcel.BackColor = System.Drawing.Color.White;
            this.lblOexcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOexcel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOexcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOexcel.Image = global::ZalviTra.WinForm.Properties.Resources.icon_excel;
            this.lblOexcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOexcel.Location = new System.Drawing.Point(0, 74);
            this.lblOexcel.Margin = new System.Windows.Forms.Padding(0);
            this.lblOexcel.Name = "lblOexcel";
            this.lblOexcel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblOexcel.Size = new System.Drawing.Size(200, 36);
            this.lblOexcel.TabIndex = 2;
            this.lblOexcel.Text = "      Excel to PDF";
            this.lblOexcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOexcel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOexcel.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOexcel.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOppt
            // 
            this.lblOppt.BackColor = System.Drawing.Color.White;
            this.lblOppt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOppt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOppt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOppt.Image = global::ZalviTra.WinForm.Properties.Resources.icon_powerpoint;
            this.lblOppt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOppt.Location = new System.Drawing.Point(0, 111);
            this.lblOppt.Margin = new System.Windows.Forms.Padding(0);
            this.lblOppt.Name = "lblOppt";
            this.lblOppt.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblOppt.Size = new System.Drawing.Size(200, 36);
            this.lblOppt.TabIndex = 3;
            this.lblOppt.Text = "      PPT to PDF";
            this.lblOppt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOppt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOppt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOppt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // pnlPdf
            // 
            this.pnlPdf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pnlPdf.Controls.Add(this.lblPword);
            this.pnlPdf.Controls.Add(this.lblPexcel);
            this.pnlPdf.Controls.Add(this.lblPppt);
            this.pnlPdf.Controls.Add(this.lblPhtml);
            this.pnlPdf.Controls.Add(this.lblPtxt);
            this.pnlPdf.Controls.Add(this.lblPimg);
            this.pnlPdf.Location = new System.Drawing.Point(0, 40);
            this.pnlPdf.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(200, 222);
            this.pnlPdf.TabIndex = 1;
            // 
            // lblPword
            // 
            this.lblPword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.lblPword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(243)))));
            this.lblPword.Image = global::ZalviTra.WinForm.Properties.Resources.icon_word;
            this.lblPword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPword.Location = new System.Drawing.Point(0, 0);
            this.lblPword.Margin = new System.Windows.Forms.Padding(0);
            this.lblPword.Name = "lblPword";
            this.lblPword.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPword.Size = new System.Drawing.Size(200, 36);
            this.lblPword.TabIndex = 0;
            this.lblPword.Text = "      Any to Word";
            this.lblPword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPexcel
            // 
            this.lblPexcel.BackColor = System.Drawing.Color.White;
            this.lblPexcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPexcel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPexcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPexcel.Image = global::ZalviTra.WinForm.Properties.Resources.icon_excel;
            this.lblPexcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPexcel.Location = new System.Drawing.Point(0, 37);
            this.lblPexcel.Margin = new System.Windows.Forms.Padding(0);
            this.lblPexcel.Name = "lblPexcel";
            this.lblPexcel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPexcel.Size = new System.Drawing.Size(200, 36);
            this.lblPexcel.TabIndex = 1;
            this.lblPexcel.Text = "      Any to Excel";
            this.lblPexcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPexcel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPexcel.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPexcel.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPppt
            // 
            this.lblPppt.BackColor = System.Drawing.Color.White;
            this.lblPppt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPppt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPppt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPppt.Image = global::ZalviTra.WinForm.Properties.Resources.icon_powerpoint;
            this.lblPppt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPppt.Location = new System.Drawing.Point(0, 74);
            this.lblPppt.Margin = new System.Windows.Forms.Padding(0);
            this.lblPppt.Name = "lblPppt";
            this.lblPppt.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPppt.Size = new System.Drawing.Size(200, 36);
            this.lblPppt.TabIndex = 2;
            this.lblPppt.Text = "      Any to PPT";
            this.lblPppt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPppt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPppt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPppt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPhtml
            // 
            this.lblPhtml.BackColor = System.Drawing.Color.White;
            this.lblPhtml.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPhtml.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPhtml.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPhtml.Image = global::ZalviTra.WinForm.Properties.Resources.icon_html;
            this.lblPhtml.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhtml.Location = new System.Drawing.Point(0, 111);
            this.lblPhtml.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhtml.Name = "lblPhtml";
            this.lblPhtml.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPhtml.Size = new System.Drawing.Size(200, 36);
            this.lblPhtml.TabIndex = 3;
            this.lblPhtml.Text = "      Any to HTML";
            this.lblPhtml.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhtml.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPhtml.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPhtml.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPtxt
            // 
            this.lblPtxt.BackColor = System.Drawing.Color.White;
            this.lblPtxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPtxt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPtxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPtxt.Image = global::ZalviTra.WinForm.Properties.Resources.icon_txt;
            this.lblPtxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPtxt.Location = new System.Drawing.Point(0, 148);
            this.lblPtxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblPtxt.Name = "lblPtxt";
            this.lblPtxt.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPtxt.Size = new System.Drawing.Size(200, 36);
            this.lblPtxt.TabIndex = 4;
            this.lblPtxt.Text = "      Any to TXT";
            this.lblPtxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPtxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPtxt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPtxt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPimg
            // 
            this.lblPimg.BackColor = System.Drawing.Color.White;
            this.lblPimg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPimg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPimg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPimg.Image = global::ZalviTra.WinForm.Properties.Resources.icon_image;
            this.lblPimg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPimg.Location = new System.Drawing.Point(0, 185);
            this.lblPimg.Margin = new System.Windows.Forms.Padding(0);
            this.lblPimg.Name = "lblPimg";
            this.lblPimg.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblPimg.Size = new System.Drawing.Size(200, 36);
            this.lblPimg.TabIndex = 5;
            this.lblPimg.Text = "      Any to IMG";
            this.lblPimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // ucpnbPicOther
            // 
            this.ucpnbPicOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(143)))), ((int)(((byte)(240)))));
            this.ucpnbPicOther.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbPicOther.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(210)))), ((int)(((byte)(132)))));
            this.ucpnbPicOther.LabContext = "Others to PDF";
            this.ucpnbPicOther.LabImg = Properties.Resources.arrow_contract;
            this.ucpnbPicOther.Location = new System.Drawing.Point(0, 262);
            this.ucpnbPicOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucpnbPicOther.menuFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbPicOther.Name = "ucpnbPicOther";
            this.ucpnbPicOther.rtnImage = Properties.Resources.arrow_contract;
            this.ucpnbPicOther.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPicOther.TabIndex = 84;
            this.ucpnbPicOther.TxtColor = System.Drawing.Color.White;
            this.ucpnbPicOther.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // ucpnbPdfps
            // 
            this.ucpnbPdfps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(143)))), ((int)(((byte)(240)))));
            this.ucpnbPdfps.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbPdfps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(210)))), ((int)(((byte)(132)))));
            this.ucpnbPdfps.LabContext = "Others of PDF";
            this.ucpnbPdfps.LabImg = Properties.Resources.arrow_contract;
            this.ucpnbPdfps.Location = new System.Drawing.Point(0, 302);
            this.ucpnbPdfps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucpnbPdfps.menuFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucpnbPdfps.Name = "ucpnbPdfps";
            this.ucpnbPdfps.rtnImage = Properties.Resources.arrow_contract;
            this.ucpnbPdfps.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPdfps.TabIndex = 83;
            this.ucpnbPdfps.TxtColor = System.Drawing.Color.White;
            this.ucpnbPdfps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // TLayoutPanel
            // 
            this.TLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TLayoutPanel.BackColor = System.Drawing.Color.White;
            this.TLayoutPanel.ColumnCount = 4;
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.TLayoutPanel.Controls.Add(this.pnlAddFolder, 0, 0);
            this.TLayoutPanel.Controls.Add(this.pnlAddFile, 0, 0);
            this.TLayoutPanel.Controls.Add(this.pnlClearList, 2, 0);
            this.TLayoutPanel.Controls.Add(this.ucPanelBuffer1, 3, 0);
            this.TLayoutPanel.Location = new System.Drawing.Point(0, 565);
            this.TLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.TLayoutPanel.Name = "TLayoutPanel";
            this.TLayoutPanel.RowCount = 1;
            this.TLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TLayoutPanel.Size = new System.Drawing.Size(811, 100);
            this.TLayoutPanel.TabIndex = 79;
            // 
            // pnlAddFolder
            // 
            this.pnlAddFolder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAddFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlAddFolder.Controls.Add(this.lblpnlAddFolder);
            this.pnlAddFolder.Controls.Add(this.picpnlAddFolder);
            this.pnlAddFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAddFolder.Location = new System.Drawing.Point(200, 4);
            this.pnlAddFolder.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlAddFolder.Name = "pnlAddFolder";
            this.pnlAddFolder.Size = new System.Drawing.Size(133, 93);
            this.pnlAddFolder.TabIndex = 8;
            // 
            // lblpnlAddFolder
            // 
            this.lblpnlAddFolder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblpnlAddFolder.BackColor = System.Drawing.Color.White;
            this.lblpnlAddFolder.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpnlAddFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblpnlAddFolder.Location = new System.Drawing.Point(22, 70);
            this.lblpnlAddFolder.Name = "lblpnlAddFolder";
            this.lblpnlAddFolder.Size = new System.Drawing.Size(93, 20);
            this.lblpnlAddFolder.TabIndex = 1;
            this.lblpnlAddFolder.Text = "Add Folder";
            this.lblpnlAddFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblpnlAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.lblpnlAddFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.lblpnlAddFolder.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.lblpnlAddFolder.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // picpnlAddFolder
            // 
            this.picpnlAddFolder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picpnlAddFolder.Location = new System.Drawing.Point(36, 3);
            this.picpnlAddFolder.Margin = new System.Windows.Forms.Padding(0);
            this.picpnlAddFolder.Name = "picpnlAddFolder";
            this.picpnlAddFolder.Size = new System.Drawing.Size(60, 60);
            this.picpnlAddFolder.TabIndex = 0;
            this.picpnlAddFolder.TabStop = false;
            this.picpnlAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.picpnlAddFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.picpnlAddFolder.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.picpnlAddFolder.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // pnlAddFile
            // 
            this.pnlAddFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAddFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlAddFile.Controls.Add(this.lblpnlAddFile);
            this.pnlAddFile.Controls.Add(this.picpnlAddFile);
            this.pnlAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAddFile.Location = new System.Drawing.Point(22, 4);
            this.pnlAddFile.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlAddFile.Name = "pnlAddFile";
            this.pnlAddFile.Size = new System.Drawing.Size(133, 93);
            this.pnlAddFile.TabIndex = 7;
            // 
            // lblpnlAddFile
            // 
            this.lblpnlAddFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblpnlAddFile.BackColor = System.Drawing.Color.White;
            this.lblpnlAddFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpnlAddFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblpnlAddFile.Location = new System.Drawing.Point(28, 70);
            this.lblpnlAddFile.Name = "lblpnlAddFile";
            this.lblpnlAddFile.Size = new System.Drawing.Size(76, 20);
            this.lblpnlAddFile.TabIndex = 1;
            this.lblpnlAddFile.Text = "Add File";
            this.lblpnlAddFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblpnlAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.lblpnlAddFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.lblpnlAddFile.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.lblpnlAddFile.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // picpnlAddFile
            // 
            this.picpnlAddFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picpnlAddFile.Location = new System.Drawing.Point(36, 3);
            this.picpnlAddFile.Margin = new System.Windows.Forms.Padding(0);
            this.picpnlAddFile.Name = "picpnlAddFile";
            this.picpnlAddFile.Size = new System.Drawing.Size(60, 60);
            this.picpnlAddFile.TabIndex = 0;
            this.picpnlAddFile.TabStop = false;
            this.picpnlAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.picpnlAddFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.picpnlAddFile.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.picpnlAddFile.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // pnlClearList
            // 
            this.pnlClearList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlClearList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlClearList.Controls.Add(this.lblClearListTxt);
            this.pnlClearList.Controls.Add(this.picClearList);
            this.pnlClearList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlClearList.Location = new System.Drawing.Point(378, 4);
            this.pnlClearList.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlClearList.Name = "pnlClearList";
            this.pnlClearList.Size = new System.Drawing.Size(133, 93);
            this.pnlClearList.TabIndex = 6;
            // 
            // lblClearListTxt
            // 
            this.lblClearListTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClearListTxt.AutoSize = true;
            this.lblClearListTxt.BackColor = System.Drawing.Color.White;
            this.lblClearListTxt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClearListTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblClearListTxt.Location = new System.Drawing.Point(35, 70);
            this.lblClearListTxt.Name = "lblClearListTxt";
            this.lblClearListTxt.Size = new System.Drawing.Size(43, 20);
            this.lblClearListTxt.TabIndex = 1;
            this.lblClearListTxt.Text = "Clear";
            this.lblClearListTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClearListTxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClearlist_MouseClick);
            this.lblClearListTxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClearList_MouseDown);
            this.lblClearListTxt.MouseEnter += new System.EventHandler(this.picClearList_MouseEnter);
            this.lblClearListTxt.MouseLeave += new System.EventHandler(this.picClearList_MouseLeave);
            // 
            // picClearList
            // 
            this.picClearList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picClearList.Location = new System.Drawing.Point(36, 3);
            this.picClearList.Margin = new System.Windows.Forms.Padding(0);
            this.picClearList.Name = "picClearList";
            this.picClearList.Size = new System.Drawing.Size(60, 60);
            this.picClearList.TabIndex = 0;
            this.picClearList.TabStop = false;
            this.picClearList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClearlist_MouseClick);
            this.picClearList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClearList_MouseDown);
            this.picClearList.MouseEnter += new System.EventHandler(this.picClearList_MouseEnter);
            this.picClearList.MouseLeave += new System.EventHandler(this.picClearList_MouseLeave);
            // 
            // ucPanelBuffer1
            // 
            this.ucPanelBuffer1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucPanelBuffer1.Controls.Add(this.uctlStartconvert_02);
            this.ucPanelBuffer1.Controls.Add(this.uctlStartconvert_01);
            this.ucPanelBuffer1.Controls.Add(this.ucAnimation_StartConvert1);
            this.ucPanelBuffer1.Location = new System.Drawing.Point(547, 10);
            this.ucPanelBuffer1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.ucPanelBuffer1.Name = "ucPanelBuffer1";
            this.ucPanelBuffer1.Size = new System.Drawing.Size(250, 90);
            this.ucPanelBuffer1.TabIndex = 9;
            this.ucPanelBuffer1.MouseEnter += new System.EventHandler(this.picStartconvert_MouseLeave);
            // 
            // uctlStartconvert_02
            // 
            this.uctlStartconvert_02.BackColor = System.Drawing.Color.Transparent;
            this.uctlStartconvert_02.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uctlStartconvert_02.ForeColor = System.Drawing.Color.Gray;
            this.uctlStartconvert_02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uctlStartconvert_02.Location = new System.Drawing.Point(36, 10);
            this.uctlStartconvert_02.Name = "uctlStartconvert_02";
            this.uctlStartconvert_02.Padding = new System.Windows.Forms.Padding(37, 15, 37, 15);
            this.uctlStartconvert_02.Size = new System.Drawing.Size(212, 57);
            this.uctlStartconvert_02.TabIndex = 136;
            this.uctlStartconvert_02.Text = "Convert";
            this.uctlStartconvert_02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uctlStartconvert_02.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseClick);
            this.uctlStartconvert_02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseDown);
            this.uctlStartconvert_02.MouseEnter += new System.EventHandler(this.picStartconvert_MouseEnter);
            this.uctlStartconvert_02.MouseLeave += new System.EventHandler(this.uctlStartconvert_MouseLeave);
            this.uctlStartconvert_02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uctlStartconvert_MouseUp);
            // 
            // uctlStartconvert_01
            // 
            this.uctlStartconvert_01.AutoSize = true;
            this.uctlStartconvert_01.BackColor = System.Drawing.Color.Transparent;
            this.uctlStartconvert_01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.uctlStartconvert_01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.uctlStartconvert_01.Location = new System.Drawing.Point(103, 1);
            this.uctlStartconvert_01.Name = "uctlStartconvert_01";
            this.uctlStartconvert_01.Size = new System.Drawing.Size(198, 22);
            this.uctlStartconvert_01.TabIndex = 134;
            this.uctlStartconvert_01.Text = "Best improve efficiency";
            this.uctlStartconvert_01.Visible = false;
            // 
            // ucAnimation_StartConvert1
            // 
            this.ucAnimation_StartConvert1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucAnimation_StartConvert1.filePath = "";
            this.ucAnimation_StartConvert1.Location = new System.Drawing.Point(36, 10);
            this.ucAnimation_StartConvert1.Margin = new System.Windows.Forms.Padding(0);
            this.ucAnimation_StartConvert1.Name = "ucAnimation_StartConvert1";
            this.ucAnimation_StartConvert1.Size = new System.Drawing.Size(225, 85);
            this.ucAnimation_StartConvert1.TabIndex = 4;
            this.ucAnimation_StartConvert1.MouseEnter += new System.EventHandler(this.picStartconvert_MouseLeave);
            // 
            // pnlCParameter
            // 
            this.pnlCParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlCParameter.Controls.Add(this.pnlPdfword);
            this.pnlCParameter.Controls.Add(this.pnlImgPdf);
            this.pnlCParameter.Location = new System.Drawing.Point(0, 524);
            this.pnlCParameter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCParameter.Name = "pnlCParameter";
            this.pnlCParameter.Size = new System.Drawing.Size(811, 40);
            this.pnlCParameter.TabIndex = 77;
            // 
            // pnlPdfword
            // 
            this.pnlPdfword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlPdfword.BackColor = System.Drawing.Color.Transparent;
            this.pnlPdfword.Controls.Add(this.pnlFormat);
            this.pnlPdfword.Controls.Add(this.pnlMode);
            this.pnlPdfword.Location = new System.Drawing.Point(19, 0);
            this.pnlPdfword.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPdfword.Name = "pnlPdfword";
            this.pnlPdfword.Size = new System.Drawing.Size(773, 40);
            this.pnlPdfword.TabIndex = 91;
            // 
            // pnlFormat
            // 
            this.pnlFormat.Controls.Add(this.lblFormat);
            this.pnlFormat.Controls.Add(this.rbtnDocx);
            this.pnlFormat.Controls.Add(this.rbtnDoc);
            this.pnlFormat.Location = new System.Drawing.Point(0, 0);
            this.pnlFormat.Name = "pnlFormat";
            this.pnlFormat.Size = new System.Drawing.Size(380, 40);
            this.pnlFormat.TabIndex = 92;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.lblFormat.Location = new System.Drawing.Point(120, 13);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(106, 20);
            this.lblFormat.TabIndex = 100;
            this.lblFormat.Text = "Result format :";
            // 
            // rbtnDocx
            // 
            this.rbtnDocx.AutoSize = true;
            this.rbtnDocx.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rbtnDocx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.rbtnDocx.Location = new System.Drawing.Point(200, 11);
            this.rbtnDocx.Name = "rbtnDocx";
            this.rbtnDocx.Size = new System.Drawing.Size(67, 24);
            this.rbtnDocx.TabIndex = 95;
            this.rbtnDocx.TabStop = true;
            this.rbtnDocx.Text = "DOCX";
            this.rbtnDocx.UseVisualStyleBackColor = true;
            this.rbtnDocx.Click += new System.EventHandler(this.rbtnDocx_Click);
            // 
            // rbtnDoc
            // 
            this.rbtnDoc.AutoSize = true;
            this.rbtnDoc.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rbtnDoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.rbtnDoc.Location = new System.Drawing.Point(280, 11);
            this.rbtnDoc.Name = "rbtnDoc";
            this.rbtnDoc.Size = new System.Drawing.Size(58, 24);
            this.rbtnDoc.TabIndex = 94;
            this.rbtnDoc.TabStop = true;
            this.rbtnDoc.Text = "DOC";
            this.rbtnDoc.UseVisualStyleBackColor = true;
            this.rbtnDoc.Click += new System.EventHandler(this.rbtnDoc_Click);
            // 
            // pnlMode
            // 
            this.pnlMode.BackColor = System.Drawing.Color.Transparent;
            this.pnlMode.Controls.Add(this.rbtnView);
            this.pnlMode.Controls.Add(this.rbtnEdit);
            this.pnlMode.Controls.Add(this.lblwordmode);
            this.pnlMode.Location = new System.Drawing.Point(381, 0);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(380, 40);
            this.pnlMode.TabIndex = 93;
            // 
            // rbtnView
            // 
            this.rbtnView.AutoSize = true;
            this.rbtnView.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rbtnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.rbtnView.Location = new System.Drawing.Point(180, 12);
            this.rbtnView.Name = "rbtnView";
            this.rbtnView.Size = new System.Drawing.Size(148, 24);
            this.rbtnView.TabIndex = 101;
            this.rbtnView.TabStop = true;
            this.rbtnView.Text = "Compatible mode";
            this.rbtnView.UseVisualStyleBackColor = true;
            this.rbtnView.Visible = false;
            this.rbtnView.Click += new System.EventHandler(this.rbtnView_Click);
            // 
            // rbtnEdit
            // 
            this.rbtnEdit.AutoSize = true;
            this.rbtnEdit.Checked = true;
            this.rbtnEdit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rbtnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.rbtnEdit.Location = new System.Drawing.Point(80, 12);
            this.rbtnEdit.Name = "rbtnEdit";
            this.rbtnEdit.Size = new System.Drawing.Size(96, 24);
            this.rbtnEdit.TabIndex = 102;
            this.rbtnEdit.TabStop = true;
            this.rbtnEdit.Text = "Fast mode";
            this.rbtnEdit.UseVisualStyleBackColor = true;
            this.rbtnEdit.Click += new System.EventHandler(this.rbtnEdit_Click);
            // 
            // lblwordmode
            // 
            this.lblwordmode.AutoSize = true;
            this.lblwordmode.BackColor = System.Drawing.Color.Transparent;
            this.lblwordmode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblwordmode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.lblwordmode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblwordmode.Location = new System.Drawing.Point(0, 14);
            this.lblwordmode.Name = "lblwordmode";
            this.lblwordmode.Size = new System.Drawing.Size(112, 20);
            this.lblwordmode.TabIndex = 103;
            this.lblwordmode.Text = "Convert Mode :";
            this.lblwordmode.Visible = false;
            // 
            // pnlImgPdf
            // 
            this.pnlImgPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlImgPdf.BackColor = System.Drawing.Color.Transparent;
            this.pnlImgPdf.Controls.Add(this.rbtnMergeY);
            this.pnlImgPdf.Controls.Add(this.rbtnMergeN);
            this.pnlImgPdf.Controls.Add(this.lblPdfMergeTxt);
            this.pnlImgPdf.Location = new System.Drawing.Point(147, 0);
            this.pnlImgPdf.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImgPdf.Name = "pnlImgPdf";
            this.pnlImgPdf.Size = new System.Drawing.Size(556, 40);
            this.pnlImgPdf.TabIndex = 2;
            this.pnlImgPdf.Visible = false;
            // 
            // rbtnMergeY
            // 
            this.rbtnMergeY.AutoSize = true;
            this.rbtnMergeY.Checked = true;
            this.rbtnMergeY.Location = new System.Drawing.Point(364, 13);
            this.rbtnMergeY.Name = "rbtnMergeY";
            this.rbtnMergeY.Size = new System.Drawing.Size(29, 16);
            this.rbtnMergeY.TabIndex = 1;
            this.rbtnMergeY.TabStop = true;
            this.rbtnMergeY.Text = "Y";
            this.rbtnMergeY.UseVisualStyleBackColor = true;
            this.rbtnMergeY.Click += new System.EventHandler(this.rbtnMergeY_Click);
            // 
            // rbtnMergeN
            // 
            this.rbtnMergeN.AutoSize = true;
            this.rbtnMergeN.Location = new System.Drawing.Point(418, 13);
            this.rbtnMergeN.Name = "rbtnMergeN";
            this.rbtnMergeN.Size = new System.Drawing.Size(29, 16);
            this.rbtnMergeN.TabIndex = 1;
            this.rbtnMergeN.Text = "N";
            this.rbtnMergeN.UseVisualStyleBackColor = true;
            this.rbtnMergeN.Click += new System.EventHandler(this.rbtnMergeN_Click);
            // 
            // lblPdfMergeTxt
            // 
            this.lblPdfMergeTxt.AutoSize = true;
            this.lblPdfMergeTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfMergeTxt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPdfMergeTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(91)))), ((int)(((byte)(231)))));
            this.lblPdfMergeTxt.Location = new System.Drawing.Point(101, 10);
            this.lblPdfMergeTxt.Name = "lblPdfMergeTxt";
            this.lblPdfMergeTxt.Size = new System.Drawing.Size(229, 20);
            this.lblPdfMergeTxt.TabIndex = 0;
            this.lblPdfMergeTxt.Text = "Merge all images to one PDF file";
            // 
            // pnlCDirectory
            // 
            this.pnlCDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlCDirectory.Controls.Add(this.lblAddFolder_2);
            this.pnlCDirectory.Controls.Add(this.lblAddFile_2);
            this.pnlCDirectory.Controls.Add(this.pnlSetupcon);
            this.pnlCDirectory.Location = new System.Drawing.Point(0, 0);
            this.pnlCDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCDirectory.Name = "pnlCDirectory";
            this.pnlCDirectory.Size = new System.Drawing.Size(811, 40);
            this.pnlCDirectory.TabIndex = 78;
            // 
            // lblAddFolder_2
            // 
            this.lblAddFolder_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblAddFolder_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblAddFolder_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFolder_2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddFolder_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblAddFolder_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFolder_2.Location = new System.Drawing.Point(127, 10);
            this.lblAddFolder_2.Name = "lblAddFolder_2";
            this.lblAddFolder_2.Size = new System.Drawing.Size(110, 22);
            this.lblAddFolder_2.TabIndex = 1;
            this.lblAddFolder_2.Text = "Add Folder";
            this.lblAddFolder_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddFolder_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            // 
            // lblAddFile_2
            // 
            this.lblAddFile_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblAddFile_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblAddFile_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFile_2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddFile_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblAddFile_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFile_2.Location = new System.Drawing.Point(24, 10);
            this.lblAddFile_2.Name = "lblAddFile_2";
            this.lblAddFile_2.Size = new System.Drawing.Size(88, 22);
            this.lblAddFile_2.TabIndex = 1;
            this.lblAddFile_2.Text = "Add File";
            this.lblAddFile_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddFile_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            // 
            // pnlSetupcon
            // 
            this.pnlSetupcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSetupcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlSetupcon.Controls.Add(this.rbtnDirectoryN);
            this.pnlSetupcon.Controls.Add(this.rbtnDirectoryO);
            this.pnlSetupcon.Controls.Add(this.lblDirectory);
            this.pnlSetupcon.Controls.Add(this.tbFolder);
            this.pnlSetupcon.Controls.Add(this.picFolder);
            this.pnlSetupcon.Location = new System.Drawing.Point(292, 0);
            this.pnlSetupcon.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSetupcon.Name = "pnlSetupcon";
            this.pnlSetupcon.Size = new System.Drawing.Size(505, 40);
            this.pnlSetupcon.TabIndex = 0;
            // 
            // rbtnDirectoryN
            // 
            this.rbtnDirectoryN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.rbtnDirectoryN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtnDirectoryN.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnDirectoryN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.rbtnDirectoryN.Location = new System.Drawing.Point(183, 5);
            this.rbtnDirectoryN.Margin = new System.Windows.Forms.Padding(0);
            this.rbtnDirectoryN.Name = "rbtnDirectoryN";
            this.rbtnDirectoryN.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbtnDirectoryN.Size = new System.Drawing.Size(80, 30);
            this.rbtnDirectoryN.TabIndex = 2;
            this.rbtnDirectoryN.Text = "New Dir";
            this.rbtnDirectoryN.UseVisualStyleBackColor = false;
            this.rbtnDirectoryN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryN_MouseClick);
            this.rbtnDirectoryN.Validating += new System.ComponentModel.CancelEventHandler(this.rbtnDirectoryN_Validating);
            // 
            // rbtnDirectoryO
            // 
            this.rbtnDirectoryO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.rbtnDirectoryO.Checked = true;
            this.rbtnDirectoryO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtnDirectoryO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnDirectoryO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.rbtnDirectoryO.Location = new System.Drawing.Point(93, 5);
            this.rbtnDirectoryO.Margin = new System.Windows.Forms.Padding(0);
            this.rbtnDirectoryO.Name = "rbtnDirectoryO";
            this.rbtnDirectoryO.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbtnDirectoryO.Size = new System.Drawing.Size(84, 30);
            this.rbtnDirectoryO.TabIndex = 1;
            this.rbtnDirectoryO.TabStop = true;
            this.rbtnDirectoryO.Text = "Original Folder";
            this.rbtnDirectoryO.UseVisualStyleBackColor = false;
            this.rbtnDirectoryO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryO_MouseClick);
            this.rbtnDirectoryO.Validating += new System.ComponentModel.CancelEventHandler(this.rbtnDirectoryO_Validating);
            // 
            // lblDirectory
            // 
            this.lblDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblDirectory.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDirectory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDirectory.Location = new System.Drawing.Point(5, 8);
            this.lblDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(82, 22);
            this.lblDirectory.TabIndex = 0;
            this.lblDirectory.Text = "Output：";
            this.lblDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFolder
            // 
            this.tbFolder.BackColor = System.Drawing.Color.White;
            this.tbFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbFolder.Location = new System.Drawing.Point(264, 10);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.ReadOnly = true;
            this.tbFolder.Size = new System.Drawing.Size(200, 21);
            this.tbFolder.TabIndex = 4;
            this.tbFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbFolder_MouseDown);
            // 
            // picFolder
            // 
            this.picFolder.BackColor = System.Drawing.Color.Transparent;
            this.picFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFolder.Image = global::ZalviTra.WinForm.Properties.Resources.icon_folder;
            this.picFolder.Location = new System.Drawing.Point(472, 12);
            this.picFolder.Margin = new System.Windows.Forms.Padding(0);
            this.picFolder.Name = "picFolder";
            this.picFolder.Size = new System.Drawing.Size(20, 16);
            this.picFolder.TabIndex = 3;
            this.picFolder.TabStop = false;
            this.picFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryN_MouseClick);
            // 
            // pltext
            // 
            this.pltext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pltext.Controls.Add(this.uctblPage);
            this.pltext.Location = new System.Drawing.Point(292, 247);
            this.pltext.Name = "pltext";
            this.pltext.Size = new System.Drawing.Size(115, 42);
            this.pltext.TabIndex = 76;
            this.pltext.Visible = false;
            // 
            // uctblPage
            // 
            this.uctblPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctblPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.uctblPage.BackGroundText = "such as 2-17";
            this.uctblPage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.uctblPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctblPage.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uctblPage.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.uctblPage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.uctblPage.Img = null;
            this.uctblPage.Location = new System.Drawing.Point(1, 11);
            this.uctblPage.Margin = new System.Windows.Forms.Padding(0);
            this.uctblPage.MaxLength = 500;
            this.uctblPage.Multiline = true;
            this.uctblPage.Name = "uctblPage";
            this.uctblPage.Size = new System.Drawing.Size(113, 21);
            this.uctblPage.TabIndex = 0;
            this.uctblPage.Tag = null;
            this.uctblPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.uctblPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uctblPage_KeyDown);
            this.uctblPage.Leave += new System.EventHandler(this.uctblPage_Leave);
            this.uctblPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uctblPage_MouseDown);
            // 
            // picConvertstep
            // 
            this.picConvertstep.AllowDrop = true;
            this.picConvertstep.BackColor = System.Drawing.Color.White;
            this.picConvertstep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picConvertstep.Location = new System.Drawing.Point(4, 73);
            this.picConvertstep.Name = "picConvertstep";
            this.picConvertstep.Size = new System.Drawing.Size(800, 450);
            this.picConvertstep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picConvertstep.TabIndex = 5;
            this.picConvertstep.TabStop = false;
            this.picConvertstep.DragDrop += new System.Windows.Forms.DragEventHandler(this.picConvertstep_DragEnter);
            this.picConvertstep.DragEnter += new System.Windows.Forms.DragEventHandler(this.picConvertstep_DragEnter);
            this.picConvertstep.DragOver += new System.Windows.Forms.DragEventHandler(this.picConvertstep_DragEnter);
            this.picConvertstep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            // 
            // lviewFile
            // 
            this.lviewFile.AllowDrop = true;
            this.lviewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lviewFile.BackColor = System.Drawing.Color.White;
            this.lviewFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lviewFile.ConversionPageDefaultText = null;
            this.lviewFile.DelText = "Del";
            this.lviewFile.DelWidth = 72;
            this.lviewFile.FileNameText = "File Name";
            this.lviewFile.FileNameWidth = 222;
            this.lviewFile.FloderWidth = 72;
            this.lviewFile.FolderText = "output";
            this.lviewFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lviewFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lviewFile.FullRowSelect = true;
            this.lviewFile.GridLines = true;
            this.lviewFile.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.lviewFile.IndexText = "NO.";
            this.lviewFile.IndexWidth = 72;
            this.lviewFile.ItemFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lviewFile.Location = new System.Drawing.Point(0, 40);
            this.lviewFile.Margin = new System.Windows.Forms.Padding(0);
            this.lviewFile.Name = "lviewFile";
            this.lviewFile.OpenButtonText = "Open";
            this.lviewFile.OpenText = "Open";
            this.lviewFile.OpenWidth = 72;
            this.lviewFile.OwnerDraw = true;
            this.lviewFile.PageCountText = "All pages";
            this.lviewFile.PageCountWidth = 72;
            this.lviewFile.SelectPageText = "Select page";
            this.lviewFile.SelectPageWidth = 72;
            this.lviewFile.Size = new System.Drawing.Size(811, 484);
            this.lviewFile.StateDoing = "Convert…";
            this.lviewFile.StateDone = "complete";
            this.lviewFile.StateReady = "To be converted";
            this.lviewFile.StatusText = "state";
            this.lviewFile.StatusWidth = 72;
            this.lviewFile.TabIndex = 4;
            this.lviewFile.UseCompatibleStateImageBehavior = false;
            this.lviewFile.View = System.Windows.Forms.View.Details;
            this.lviewFile.OnStatusButtonClicked += new ZalviTra.WinForm.Ucontrol.ucListViewPlus.StatusChangedDelegate(this.lviewFile_OnStatusButtonClicked);
            this.lviewFile.OnOpenFileButtonClicked += new ZalviTra.WinForm.Ucontrol.ucListViewPlus.OpenFileDelegate(this.lviewFile_OnOpenFileButtonClicked);
            this.lviewFile.OnOpenDirectoryButtonClicked += new ZalviTra.WinForm.Ucontrol.ucListViewPlus.OpenDirectoryDelegate(this.lviewFile_OnOpenDirectoryButtonClicked);
            this.lviewFile.OnDeleteButtonClicked += new ZalviTra.WinForm.Ucontrol.ucListViewPlus.DeleteButtonDelegate(this.lviewFile_OnDeleteButtonClicked);
            this.lviewFile.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lviewFile_ItemSelectionChanged);
            this.lviewFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.lviewFile_DragDrop);
            this.lviewFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.lviewFile_DragEnter);
            this.lviewFile.DragLeave += new System.EventHandler(this.lviewFile_DragLeave);
            this.lviewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lviewFile_MouseClick);
            this.lviewFile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lviewFile_MouseMove);
            // 
            // oFileDialog
            // 
            this.oFileDialog.FileName = "openFileDialog1";
            this.oFileDialog.Multiselect = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStart,
            this.tsmiClear,
            this.toolStripMenuItem1,
            this.tsmiPageSet,
            this.tsmiAddWater,
            this.tsmiPicFormat,
            this.tsmiConvertTo});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(209, 142);
            // 
            // tsmiStart
            // 
            this.tsmiStart.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_s;
            this.tsmiStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiStart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiStart.Name = "tsmiStart";
            this.tsmiStart.Size = new System.Drawing.Size(208, 22);
            this.tsmiStart.Text = "Start conversion";
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_d;
            this.tsmiClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiClear.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(208, 22);
            this.tsmiClear.Text = "Clear";
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmiPageSet
            // 
            this.tsmiPageSet.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_p;
            this.tsmiPageSet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiPageSet.Name = "tsmiPageSet";
            this.tsmiPageSet.Size = new System.Drawing.Size(208, 22);
            this.tsmiPageSet.Text = "Set pages extract setting";
            this.tsmiPageSet.Click += new System.EventHandler(this.tsmiPageSet_Click);
            // 
            // tsmiAddWater
            // 
            this.tsmiAddWater.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_w;
            this.tsmiAddWater.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiAddWater.Name = "tsmiAddWater";
            this.tsmiAddWater.Size = new System.Drawing.Size(208, 22);
            this.tsmiAddWater.Text = "Add watermark";
            this.tsmiAddWater.Click += new System.EventHandler(this.tsmiAddWater_Click);
            // 
            // tsmiPicFormat
            // 
            this.tsmiPicFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPicJPG,
            this.tsmiPicPNG,
            this.tsmiPicBMP,
            this.tsmiPicGIF,
            this.tsmiPicTIF,
            this.tsmiPicEMF,
            this.tsmiPicWMF});
            this.tsmiPicFormat.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_f;
            this.tsmiPicFormat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiPicFormat.Name = "tsmiPicFormat";
            this.tsmiPicFormat.Size = new System.Drawing.Size(208, 22);
            this.tsmiPicFormat.Text = "Set image output format";
            // 
            // tsmiPicJPG
            // 
            this.tsmiPicJPG.Name = "tsmiPicJPG";
            this.tsmiPicJPG.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicJPG.Text = "Output image format JPG";
            this.tsmiPicJPG.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicPNG
            // 
            this.tsmiPicPNG.Name = "tsmiPicPNG";
            this.tsmiPicPNG.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicPNG.Text = "Output image format PNG";
            this.tsmiPicPNG.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicBMP
            // 
            this.tsmiPicBMP.Name = "tsmiPicBMP";
            this.tsmiPicBMP.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicBMP.Text = "Output image format BMP";
            this.tsmiPicBMP.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicGIF
            // 
            this.tsmiPicGIF.Name = "tsmiPicGIF";
            this.tsmiPicGIF.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicGIF.Text = "Output image format GIF";
            this.tsmiPicGIF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicTIF
            // 
            this.tsmiPicTIF.Name = "tsmiPicTIF";
            this.tsmiPicTIF.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicTIF.Text = "Output image format TIFF";
            this.tsmiPicTIF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicEMF
            // 
            this.tsmiPicEMF.Name = "tsmiPicEMF";
            this.tsmiPicEMF.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicEMF.Text = "Output image format EMF";
            this.tsmiPicEMF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicWMF
            // 
            this.tsmiPicWMF.Name = "tsmiPicWMF";
            this.tsmiPicWMF.Size = new System.Drawing.Size(216, 22);
            this.tsmiPicWMF.Text = "Output image format WMF";
            this.tsmiPicWMF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiConvertTo
            // 
            this.tsmiConvertTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConvertWord,
            this.tsmiConvertExcel,
            this.tsmiConvertPic,
            this.tsmiConvertHtml,
            this.tsmiConvertPpt,
            this.tsmiConvertTxt});
            this.tsmiConvertTo.Image = global::ZalviTra.WinForm.Properties.Resources.icon_rm_c;
            this.tsmiConvertTo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiConvertTo.Name = "tsmiConvertTo";
            this.tsmiConvertTo.Size = new System.Drawing.Size(208, 22);
            this.tsmiConvertTo.Text = "Convert to";
            // 
            // tsmiConvertWord
            // 
            this.tsmiConvertWord.Name = "tsmiConvertWord";
            this.tsmiConvertWord.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertWord.Text = "Convert to Word";
            this.tsmiConvertWord.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertExcel
            // 
            this.tsmiConvertExcel.Name = "tsmiConvertExcel";
            this.tsmiConvertExcel.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertExcel.Text = "Convert to Excel";
            this.tsmiConvertExcel.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertPic
            // 
            this.tsmiConvertPic.Name = "tsmiConvertPic";
            this.tsmiConvertPic.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertPic.Text = "Convert to Image";
            this.tsmiConvertPic.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertHtml
            // 
            this.tsmiConvertHtml.Name = "tsmiConvertHtml";
            this.tsmiConvertHtml.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertHtml.Text = "Convert to HTML";
            this.tsmiConvertHtml.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertPpt
            // 
            this.tsmiConvertPpt.Name = "tsmiConvertPpt";
            this.tsmiConvertPpt.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertPpt.Text = "Convert to PPT";
            this.tsmiConvertPpt.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertTxt
            // 
            this.tsmiConvertTxt.Name = "tsmiConvertTxt";
            this.tsmiConvertTxt.Size = new System.Drawing.Size(167, 22);
            this.tsmiConvertTxt.Text = "Convert to TXT";
            this.tsmiConvertTxt.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemTutorial,
            this.tsmitemLanguage,
            this.tsmitemUpdate,
            this.tsmitemFeedback,
            this.tsmitemAbout});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(194, 114);
            this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmitemMenu_Click);
            // 
            // tsmitemTutorial
            // 
            this.tsmitemTutorial.Image = global::ZalviTra.WinForm.Properties.Resources.icon_h_o;
            this.tsmitemTutorial.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemTutorial.Name = "tsmitemTutorial";
            this.tsmitemTutorial.Size = new System.Drawing.Size(193, 22);
            this.tsmitemTutorial.Text = "Help";
            // 
            // tsmitemLanguage
            // 
            this.tsmitemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemLanEN,
            this.tsmitemLanCN,
            this.tsmitemLanTW,
            this.tsmitemLanJA});
            this.tsmitemLanguage.Image = global::ZalviTra.WinForm.Properties.Resources.icon_h_c;
            this.tsmitemLanguage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemLanguage.Name = "tsmitemLanguage";
            this.tsmitemLanguage.Size = new System.Drawing.Size(193, 22);
            this.tsmitemLanguage.Text = "Change language";
            this.tsmitemLanguage.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmitemMenu_Click);
            // 
            // tsmitemLanEN
            // 
            this.tsmitemLanEN.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsmitemLanEN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemLanEN.Name = "tsmitemLanEN";
            this.tsmitemLanEN.Size = new System.Drawing.Size(182, 22);
            this.tsmitemLanEN.Text = "EngLish";
            // 
            // tsmitemLanCN
            // 
            this.tsmitemLanCN.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsmitemLanCN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemLanCN.Name = "tsmitemLanCN";
            this.tsmitemLanCN.Size = new System.Drawing.Size(182, 22);
            this.tsmitemLanCN.Text = "Simplified Chinese";
            // 
            // tsmitemLanTW
            // 
            this.tsmitemLanTW.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsmitemLanTW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemLanTW.Name = "tsmitemLanTW";
            this.tsmitemLanTW.Size = new System.Drawing.Size(182, 22);
            this.tsmitemLanTW.Text = "Traditional Chinese";
            // 
            // tsmitemLanJA
            // 
            this.tsmitemLanJA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsmitemLanJA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemLanJA.Name = "tsmitemLanJA";
            this.tsmitemLanJA.Size = new System.Drawing.Size(182, 22);
            this.tsmitemLanJA.Text = "Japanese";
            // 
            // tsmitemUpdate
            // 
            this.tsmitemUpdate.Image = global::ZalviTra.WinForm.Properties.Resources.icon_h_u;
            this.tsmitemUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemUpdate.Name = "tsmitemUpdate";
            this.tsmitemUpdate.Size = new System.Drawing.Size(193, 22);
            this.tsmitemUpdate.Text = "Check for Updates";
            // 
            // tsmitemFeedback
            // 
            this.tsmitemFeedback.Image = global::ZalviTra.WinForm.Properties.Resources.icon_h_f;
            this.tsmitemFeedback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemFeedback.Name = "tsmitemFeedback";
            this.tsmitemFeedback.Size = new System.Drawing.Size(193, 22);
            this.tsmitemFeedback.Text = "Feedback information";
            // 
            // tsmitemAbout
            // 
            this.tsmitemAbout.Image = global::ZalviTra.WinForm.Properties.Resources.icon_h_p;
            this.tsmitemAbout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmitemAbout.Name = "tsmitemAbout";
            this.tsmitemAbout.Size = new System.Drawing.Size(193, 22);
            this.tsmitemAbout.Text = "About us";
            // 
            // tlTipPage
            // 
            this.tlTipPage.AutoPopDelay = 5000;
            this.tlTipPage.InitialDelay = 500;
            this.tlTipPage.ReshowDelay = 100;
            // 
            // pnlFilllbl
            // 
            this.pnlFilllbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.pnlFilllbl.Location = new System.Drawing.Point(72, 26);
            this.pnlFilllbl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilllbl.Name = "pnlFilllbl";
            this.pnlFilllbl.Size = new System.Drawing.Size(3, 36);
            this.pnlFilllbl.TabIndex = 134;
            this.pnlFilllbl.Visible = false;
            // 
            // frmMainInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1012, 729);
            this.Controls.Add(this.pnlFilllbl);
            this.Controls.Add(this.splitconMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 200);
            this.Name = "frmMainInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.SystemColors.ActiveBorder;
            this.Activated += new System.EventHandler(this.MainInfo_Activated);
            this.Load += new System.EventHandler(this.frmMainInfo_Load);
            this.Shown += new System.EventHandler(this.frmMainInfo_Shown);
            this.SizeChanged += new System.EventHandler(this.frmMainInfo_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.frmMainInfo_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMainInfo_MouseDown);
            this.MouseLeave += new System.EventHandler(this.frmMainInfo_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMainInfo_MouseMove);
            this.splitconMain.Panel1.ResumeLayout(false);
            this.splitconMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitconMain)).EndInit();
            this.splitconMain.ResumeLayout(false);
            this.pnlContact.ResumeLayout(false);
            this.pnlEbook.ResumeLayout(false);
            this.pnlCAJ.ResumeLayout(false);
            this.pnlPdfps.ResumeLayout(false);
            this.pnlOther.ResumeLayout(false);
            this.pnlPdf.ResumeLayout(false);
            this.TLayoutPanel.ResumeLayout(false);
            this.pnlAddFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFolder)).EndInit();
            this.pnlAddFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFile)).EndInit();
            this.pnlClearList.ResumeLayout(false);
            this.pnlClearList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClearList)).EndInit();
            this.ucPanelBuffer1.ResumeLayout(false);
            this.ucPanelBuffer1.PerformLayout();
            this.pnlCParameter.ResumeLayout(false);
            this.pnlPdfword.ResumeLayout(false);
            this.pnlFormat.ResumeLayout(false);
            this.pnlFormat.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            this.pnlImgPdf.ResumeLayout(false);
            this.pnlImgPdf.PerformLayout();
            this.pnlCDirectory.ResumeLayout(false);
            this.pnlSetupcon.ResumeLayout(false);
            this.pnlSetupcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).EndInit();
            this.pltext.ResumeLayout(false);
            this.pltext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertstep)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
