using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A double-buffered Panel.</summary>
    public class ucPanelBuffer : Panel
    {
        public ucPanelBuffer()
        {
            DoubleBuffered = true;
        }
    }
}
