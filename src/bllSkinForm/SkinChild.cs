using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.bllSkinForm
{
    /// <summary>
    /// Borderless base of the child dialogs: a thin frame, no caption, dragged by its background.
    /// The dialogs keep their own language, image path and close box.
    /// </summary>
    public class SkinChild : Form
    {
        private Point dragStart;

        public SkinChild()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(210, 210, 210)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
        }
    }
}
