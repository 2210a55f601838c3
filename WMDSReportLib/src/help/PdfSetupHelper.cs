using System;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes;
using PdfSharpCore.Fonts;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// Fonts and images for the MigraDocCore reports. Init must run once where the program starts,
    /// before the first PDF is made: the font resolver cannot change once a font has been used.
    /// </summary>
    public static class PdfSetupHelper
    {
        /// <summary>
        /// The first font file found prints every font name the reports ask for (SimHei and the
        /// defaults): one font with Latin, kana and Chinese glyphs, so the display language prints.
        /// </summary>
        private static readonly string[] FontFiles =
        {
            @"C:\Windows\Fonts\simhei.ttf",
            "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc",
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"
        };

        /// <summary>
        /// The program's start calls this; later calls change nothing.
        /// </summary>
        public static void Init()
        {
            if (!(GlobalFontSettings.FontResolver is ReportFontResolver))
            {
                GlobalFontSettings.FontResolver = new ReportFontResolver();
            }
        }

        /// <summary>
        /// Lets the reports add an image by its file name; the first image sets up the image reader.
        /// </summary>
        internal static Image AddImage(this Paragraph paragraph, string imagePath)
        {
            return paragraph.AddImage(ImageFromFile(imagePath));
        }

        internal static ImageSource.IImageSource ImageFromFile(string imagePath)
        {
            if (ImageSource.ImageSourceImpl == null)
            {
                ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
            }
            return ImageSource.FromFile(imagePath);
        }

        private class ReportFontResolver : IFontResolver
        {
            private const string FaceName = "ReportFont";

            public string DefaultFontName { get { return FaceName; } }

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(FaceName, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                foreach (string file in FontFiles)
                {
                    if (File.Exists(file))
                    {
                        return ReadFont(file);
                    }
                }
                return null;
            }

            /// <summary>
            /// A collection (.ttc) is turned into its first font: that font's table directory is
            /// put in front of the file and its table offsets are moved past it.
            /// </summary>
            private static byte[] ReadFont(string file)
            {
                byte[] data = File.ReadAllBytes(file);
                if (data[0] != 't' || data[1] != 't' || data[2] != 'c' || data[3] != 'f')
                {
                    return data;
                }
                int dir = ReadInt(data, 12);
                int tables = (data[dir + 4] << 8) | data[dir + 5];
                int head = 12 + 16 * tables;
                byte[] font = new byte[head + data.Length];
                Array.Copy(data, dir, font, 0, head);
                Array.Copy(data, 0, font, head, data.Length);
                for (int i = 0; i < tables; i++)
                {
                    int at = 12 + 16 * i + 8;
                    int offset = ReadInt(font, at) + head;
                    font[at] = (byte)(offset >> 24);
                    font[at + 1] = (byte)(offset >> 16);
                    font[at + 2] = (byte)(offset >> 8);
                    font[at + 3] = (byte)offset;
                }
                return font;
            }

            private static int ReadInt(byte[] data, int at)
            {
                return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
            }
        }
    }
}
