using System.ComponentModel;
using System.Windows.Forms;

namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A double-buffered Label.</summary>
    public class ucBufferLabel : Label
    {
        public ucBufferLabel()
        {
            DoubleBuffered = true;
        }

        public ucBufferLabel(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
