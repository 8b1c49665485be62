namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>State of a row of the file list.</summary>
    public enum StatusType
    {
        Ready,
        Start,
        Pause,
        Done,
        Error
    }
}
