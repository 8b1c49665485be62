using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>
    /// A TextBox framed in BorderColor (HotColor while focused or under the mouse), with an
    /// optional image at its right and BackGroundText shown while it is empty.
    /// </summary>
    public class ucTextBoxBorder : TextBox
    {
        private string backGroundText;
        private Color borderColor = Color.Gray;
        private Color hotColor = Color.Gray;
        private Image img;
        private bool hot;

        public string BackGroundText
        {
            get { return backGroundText; }
            set { backGroundText = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color HotColor
        {
            get { return hotColor; }
            set { hotColor = value; Invalidate(); }
        }

        public Image Img
        {
            get { return img; }
            set { img = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == ucTextBoxListView.WM_PAINT)
            {
                using (Graphics g = CreateGraphics())
                using (Pen pen = new Pen(hot || Focused ? hotColor : borderColor))
                {
                    ucTextBoxListView.DrawWater(this, g, backGroundText);
                    if (img != null)
                    {
                        g.DrawImage(img, Width - img.Width - 2, (Height - img.Height) / 2, img.Width, img.Height);
                    }
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); hot = true; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = false; Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}
