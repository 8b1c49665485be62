namespace XmlCls
{
    public static class Encrypt
    {
        /// <summary>
        /// 程序名称(Program 中的简称)
        /// </summary>
        public static string appProgName
        {
            get { return ZalviTra.WinForm.Program.mainTitleShort; }
        }
    }
}
