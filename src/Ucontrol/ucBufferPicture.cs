using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A double-buffered PictureBox.</summary>
    public class ucBufferPicture : PictureBox
    {
        public ucBufferPicture()
        {
            DoubleBuffered = true;
        }
    }
}
