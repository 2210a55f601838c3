/*
 * Adds PDF state to ReportBase: a Document, a MigraTable and the column widths that set the
 * table's column count. ClosePdf stamps metadata on the Document and closes it. SetPdfInfo appends
 * a borderless row with the file name on the left and the current time on the right.
 */
using iTextSharp.text;
using DorriLor.commons.help;
using WMDSReportLib.core.help;

namespace WMDSReportLib.core
{
  public abstract class ReportPdfBase : ReportBase
  {
    public Document Document { get; protected set; }
    public MigraTable PdfPTable { get; protected set; }
    public float [] ColumnWidths { get; protected set; }
    //
    public ReportPdfBase(string fileName):base(fileName)
    {
      FileName = fileName;
    }
    //
    protected bool ClosePdf()
    {
      // The object cast forces a plain reference check; with no Document there is nothing to
      // close, so the result is false.
      if ((object)Document == null)
      {
        return false;
      }
      Document.AddCreationDate();
      Document.AddCreator("Wireless Mobile Deployment System");
      Document.AddTitle("Wireless Mobile Deployment System");
      Document.AddSubject(GetTitle());
      Document.Close();
      return true;
    }
    protected int GetColumnCount()
    {
      // ColumnWidths must be assigned by the subclass before this is called.
      return ColumnWidths.Length;
    }
    protected void SetPdfInfo()
    {
      if (PdfPTable == null)
      {
        return;
      }
      int fontSize = 8;
      int fontStyle = 2;
      int columnCount = GetColumnCount();
      string dateNow = DateHelper.ToStringYYYYMMDDHHMM(System.DateTime.Now);
      //
      MigraCell cellFile = MigraDocHelper.NewPdfPCell(FileName, FileName, fontSize, fontStyle);
      if (cellFile != null)
      {
        cellFile.Border = 0;
        cellFile.HorizontalAlignment = 0;
        cellFile.VerticalAlignment = 1;
        // The file name spans all but three columns and the date takes the last three, so with six
        // columns each gets three.
        cellFile.Colspan = columnCount - 3;
        PdfPTable.AddCell(cellFile, 0);
      }
      MigraCell cellDate = MigraDocHelper.NewPdfPCell(dateNow, dateNow, fontSize, fontStyle);
      if (cellDate != null)
      {
        cellDate.Border = 0;
        cellDate.HorizontalAlignment = 2;
        cellDate.VerticalAlignment = 1;
        cellDate.Colspan = 3;
        PdfPTable.AddCell(cellDate, 0);
      }
    }
  }
}
