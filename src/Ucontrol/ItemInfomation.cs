namespace ZalviTra.WinForm.Ucontrol
{
    /// <summary>
    /// A row of the file list (its ListViewItem.Tag): the source file, the result to open, the
    /// row's state and progress.
    /// </summary>
    public class ItemInfomation
    {
        public ItemInfomation(string fileFullPath)
        {
            FileFullPath = fileFullPath;
        }

        public string FileFullPath { get; set; }
        /// <summary>The result to open: a file or a folder.</summary>
        public string FileFullConvertPath { get; set; } = "";
        /// <summary>The "Convert to" target ("File2WORD", ...), or "" for the window's function.</summary>
        public string ConvertFormat { get; set; } = "";
        /// <summary>The chosen page range; "" means all pages.</summary>
        public string pageRangeSave { get; set; } = "";
        public StatusType Status { get; set; } = StatusType.Ready;
        public int PersentValue { get; set; }
        public bool HasError { get; set; }
    }
}
