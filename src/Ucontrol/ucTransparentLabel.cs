using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A Label with a transparent background, showing what lies under it.</summary>
    public class ucTransparentLabel : Label
    {
        public ucTransparentLabel()
        {
            BackColor = Color.Transparent;
        }
    }
}
