namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>A progress report posted to the window: the row index and its percentage.</summary>
    public class TempClass
    {
        public int index;
        public int cur;

        public TempClass(int index, int cur)
        {
            this.index = index;
            this.cur = cur;
        }
    }
}
