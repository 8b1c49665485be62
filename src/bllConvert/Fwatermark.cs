namespace ZalviTra.bllConvert
{
    /// <summary>
    /// PDF 水印
    /// </summary>
    public static class Fwatermark
    {
        /// <summary>
        /// 每一页加上文字水印和（或）图片水印，为 null 的不加；返回同一文档
        /// </summary>
        public static Aspose.Pdf.Document PdfWaterMark(Aspose.Pdf.Document pdfDoc, Aspose.Pdf.TextStamp textStamp, Aspose.Pdf.ImageStamp imageStamp)
        {
            // Aspose.Pdf pages are 1-based. The same stamp objects are added to every page, and
            // pdfDoc itself is changed.
            for (int i = 1; i <= pdfDoc.Pages.Count; i++)
            {
                if (textStamp != null)
                    pdfDoc.Pages[i].AddStamp(textStamp);
                if (imageStamp != null)
                    pdfDoc.Pages[i].AddStamp(imageStamp);
            }
            return pdfDoc;
        }
    }
}
