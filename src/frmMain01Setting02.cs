namespace ZalviTra.WinForm
{
    /// <summary>
    /// Page setting opened from the list's context menu: frmMain01Setting01 with the texts of
    /// section [frmMain01Setting02].
    /// </summary>
    public class frmMain01Setting02 : frmMain01Setting01
    {
        public frmMain01Setting02()
        {
            this.Name = "frmMain01Setting02";
        }
    }
}
