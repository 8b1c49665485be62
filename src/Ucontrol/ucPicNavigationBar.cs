using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>
    /// A bar of the left menu: LabContext in menuFont and TxtColor at its left, the arrow image at
    /// its right. The window swaps the arrow through rtnImage when a bar opens or closes.
    /// </summary>
    public class ucPicNavigationBar : UserControl
    {
        private string labContext = "";
        private Image arrow;
        private Font font;
        private Color txtColor = Color.White;

        public ucPicNavigationBar()
        {
            DoubleBuffered = true;
            Cursor = Cursors.Hand;
        }

        public string LabContext
        {
            get { return labContext; }
            set { labContext = value; Invalidate(); }
        }

        /// <summary>The arrow shown first; the Designer sets it to the same image as rtnImage.</summary>
        public Image LabImg
        {
            get { return arrow; }
            set { arrow = value; Invalidate(); }
        }

        public Image rtnImage
        {
            get { return arrow; }
            set { arrow = value; Invalidate(); }
        }

        public Font menuFont
        {
            get { return font ?? Font; }
            set { font = value; Invalidate(); }
        }

        public Color TxtColor
        {
            get { return txtColor; }
            set { txtColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle text = new Rectangle(20, 0, Width - 50, Height);
            TextRenderer.DrawText(e.Graphics, labContext, menuFont, text, txtColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (arrow != null)
            {
                e.Graphics.DrawImage(arrow, Width - arrow.Width - 15, (Height - arrow.Height) / 2, arrow.Width, arrow.Height);
            }
        }
    }
}
