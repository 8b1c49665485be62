namespace ZalviTra.WinForm
{
    /// <summary>
    /// Page setting opened from the list's context menu: frmMain01Setting01 with the texts of
    /// section [frmMain01Setting03].
    /// </summary>
    public class frmMain01Setting03 : frmMain01Setting01
    {
        public frmMain01Setting03()
        {
            this.Name = "frmMain01Setting03";
        }
    }
}
