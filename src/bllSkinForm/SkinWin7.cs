using System.Globalization;
using System.Windows.Forms;
using ZalviTra.bllBase;

namespace ZalviTra.bllSkinForm
{
    /// <summary>
    /// Borderless base of the main window. The window paints its own frame, title and title
    /// buttons (OnPaint) and hit-tests them itself; this base gives it the language and the images
    /// folder.
    /// </summary>
    public class SkinWin7 : Form
    {
        /// <summary>
        /// The program's images folder. Static, because the window's field initialisers read it.
        /// </summary>
        public static string spathicon = Application.StartupPath + "\\images\\";

        /// <summary>
        /// Language code in lower case ("zh-cn", "en", "ja", "zh-tw"), as the window compares it.
        /// </summary>
        protected string iniLanguage = LanguageGet();

        public SkinWin7()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// config.ini [App] language, else the installed UI culture, as the dialogs derive it.
        /// </summary>
        internal static string LanguageGet()
        {
            string lang = ini_config.read_ini("language", "App");
            if (string.IsNullOrEmpty(lang))
            {
                lang = CultureInfo.InstalledUICulture.Name;
            }
            return lang.ToLower();
        }
    }
}
