namespace ZalviTra.bllConvert
{
    /// <summary>
    /// 转换时的错误提示
    /// </summary>
    public delegate void ErrorMessageHandler(object sender, ZalviTra.WinForm.ErrorMessageArgs args);
}
