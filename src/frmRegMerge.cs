namespace ZalviTra.WinForm
{
    /// <summary>
    /// Trial prompt shown when a merge of more than five files is asked for: frmRegTips with the
    /// texts of section [frmRegMerge]. OK means "register now", Cancel goes on in the trial.
    /// </summary>
    public class frmRegMerge : frmRegTips
    {
        public frmRegMerge()
        {
            this.Name = "frmRegMerge";
        }
    }
}
