using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A double-buffered TableLayoutPanel.</summary>
    public class ucBufferTableLayoutPane : TableLayoutPanel
    {
        public ucBufferTableLayoutPane()
        {
            DoubleBuffered = true;
        }
    }
}
