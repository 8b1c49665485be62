// Stand-in for the page-image devices of the PDF library the program calls (namespace
// Aspose.Pdf.Devices). No renderer is rebuilt: a page is drawn plainly (its text at its positions
// and its images) on a bitmap at the asked resolution and saved with System.Drawing; EMF, which
// libgdiplus cannot write, gets the bitmap wrapped in a minimal metafile.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Aspose.Pdf.Devices
{
    public sealed class Resolution
    {
        public Resolution(int value) { Value = value; }
        internal readonly int Value;
    }

    public abstract class ImageDevice
    {
        readonly int dpi;
        protected ImageDevice(Resolution resolution) { dpi = resolution?.Value ?? 150; }

        internal abstract void Write(Bitmap bmp, Stream stream);

        public void Process(Page page, string file)
        {
            using (var fs = File.Create(file)) Process(page, fs);
        }

        /// <summary>Writes the page image and leaves a seekable stream at its start.</summary>
        public void Process(Page page, Stream stream)
        {
            using (var bmp = PdfKit.Render(page.PigPage(), dpi, true)) Write(bmp, stream);
            stream.Flush();
            if (stream.CanSeek && !(stream is FileStream)) stream.Position = 0;
        }
    }

    public sealed class JpegDevice : ImageDevice
    {
        readonly int quality;
        public JpegDevice(Resolution resolution, int quality) : base(resolution) { this.quality = quality; }

        internal override void Write(Bitmap bmp, Stream stream)
        {
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            var ps = new EncoderParameters(1);
            ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
            bmp.Save(stream, codec, ps);
        }
    }

    public sealed class PngDevice : ImageDevice
    {
        public PngDevice(Resolution resolution) : base(resolution) { }
        internal override void Write(Bitmap bmp, Stream stream) { bmp.Save(stream, ImageFormat.Png); }
    }

    public sealed class BmpDevice : ImageDevice
    {
        public BmpDevice() : base(null) { }
        public BmpDevice(Resolution resolution) : base(resolution) { }
        internal override void Write(Bitmap bmp, Stream stream) { bmp.Save(stream, ImageFormat.Bmp); }
    }

    public sealed class GifDevice : ImageDevice
    {
        public GifDevice() : base(null) { }
        public GifDevice(Resolution resolution) : base(resolution) { }
        internal override void Write(Bitmap bmp, Stream stream) { bmp.Save(stream, ImageFormat.Gif); }
    }

    public sealed class TiffDevice : ImageDevice
    {
        public TiffDevice() : base(null) { }
        internal override void Write(Bitmap bmp, Stream stream) { bmp.Save(stream, ImageFormat.Tiff); }
    }

    /// <summary>Writes an enhanced metafile holding the page bitmap (header, one StretchDIBits, end).</summary>
    public sealed class EmfDevice : ImageDevice
    {
        public EmfDevice() : base(null) { }
        public EmfDevice(Resolution resolution) : base(resolution) { }

        internal override void Write(Bitmap bmp, Stream stream)
        {
            int w = bmp.Width, h = bmp.Height, stride = (w * 3 + 3) & ~3, bits = stride * h;
            double dpi = bmp.HorizontalResolution > 0 ? bmp.HorizontalResolution : 96;
            int dib = 80 + 40 + bits, total = 88 + dib + 20;
            var o = new BinaryWriter(stream);
            // EMR_HEADER
            o.Write(1); o.Write(88);
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);
            o.Write(0); o.Write(0); o.Write((int)(w * 2540 / dpi)); o.Write((int)(h * 2540 / dpi));
            o.Write(0x464D4520); o.Write(0x10000); o.Write(total); o.Write(3);
            o.Write((short)1); o.Write((short)0); o.Write(0); o.Write(0); o.Write(0);
            o.Write(w); o.Write(h); o.Write((int)(w * 25.4 / dpi)); o.Write((int)(h * 25.4 / dpi));
            // EMR_STRETCHDIBITS with a 24-bit bottom-up DIB
            o.Write(81); o.Write(dib);
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);
            o.Write(0); o.Write(0); o.Write(0); o.Write(0); o.Write(w); o.Write(h);
            o.Write(80); o.Write(40); o.Write(120); o.Write(bits);
            o.Write(0); o.Write(0x00CC0020); o.Write(w); o.Write(h);
            o.Write(40); o.Write(w); o.Write(h); o.Write((short)1); o.Write((short)24);
            o.Write(0); o.Write(bits); o.Write((int)(dpi / 0.0254)); o.Write((int)(dpi / 0.0254)); o.Write(0); o.Write(0);
            var data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                var row = new byte[stride];
                for (int y = h - 1; y >= 0; y--)
                {
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, w * 3);
                    o.Write(row);
                }
            }
            finally { bmp.UnlockBits(data); }
            // EMR_EOF
            o.Write(14); o.Write(20); o.Write(0); o.Write(16); o.Write(20);
            o.Flush();
        }
    }
}
