// Stand-in for the BarcodeLib barcode library: only the members the report library calls,
// with the encoding handed to ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128
    }

    public enum AlignmentPositions
    {
        CENTER
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    public class Barcode
    {
        public AlignmentPositions Alignment { get; set; }
        public bool IncludeLabel { get; set; }
        public LabelPositions LabelPosition { get; set; }

        /// <summary>
        /// Draws the data as a barcode of the given size, centred, as a PNG image.
        /// </summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = !IncludeLabel },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            using (Bitmap bitmap = writer.Write(data))
            {
                var stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                return Image.FromStream(stream);
            }
        }
    }
}
