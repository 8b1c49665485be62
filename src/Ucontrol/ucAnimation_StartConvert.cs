using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalviTra.WinForm.Ucontrol
{
    public partial class ucAnimation_StartConvert : UserControl
    {
        public ucAnimation_StartConvert()
        {
            InitializeComponent();
        }  
    
        /// <summary>
        /// 图片动画地址
        /// </summary>
        private string imgFN = string.Empty;
        /// <summary>
        /// A path prefix, not a whole file: a prefix "load" reads "load1.png" through "load6.png".
        /// It must be set before the Load event fires.
        /// </summary>
        public string filePath
        {
            get 
            { 
                return imgFN; 
            }
            set 
            { 
                imgFN = value;
            }
        }

        #region 动画源文件
        /// <summary>
        /// 动画内容变量
        /// </summary>
        private int aniCount = 6;
        #endregion

        #region 动画
        /// <summary>
        ///定时器
        /// </summary>
        private Timer btntimer;

        public bool runtimes = false;

        /// <summary>
        /// 执行次数
        /// </summary>
        private int incementCur = 1;

        /// <summary>
        /// 定时器执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            string newFileName = imgFN + incementCur.ToString() + ".png";
            // A frame file that disappears after loading makes Image.FromFile throw inside the
            // timer tick.
            Image oldFrame = pictureBox1.BackgroundImage;
            pictureBox1.BackgroundImage = Image.FromFile(newFileName);
            if (oldFrame != null) oldFrame.Dispose();
            incementCur++;
            // At 200 ms per tick, one cycle of six frames lasts 1.2 s. The replaced frame is
            // disposed above, and the forced collection runs once per cycle.
            if (incementCur > aniCount)
            {
                incementCur = 1;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        #region 验证文件是否存在
        /// <summary>
        /// 验证文件是否存在
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAnimation_StartConvert_Load(object sender, EventArgs e)
        {
            bool flag = true;
            // All six frames must exist. Otherwise no timer is created and the control stays blank
            // without reporting an error.
            for (int i = 1; i <= aniCount; i++)
            {
                string newFileName = imgFN + i.ToString() + ".png";
                if (!System.IO.File.Exists(newFileName))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                btntimer = new Timer();
                btntimer.Interval = 200;
                btntimer.Enabled = true;
                btntimer.Tick += new EventHandler(timer_Tick);
            }
        }
        #endregion
    }
}
