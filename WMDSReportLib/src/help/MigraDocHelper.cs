/*
 * Builds the paragraphs, cells and images that the report helpers place into tables. Each text
 * paragraph gets a SimHei font from MdFontHelper, and each cell from NewPdfPCell wraps one such
 * paragraph.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// MigraDoc Helper，原本 iTextSharp 的 PdfDataAPIHelper
    /// </summary>
    public static class MigraDocHelper
    {

        /// <summary>
        /// 建立段落，原本 iText 的 Phrase
        /// </summary>
        public static Paragraph NewPhrase(string text, string defText, int fontSize, int fontStyle)
        {
            // Null or empty text is replaced by defText, so callers can pass a label together with
            // its fallback.
            if (string.IsNullOrEmpty(text))
            {
                text = defText;
            }
            var paragraph = new Paragraph();
            paragraph.AddText(text);            
            paragraph.Format.Font = MdFontHelper.NewSimheiFont(fontSize, fontStyle);
            return paragraph;
        }

        public static MigraCell NewPdfPCell(string text, string defText, int fontSize, int fontStyle)
        {
            return new MigraCell(NewPhrase(text, defText, fontSize, fontStyle));
        }

        #region barcode image method

        public static Image NewImage(string imagePath, float widthPt)
        {
            if (string.IsNullOrEmpty(imagePath))
            {
                return null;
            }
            // The image file is read here, so a missing file throws.
            var image = new Image { Source = PdfSetupHelper.ImageFromFile(imagePath) };
            // Only the width is set; with LockAspectRatio the height follows the image's
            // proportions.
            image.Width = Unit.FromPoint(widthPt);
            image.LockAspectRatio = true;
            return image;
        }

        #endregion
    }
}
