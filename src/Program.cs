using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using ZalviTra.bllBase;

namespace ZalviTra.WinForm
{
    static class Program
    {
        public static string mainTitle = "";
        public static string mainTitleShort = "ZalviTra PDF";
        public static bool appIsReg = false;
        public static bool apprunFirst = false;
        public static string httpMachineCode = "";
        public static string httpVersionCurrent = "";
        public static string setupName = "";
        public static string httpVersionNew = "";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Environment.CurrentDirectory = Application.StartupPath;
            Init();
            Application.Run(new frmMainInfo());
        }

        //启动时设置各窗体读取的全局变量
        public static void Init()
        {
            System.Version v = Assembly.GetExecutingAssembly().GetName().Version;
            httpVersionCurrent = v.Major + "." + v.Minor;
            httpVersionNew = "";
            appIsReg = new reg().Is_Reg();
            new ini_config("config.ini");
            apprunFirst = ini_config.read_ini("RunCount", "App") != "1";

            string lang = ini_config.read_ini("language", "App");
            if (string.IsNullOrEmpty(lang))
            {
                lang = CultureInfo.InstalledUICulture.Name;
            }
            string key;
            switch (lang.ToLower())
            {
                case "en": key = "MainTitle_English"; break;
                case "ja": key = "MainTitle_Japanese"; break;
                case "zh-tw": key = "MainTitle_ChineseTraditional"; break;
                default: key = "MainTitle_ChineseSimplified"; break;
            }
            mainTitle = new IniFile(Application.StartupPath + @"\Set.ini").IniReadValue("Install", key, mainTitleShort, "utf-8", 1024);
        }
    }
}
