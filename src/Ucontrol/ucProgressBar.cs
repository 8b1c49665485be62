using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A flat progress bar: Value percent of its width filled, the percentage written on it.</summary>
    public class ucProgressBar : UserControl
    {
        private int value;

        public ucProgressBar()
        {
            DoubleBuffered = true;
        }

        public int Value
        {
            get { return value; }
            set { this.value = System.Math.Max(0, System.Math.Min(100, value)); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle all = ClientRectangle;
            e.Graphics.FillRectangle(Brushes.WhiteSmoke, all);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(38, 143, 240)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, all.Width * value / 100, all.Height);
            }
            TextRenderer.DrawText(e.Graphics, value + "%", Font, all, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
