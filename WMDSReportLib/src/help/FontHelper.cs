/*
 * Creates iTextSharp fonts for PDF text, either from a Windows font file or from the built-in
 * Helvetica; both methods return null instead of throwing.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;

namespace WMDSReportLib.core.help
{
    //
    // FontHelper
    //
    public class FontHelper
    {
        /// <summary>
        /// Tries SimHei first and kaiu second, and returns null if neither file exists. IDENTITY_H
        /// writes text as Unicode glyph codes, and NOT_EMBEDDED leaves the font data out of the
        /// PDF.
        /// </summary>
        public static iTextSharp.text.Font NewSimheiFont(int nFontSize, int nFontStyle)
        {
            string fontPath = @"c:\\windows\\fonts\\simhei.ttf";
            string fontPath2 = @"c:\\windows\\fonts\\kaiu.ttf";
            try
            {
                var bf = System.IO.File.Exists(fontPath)
                    ? BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED)
                    : System.IO.File.Exists(fontPath2)
                        ? BaseFont.CreateFont(fontPath2, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED)
                        : null;
                return bf == null ? null : new iTextSharp.text.Font(bf, nFontSize, nFontStyle);
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static iTextSharp.text.Font NewDefFont(int nFontSize, int nFontStyle)
        {
            try
            {
                return new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, nFontSize, nFontStyle);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
