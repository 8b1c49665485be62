/*
 * Builds the program's main window: its fields hold the images, layout sizes, language choices and
 * conversion settings, and the constructor prepares the form in a fixed order. The constructor
 * first creates the controls and hooks an assembly resolver. It then loads images from the icon
 * folder and marks the active language in the language menu. For any language other than zh-cn it
 * applies text and layout overrides read from that language's folder. Last, it hides several
 * controls and sets a few fixed texts. The resolver sends requests for four Aspose assemblies to
 * DLLs kept in subfolders under the startup path, and returns null for everything else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Reflection;

using ZalviTra.bllSkinForm;
using ZalviTra.WinForm.Ucontrol;
using ZalviTra.WinForm.Properties;
using ZalviTra.bllConvert;
using ZalviTra.bllBase;
using System.IO;

namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        private System.Threading.Thread[] thread;
        #region 定义全局变量
        /// <summary>
        /// Both formats start as a default-constructed FORMAT value and hold that until other code
        /// assigns them.
        /// </summary>
        private ZalviTra.bllConvert.Fconstant.FORMAT format = new ZalviTra.bllConvert.Fconstant.FORMAT();
        private ZalviTra.bllConvert.Fconstant.FORMAT convertToFormat = new ZalviTra.bllConvert.Fconstant.FORMAT();

        /// <summary>
        /// Stays null until the constructor captures the context of the thread that builds the
        /// form.
        /// </summary>
        private SynchronizationContext syncContext = null;

        private ini_config iniName = new ini_config("config.ini");

        public Dictionary<string, bool> diclst = new Dictionary<string, bool>();

        public bool isClose = false;

        /// <summary>
        /// A Queue hands items out first-in, first-out, so files leave it in the order they were
        /// added.
        /// </summary>
        public Queue<ListViewItem> fileQueue = new Queue<ListViewItem>();

        private int m_EditIndex = 0;

        private bool isStart = false;
        private bool NeedToPop;

        private string outFolderSelect = "";

        private string outFolder = "";

        private string FuncName = "lblPword";

        private string str_pnlmenu = "pnlPdf";

        private int cpuNumber = 1;
        private int cpuLogicalNumber = 1;

        private int int_eX = 0;
        private int int_eY = 0;
        private int showFun = 1;
        //线程和Convert序号的关系
        public Dictionary<string, int> dicThreadManagement = new Dictionary<string, int>();

        #region Win7的漂浮窗体所用
        private bool Poped = false;
        private bool selectItem = false;
        private string osVersion = "WinXP";
        /// <summary>
        /// These are the Windows values for WM_DROPFILES (0x233), WM_COPYDATA (0x4A, written here
        /// as 74) and the MSGFLT_ADD flag. Passed to ChangeWindowMessageFilter, they let an
        /// elevated process on Vista or later accept drag-and-drop and copy-data messages from
        /// lower-integrity processes.
        /// </summary>
        private uint WM_DROPFILES = 0x233;
        private uint WM_COPYDATA = 74;
        private uint MSGFLT_ADD = 1;
        #endregion

        private int dirSelect = 0;
        private string wordMode = "1";
        private string mergeMode = "1";
        private string wordFormat = "2";

        /// <summary>
        /// Five menu positions, all at x = 0. After the first one (y = 61), each entry sits 40
        /// pixels below the previous: 323, 363, 403, 443.
        /// </summary>
        private Point[] pointMenu = new Point[] { new Point(0, 61), new Point(0, 323), new Point(0, 363), new Point(0, 403), new Point(0, 443) };
        private Point PointFun = new Point(0, 101);

        private Image imgTopLeft = Resources.topLeft;
        private Image imgTopRight = Resources.topRight;
        private Image frmClose = Resources.window_close;
        private Image frmClose_h = Resources.window_close_h;
        private Image frmMax = Resources.widow_max;
        private Image frmMax_h = Resources.widow_max_h;
        private Image frmRestore = Resources.widow_Restore;
        private Image frmRestore_h = Resources.widow_Restore_h;
        private Image frmMin = Resources.widow_min;
        private Image frmMin_h = Resources.widow_min_h;
        /// <summary>
        /// Field initializers run before the constructor body, so spathicon must already hold a
        /// valid folder when the form is created. Because an instance field initializer can only
        /// read static members, spathicon must be static. Image.FromFile throws if a file is
        /// missing and keeps the file locked until the image is disposed.
        /// </summary>
        private Image frmMenu = Image.FromFile(spathicon + "frmMaininfo\\btn-caidan-01.png");
        private Image frmBuy = Image.FromFile(spathicon + "frmMaininfo\\btn-goumai-01.png");
        private Image frmReg = Image.FromFile(spathicon + "frmMaininfo\\btn-zhuce-01.png");
        private Image frmMenu_h = Image.FromFile(spathicon + "frmMaininfo\\btn-caidan-02.png");
        private Image frmBuy_h = Image.FromFile(spathicon + "frmMaininfo\\btn-goumai-02.png");
        private Image frmReg_h = Image.FromFile(spathicon + "frmMaininfo\\btn-zhuce-03.png");

        /// <summary>
        /// The button captions start empty and their drawing origins start at (0, 0).
        /// </summary>
        private string txtReg = string.Empty;
        private string txtBuy = string.Empty;
        private string txtMenu = string.Empty;
        private PointF pReg = new PointF(0f, 0f);
        private PointF pBuy = new PointF(0f, 0f);
        private PointF pMenu = new PointF(0f, 0f);
        /// <summary>
        /// These 72 × 28 defaults are used as they stand for zh-cn. For every other language the
        /// constructor overwrites them with the sizes read from the language XML.
        /// </summary>
        private int wReg = 72;
        private int hReg = 28;
        private int wBuy = 72;
        private int hBuy = 28;
        private int wMenu = 72;
        private int hMenu = 28;
        private int acButton = 0;
        /// <summary>
        /// This spacer string holds six spaces. The Japanese branch of the constructor replaces it
        /// with three.
        /// </summary>
        private string strSpace = "      ";
        private bool loadComplete = false;
        private bool loadStart = false;
        private Size winSize = new Size(600, 600);
        private string strmenuName = "";
        private string strmenuName_Fun = "";
        private bool hasWhile = false;

        private Image ImgGuide;
        private Label lbl_menu;
        /// <summary>
        /// Being static, this one process reference is shared by every instance of the form.
        /// </summary>
        private static Process pExe;

        [DllImport("user32", EntryPoint = "ReleaseCapture")]
        public static extern int ReleaseCapture();

        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, int msg, int wp, int lp);

        #region Win7或VISTA下多次打开相同程序打开的句柄问题
        /// <summary>
        /// The ChangeWindowMessageFilter export exists only on Vista and later. Calling it on XP
        /// throws EntryPointNotFoundException, so any call has to depend on the detected OS
        /// version, which starts out as "WinXP".
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, EntryPoint = "ChangeWindowMessageFilter")]
        private static extern IntPtr ChangeWindowMessageFilter(uint message, uint dwFlag);
        #endregion

        #region 多语言读取相关dll函数说明
        /// <summary>
        /// INI参数的读取
        /// <para>segName,指定要检索条目名字符串的段的名称</para>
        /// <para>keyName,指定在检索的值的条目名称</para>
        /// <para>sDefault,如果条目的值没有在初始化文件中找到，指定默认值</para>
        /// <para>buffer,指向用来存储检索的条目值的内存</para>
        /// <para>nSize,指定要复制到缓冲区的最大字符数</para>
        /// <para>fileName,指定初始化文件名字符串不能被设置为NULL</para>
        /// </summary>
        [DllImport("kernel32.dll")]
        //buffer:指向存储值的内存位置
        public static extern int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName); 
        #endregion
        #endregion

        /// <summary>
        /// These are registry keys under App Paths, where Windows registers an installed
        /// executable. The default value of such a key holds the executable's full path.
        /// </summary>
        private const string pathPdfedite = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\GalvitiaPDFEditor";
        private const string pathOcr = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\JSOCR";        
        /// <summary>
        /// This has the same value as the WM_COPYDATA field, but it is a const int, which matches
        /// the int msg parameter of SendMessage.
        /// </summary>
        private const int WM_COPYDATA2 = 74;

        #region 控件
        /// <summary>
        /// This is the designer's container for components that need disposing. It stays null until
        /// InitializeComponent creates it.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitconMain;
        private ucPanelBuffer pnlPdf;
        private ucBufferLabel lblPword;
        private ucBufferLabel lblPexcel;
        private ucBufferLabel lblPhtml;
        private ucBufferLabel lblPppt;
        private ucBufferLabel lblPimg;
        private ucBufferLabel lblPtxt;
        private ucPanelBuffer pnlOther;
        private ucBufferLabel lblOimg;
        private ucBufferLabel lblOword;
        private ucBufferLabel lblOexcel;
        private ucBufferLabel lblOppt;
        private ucPanelBuffer pnlPdfps;
        private ucBufferLabel lblPSdecode;
        private ucBufferLabel lblPSmerge;
        private ucBufferLabel lblPSsplit;
        private ucPanelBuffer pnlEbook;
        private ucBufferLabel lblEpdf;
        private ucBufferLabel lblEword;
        private ucBufferLabel lblEtxt;
        private ucBufferLabel lblEmobi;
        private ucBufferLabel lblEepub;
        private ucPanelBuffer pnlContact;
        private ucBufferLabel lblCqq;
        private ucBufferLabel lblCwebsite;
        private ucBufferLabel lblCtel;
        private LinkLabel llblCqq;
        private LinkLabel llblCwebsite;
        private ucBufferLabel lblCtel400;
        private ucPanelBuffer pnlSetupcon;
        private ucBufferLabel lblDirectory;
        private RadioButton rbtnDirectoryN;
        private RadioButton rbtnDirectoryO;
        private ucBufferPicture picFolder;
        private FolderBrowserDialog fbdSetFolder;
        private TextBox tbFolder;
        public ucListViewPlus lviewFile;
        private ucBufferPicture picConvertstep;
        private OpenFileDialog oFileDialog;
        private ToolStripMenuItem tsmiStart;
        private ToolStripMenuItem tsmiClear;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiPageSet;
        private ToolStripMenuItem tsmiPicFormat;
        private ToolStripMenuItem tsmiPicBMP;
        private ToolStripMenuItem tsmiPicEMF;
        private ToolStripMenuItem tsmiPicGIF;
        private ToolStripMenuItem tsmiPicJPG;
        private ToolStripMenuItem tsmiPicPNG;
        private ToolStripMenuItem tsmiPicTIF;
        private ToolStripMenuItem tsmiPicWMF;
        private ContextMenuStrip contextMenuStrip1;
        private FolderBrowserDialog fgdlgBrowser;
        private ToolTip toolTip1;
        private ucPanelBuffer pnlCParameter;
        private ucPanelBuffer pnlCDirectory;
        private ucBufferLabel lblPdfMergeTxt;
        public RadioButton rbtnMergeY;
        private RadioButton rbtnMergeN;
        private ucPanelBuffer pnlImgPdf;
        private ucBufferLabel lblPSgetimg;
        private ucBufferLabel lblPScompress;
        private ucPanelBuffer pnlPdfword;
        private ucBufferLabel lblwordmode;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem tsmitemTutorial;
        private ToolStripMenuItem tsmitemLanguage;
        private ToolStripMenuItem tsmitemUpdate;
        private ToolStripMenuItem tsmitemFeedback;
        private ToolStripMenuItem tsmitemAbout;
        private ToolStripMenuItem tsmitemLanEN;
        private ToolStripMenuItem tsmitemLanCN;
        private ToolStripMenuItem tsmitemLanTW;
        private ToolStripMenuItem tsmitemLanJA;
        public ucPanelBuffer pltext;
        private ToolStripMenuItem tsmiAddWater;
        private ToolStripMenuItem tsmiConvertTo;
        private ToolStripMenuItem tsmiConvertExcel;
        private ToolStripMenuItem tsmiConvertPic;
        private ToolStripMenuItem tsmiConvertHtml;
        private ToolStripMenuItem tsmiConvertPpt;
        private ToolStripMenuItem tsmiConvertTxt;
        private ucBufferTableLayoutPane TLayoutPanel;
        private ToolStripMenuItem tsmiConvertWord;
        private ucTextBoxBorder uctblPage;
        private ucBufferLabel lblAddFile_2;
        private ucBufferLabel lblAddFolder_2;
        private ToolTip tlTipPage;
        private ucPanelBuffer pnlAddFolder;
        public ucBufferLabel lblpnlAddFolder;
        public ucBufferPicture picpnlAddFolder;
        private ucPanelBuffer pnlAddFile;
        public ucBufferLabel lblpnlAddFile;
        public ucBufferPicture picpnlAddFile;
        public ucBufferPicture picClearList;
        public ucBufferLabel lblClearListTxt;
        private ucPanelBuffer pnlClearList;
        private ucPanelBuffer ucPanelBuffer1;
        private ucAnimation_StartConvert ucAnimation_StartConvert1;
        private ucPicNavigationBar ucpnbEbook;
        private ucPicNavigationBar ucpnbPdf;
        private ucPicNavigationBar ucpnbPicOther;
        private ucPicNavigationBar ucpnbPdfps;
        private ucBufferLabel uctlStartconvert_01;
        private ucBufferLabel uctlStartconvert_02;
        public RadioButton rbtnView;
        public RadioButton rbtnEdit;
        private ucPanelBuffer pnlFilllbl;
        private Label lblFormat;
        private Panel pnlFormat;
        private Panel pnlMode;
        public RadioButton rbtnDocx;
        public RadioButton rbtnDoc;
        private ucLabelBimg lblPDFEditor;
        private ucLabelBimg lblOCR;
        private ucPicNavigationBar ucpnbCaj;
        private ucPanelBuffer pnlCAJ;
        private ucBufferLabel lblCword;
        private ucBufferLabel lblCfanyi;
        private ucBufferLabel lblCocr;
        #endregion

        public frmMainInfo()
        {
            // This must run first, because every statement after it uses controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            //启动时找不到的 Aspose 程序集从各自的文件夹加载
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // AllPaintingInWmPaint together with OptimizedDoubleBuffer paints into an off-screen
            // buffer, which reduces flicker. ResizeRedraw repaints the whole form on every resize
            // instead of only the newly exposed area.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); //双缓冲
            // This runs after InitializeComponent, by which point creating the first control has
            // installed the Windows Forms synchronization context. The captured value can
            // therefore post work back to this UI thread.
            syncContext = SynchronizationContext.Current;
            CheckForIllegalCrossThreadCalls = false;
            // Like the field images, these throw if the file is absent from the icon folder.
            picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles01" + ".png");
            picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder01" + ".png");
            lblAddFile_2.Image = Image.FromFile(spathicon + "icon-wenjian" + ".png");
            lblAddFolder_2.Image = Image.FromFile(spathicon + "icon-wenjianjia" + ".png");
            // All four language items get the plain spot first. The switch below then gives
            // exactly one of them the blue spot and a bold font.
            tsmitemLanCN.Image = Resources.icon_spot;
            tsmitemLanEN.Image = Resources.icon_spot;
            tsmitemLanJA.Image = Resources.icon_spot;
            tsmitemLanTW.Image = Resources.icon_spot;

            #region 软件多语言加载
            // Any value that isn't listed falls into the default case together with zh-cn. For
            // example, "fr" gets the zh-CN guide image and a bold Chinese menu item, but it still
            // takes the XML override path below, because it is not "zh-cn".
            switch (iniLanguage)
            {
                case "zh-cn":
                default:
                    tsmitemLanCN.Image = Resources.icon_spot_blue;
                    // The last Font argument is the GDI character set. The value 134 is
                    // GB2312_CHARSET, and every branch passes it.
                    tsmitemLanCN.Font = new Font("Microsoft YaHei", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo\\bg_convertstep_zh-CN.png");
                    break;
                case "en":
                    tsmitemLanEN.Image = Resources.icon_spot_blue;
                    tsmitemLanEN.Font = new Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo\\bg_convertstep_en.png");
                    // English and Japanese hide the four contact controls (two labels, the link
                    // label and the phone label). The other languages keep them.
                    lblCqq.Visible = false ;
                    llblCqq.Visible = false;
                    lblCtel.Visible = false ;
                    lblCtel400.Visible = false;
                    break;
                case "ja":
                    tsmitemLanJA.Image = Resources.icon_spot_blue;
                    tsmitemLanJA.Font = new Font("MS Mincho", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo\\bg_convertstep_Ja.png");
                    lblCqq.Visible = false;
                    llblCqq.Visible = false;
                    lblCtel.Visible = false;
                    lblCtel400.Visible = false;
                    // Only Japanese shortens the spacer, presumably because its captions are drawn
                    // with it; the width change depends on how strSpace is used elsewhere.
                    strSpace = "   ";
                    break;
                case "zh-tw":
                    tsmitemLanTW.Image = Resources.icon_spot_blue;
                    tsmitemLanTW.Font = new Font("Microsoft YaHei", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo\\bg_convertstep_zh-TW.png");
                    break;
            } 
            #endregion

            // Bringing the control to the front keeps the start animation above any sibling
            // controls that overlap it.
            ucAnimation_StartConvert1.BringToFront();
            ucAnimation_StartConvert1.filePath = spathicon + "frmMaininfo\\AnimationCircular\\zhuanhuan";
            ucAnimation_StartConvert1.Visible = true;

            #region 开始转换图片部分
            // Each text is looked up by language, form name and a "control.Text" key.
            uctlStartconvert_01.Text = GetINI.Language_Load(iniLanguage, base.Name, "uctlStartconvert_01.Text");
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo\\icon_startconvert01.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo\\icon_startconvert01_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
            uctlStartconvert_02.Text = GetINI.Language_Load(iniLanguage, base.Name, "uctlStartconvert_02.Text"); 
            #endregion

            #region 多语言加载
            // Override files are read from a folder named after the language code, directly under
            // the startup path, for example StartupPath\en\.
            xmlHandle xml = new xmlHandle(iniLanguage, Application.StartupPath + "\\" + iniLanguage + @"\");
            // zh-cn keeps the values set in the designer. Every other language, including
            // unrecognized ones, takes the overrides from its folder.
            if (iniLanguage != "zh-cn")
            {
                // This temporary Button is only a carrier. It gets the animation control's name so
                // that comPropertyButton can find that entry, and the Location, Size and Font it
                // receives are then copied onto the animation control.
                Button btnStart = new Button();
                btnStart.Name = "ucAnimation_StartConvert1";
                xml.comPropertyButton(this.Name, btnStart);
                ucAnimation_StartConvert1.Location = btnStart.Location;
                ucAnimation_StartConvert1.Size = btnStart.Size;
                ucAnimation_StartConvert1.Font = btnStart.Font;
                xml.comPropertyLabel(this.Name, lblpnlAddFile);
                xml.comPropertyLabel(this.Name, lblpnlAddFolder);
                xml.comPropertyLabel(this.Name, lblClearListTxt);
                xml.comPropertyLabel(this.Name, lblAddFile_2);
                xml.comPropertyLabel(this.Name, lblAddFolder_2);

                xml.comPropertyLabel(this.Name, uctlStartconvert_01);
                xml.comPropertyLabel(this.Name, uctlStartconvert_02);
                xml.comPropertyLabel(this.Name, lblPDFEditor);
                xml.comPropertyLabel(this.Name, lblOCR);
                xml.comPropertyLabel(this.Name, lblDirectory);
                xml.comPropertyLabel(this.Name, lblwordmode);
                xml.comPropertyLabel(this.Name, lblFormat);
                xml.comPropertyLabel(this.Name, lblPdfMergeTxt);
                // All five navigation bars are handed over in a single call, in this fixed order.
                ZalviTra.WinForm.Ucontrol.ucPicNavigationBar[] ucpbArr = new ZalviTra.WinForm.Ucontrol.ucPicNavigationBar[5];
                ucpbArr[0] = this.ucpnbPdf;
                ucpbArr[1] = this.ucpnbPicOther;
                ucpbArr[2] = this.ucpnbPdfps;
                ucpbArr[3] = this.ucpnbEbook;
                ucpbArr[4] = this.ucpnbCaj;
                xml.comPropertyucPicNavigationBar(this.Name, ucpbArr);

                // The array has 23 slots, indexes 0 to 22, and every slot is filled. Adding a menu
                // label means enlarging the array as well as assigning the new index.
                ucBufferLabel[] lblTmenu = new ucBufferLabel[23];
                lblTmenu[0] = lblPword;
                lblTmenu[1] = lblEepub;
                lblTmenu[2] = lblEmobi;
                lblTmenu[3] = lblEpdf;
                lblTmenu[4] = lblPexcel;
                lblTmenu[5] = lblPppt;
                lblTmenu[6] = lblPhtml;
                lblTmenu[7] = lblPtxt;
                lblTmenu[8] = lblPimg;

                lblTmenu[9] = lblOimg;
                lblTmenu[10] = lblOword;
                lblTmenu[11] = lblOexcel;
                lblTmenu[12] = lblOppt;

                lblTmenu[13] = lblPSsplit;
                lblTmenu[14] = lblPSmerge;
                lblTmenu[15] = lblPSdecode;
                lblTmenu[16] = lblPScompress;
                lblTmenu[17] = lblPSgetimg;
                lblTmenu[18] = lblCword;
                lblTmenu[19] = lblEword;
                lblTmenu[20] = lblEtxt;
                lblTmenu[21] = lblCfanyi;
                lblTmenu[22] = lblCocr;

                xml.comPropertyTmenu(this.Name, lblTmenu);
                xml.comPropertyListView(this.Name, this.lviewFile);
                xml.comPropertyRadioButton(this.Name, rbtnDirectoryO);
                xml.comPropertyRadioButton(this.Name, rbtnDirectoryN);
                xml.comPropertyTextBox(this.Name, tbFolder);

                xml.comPropertyCLinkLabel(this.Name, llblCwebsite);
                xml.comPropertyCLinkLabel(this.Name, llblCqq);

                xml.comPropertyCLabel(this.Name, lblCqq);
                xml.comPropertyCLabel(this.Name, lblCtel);
                xml.comPropertyCLabel(this.Name, lblCwebsite);
                xml.comPropertyCLabelR(this.Name, lblCtel400);
                xml.comPropertyMenuStrip(this.Name, contextMenuStrip1);
                xml.comPropertyMenuStrip(this.Name, contextMenuStrip2);

                xml.comPropertyPanel(this.Name, pnlMode);
                xml.comPropertyRadioButton(this.Name, rbtnEdit);
                xml.comPropertyRadioButton(this.Name, rbtnView);
                xml.comPropertyPanel(this.Name, pnlFormat);
                xml.comPropertyRadioButton(this.Name, rbtnDoc);
                xml.comPropertyRadioButton(this.Name, rbtnDocx);
                xml.comPropertyRadioButton(this.Name, rbtnMergeY);
                xml.comPropertyRadioButton(this.Name, rbtnMergeN);
                // The out parameters replace the 72 × 28 defaults of the register, buy and menu
                // buttons with the sizes for this language.
                xml.GetWidthHeight(this.Name, "uctlSoftReg", out wReg, out hReg);
                xml.GetWidthHeight(this.Name, "uctlSoftBuy", out wBuy, out hBuy);
                xml.GetWidthHeight(this.Name, "uctlSoftMenu", out wMenu, out hMenu);
            }
            #endregion

            GetOSVersion();
            // These controls are hidden for every language, after localization, so whatever
            // visibility the XML set is overridden here.
            lblPDFEditor.Visible = false;
            ucpnbEbook.Visible = false;
            ucpnbCaj.Visible = false;
            lblOCR.Visible = false;

            // The edit option is hidden, and the view option moves into its place so that no gap
            // is left where the hidden button was.
            rbtnEdit.Visible = false;
            rbtnView.Location = rbtnEdit.Location;

            // These assignments come after all localization, so these three texts stay the same in
            // every language.
            llblCqq.Text = "点击查看";
            lblCtel400.Text = "400-555-0100";
            llblCwebsite.Text = "converter-support.example";
       
        }

        /// <summary>
        /// The handler takes the simple name before the first comma of the requested display name.
        /// For example, a request of the form "Aspose.Cells, Version=…, Culture=neutral, …" yields
        /// "Aspose.Cells", which maps to StartupPath\images\Menu\Aspose.Cells.dll. Any name that
        /// isn't one of the four listed leaves the path empty and returns null.
        /// </summary>
        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string assemblyPath = "";
            // Each branch compares the exact, case-sensitive simple name, so a request such as
            // "aspose.pdf" would match none of them.
            if ("Aspose.Pdf" == args.Name.Substring(0, args.Name.IndexOf(",")))
            {
                string dir = Application.StartupPath + @"\images\frmMaininfo\AnimationCircular";
                assemblyPath = Path.Combine(dir, "Aspose.Pdf.dll");
            }
            else if ("Aspose.Slides" == args.Name.Substring(0, args.Name.IndexOf(",")))
            {
                string dir = Application.StartupPath + @"\images\childClose";
                assemblyPath = Path.Combine(dir, "Aspose.Slides.dll");
            }
            else if ("Aspose.Cells" == args.Name.Substring(0, args.Name.IndexOf(",")))
            {
                string dir = Application.StartupPath + @"\images\Menu";
                assemblyPath = Path.Combine(dir, "Aspose.Cells.dll");
            }
            else if ("Aspose.Words" == args.Name.Substring(0, args.Name.IndexOf(",")))
            {
                string dir = Application.StartupPath + @"\zh-TW\PassWordDlg01";
                assemblyPath = Path.Combine(dir, "Aspose.Words.dll");
            }
            // Returning null lets the runtime report its normal load failure. Assembly.LoadFrom
            // throws if the mapped DLL isn't in its folder, and it loads the assembly into the
            // load-from context.
            return string.IsNullOrEmpty(assemblyPath) ? null : Assembly.LoadFrom(assemblyPath);
        }
    }
}
