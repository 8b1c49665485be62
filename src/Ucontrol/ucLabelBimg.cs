using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A Label drawn over a background image stretched to its size.</summary>
    public class ucLabelBimg : Label
    {
        private Image backgroundImg;

        public ucLabelBimg()
        {
            DoubleBuffered = true;
        }

        public Image BackgroundImg
        {
            get { return backgroundImg; }
            set { backgroundImg = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backgroundImg != null)
            {
                e.Graphics.DrawImage(backgroundImg, ClientRectangle);
            }
        }
    }
}
