using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A TextBox that shows WaterText in grey while it is empty and not focused.</summary>
    public class ucTextBoxListView : TextBox
    {
        internal const int WM_PAINT = 0x000F;
        private string waterText;

        public string WaterText
        {
            get { return waterText; }
            set { waterText = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = CreateGraphics())
                {
                    DrawWater(this, g, waterText);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        /// <summary>Draws the hint text the way the box would draw its own text.</summary>
        internal static void DrawWater(TextBox box, Graphics g, string text)
        {
            if (box.Text.Length > 0 || box.Focused || string.IsNullOrEmpty(text))
            {
                return;
            }
            TextFormatFlags flags = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak
                | (box.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : box.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text, box.Font, box.ClientRectangle, Color.DarkGray, box.BackColor, flags);
        }
    }
}
