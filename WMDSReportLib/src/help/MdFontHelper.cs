/*
 * Builds MigraDoc fonts by family name and turns an integer style mask into Bold and Italic flags.
 */
using MigraDocCore.DocumentObjectModel;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// 建立 MigraDoc 字型並套用粗體 / 斜體
    /// </summary>
    public static class MdFontHelper
    {
        public const int FONT_NORMAL = 0;
        public const int FONT_BOLD = 1;
        public const int FONT_ITALIC = 2;

        public static Font NewSimheiFont(int fontSize, int fontStyle)
        {
            var font = new Font("SimHei", fontSize);
            ApplyStyle(font, fontStyle);
            return font;
        }

        public static Font NewDefFont(int fontSize, int fontStyle)
        {
            var font = new Font("Helvetica", fontSize);
            ApplyStyle(font, fontStyle);
            return font;
        }

        /// <summary>
        /// The style is a bit mask: 1 sets bold, 2 sets italic, 3 sets both and 0 clears both.
        /// Other bits are ignored.
        /// </summary>
        private static void ApplyStyle(Font font, int fontStyle)
        {
            font.Bold = (fontStyle & FONT_BOLD) != 0;
            font.Italic = (fontStyle & FONT_ITALIC) != 0;
        }
    }
}
