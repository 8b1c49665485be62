using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A ring that fills clockwise to Value percent in ProgressColor, the percentage in its middle.</summary>
    public class ucProgressBarCircular : UserControl
    {
        private int value;
        private Color progressColor = Color.FromArgb(41, 197, 230);

        public ucProgressBarCircular()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public int Value
        {
            get { return value; }
            set { this.value = System.Math.Max(0, System.Math.Min(100, value)); Invalidate(); }
        }

        public Color ProgressColor
        {
            get { return progressColor; }
            set { progressColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int pen = System.Math.Max(4, Width / 12);
            Rectangle ring = new Rectangle(pen, pen, Width - 2 * pen - 1, Height - 2 * pen - 1);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen back = new Pen(Color.FromArgb(230, 230, 230), pen))
            using (Pen front = new Pen(progressColor, pen))
            {
                e.Graphics.DrawEllipse(back, ring);
                e.Graphics.DrawArc(front, ring, -90, value * 360f / 100);
            }
            using (Font font = new Font(Font.FontFamily, Height / 10f))
            {
                TextRenderer.DrawText(e.Graphics, value + "%", font, ClientRectangle, progressColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
