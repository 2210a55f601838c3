/*
 * Builds iTextSharp phrases and table cells for the report, first trying the Simhei font from
 * FontHelper and then falling back to its default font. NewPdfPCell wraps the phrase from
 * NewPhrase in a cell, and any failure along the way comes back as null.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.Drawing;
using BarcodeLib;


namespace WMDSReportLib.core.help
{
    public class ITextSharpHelper
    {
        public static iTextSharp.text.Phrase NewPhrase(String text, String def_title, int nFontSize, int nFontStyle)
        {            
            try
            {
                iTextSharp.text.Font
                    font = FontHelper.NewSimheiFont(nFontSize, nFontStyle);
                if (null != font) 
                {
                    return new iTextSharp.text.Phrase(text, font);
                }
            }
            catch (Exception) { }

            // Reached only when the Simhei font throws or is null; the fallback phrase carries
            // def_title instead of text, so the caller's text is dropped here.
            try
            {
                iTextSharp.text.Font
                   font = FontHelper.NewDefFont(nFontSize, nFontStyle);
                if (null != font)
                {
                    return new iTextSharp.text.Phrase(def_title, font);
                }
            }
            catch (Exception) { }
           
            // Null means neither font could be built, so callers must check for it.
            return null;
        }

        public static iTextSharp.text.pdf.PdfPCell NewPdfPCell(String text, String def_title, int nFontSize, int nFontStyle)
        { 
            try
            {               
                iTextSharp.text.Phrase 
                    cell = NewPhrase(text, def_title, nFontSize, nFontStyle);
                // A null phrase gives a null cell rather than an empty one.
                if (null != cell)
                {
                    return new iTextSharp.text.pdf.PdfPCell(cell);
                }
            }
            catch (Exception) { }           
            return null;
        }
    }
}
