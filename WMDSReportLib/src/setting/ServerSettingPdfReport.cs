/*
 * Builds an A4 PDF listing a server IP and port, followed by one row per barcode image, and writes
 * it to FileName. The constructor creates the document, its single section and a page-number
 * footer. Callers then set the titles and values and add tags. OpenReport deletes the old file,
 * lays out a centred table, renders and saves. The values are read only inside OpenReport, so they
 * must be set before it runs.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;
using MigraDocCore.Rendering;
using System.IO;
using System.Collections.Generic;
using DorriLor.commons.help;
using WMDSReportLib.core.help;
using WMDSReportLib.core.barcode;

namespace WMDSReportLib.core.setting
{
  public class ServerSettingPdfReport : ReportPdfBase
  {
    private Document _document;
    private Section _section;
    private MigraTable _table;
    //
    public string Title_Setting { get; set; }
    public string Title_ServerIP { get; set; }
    public string Title_ServerPort { get; set; }
    public string Title_Barcode { get; set; }
    public string ServerIP { get; set; }
    public int ServerPort { get; set; }
    public List<BarcodeTag> BarcodeTagList { get; set; }
    //
    public ServerSettingPdfReport(string fileName) : base(fileName)
    {
      BarcodeTagList = new List<BarcodeTag>();
      ColumnWidths = new float[] { 1, 1 };
      InitDocument();
    }
    private void InitDocument()
    {
      _document = new Document();
      _document.Info.Title = FileName;
      _document.Info.Subject = GetTitle();
      _document.Info.Author = "Wireless Mobile Deployment System";
      _section = _document.AddSection();
      _section.PageSetup.PageFormat = PageFormat.A4;
      // Zero side margins leave the full page width for the table width computed in OpenReport;
      // the footer prints the page number as "- 1 -".
      _section.PageSetup.TopMargin = Unit.FromPoint(80);
      _section.PageSetup.BottomMargin = Unit.FromPoint(50);
      _section.PageSetup.LeftMargin = Unit.FromPoint(0);
      _section.PageSetup.RightMargin = Unit.FromPoint(0);
      Paragraph paragraph = _section.Footers.Primary.AddParagraph();
      paragraph.AddText("- ");
      paragraph.AddPageField();
      paragraph.AddText(" -");
      paragraph.Format.Alignment = ParagraphAlignment.Center;
      paragraph.Format.Font.Size = Unit.FromPoint(8);
    }
    public void AddBarcodeTag(BarcodeTag barcodeTag)
    {
      // Null tags are dropped here, so the loop in OpenReport never sees them.
      if (barcodeTag == null)
      {
        return;
      }
      BarcodeTagList.Add(barcodeTag);
    }
    public bool OpenReport()
    {
      if(!ClearFile())
      {
        return false;
      }
      // The outer table takes 70% of the width the helper reports; a reported 600 gives 420.
      Unit pageWidth = (Unit)((float)PdfDataAPIHelper.GetPageWidth(_section, _document) * 0.7f);
      _table = new MigraTable(ColumnWidths, pageWidth);
      PdfDataAPIHelper.AddTitle(_table, GetTitle(), "Title", 30, 20, 1, 2);
      PdfDataAPIHelper.AddTitle(_table, Title_Setting, "Setting", 30, 14, 1, 2);
      PdfDataAPIHelper.AddRow(_table, Title_ServerIP, "Server IP", ServerIP, 24, 12);
      PdfDataAPIHelper.AddRow(_table, Title_ServerPort, "Server Port", ServerPort.ToString(), 24, 12);
      PdfDataAPIHelper.AddTitle(_table, Title_Barcode, "Barcode", 28, 14, 1, 2);
      //
      MigraTable grid = new MigraTable(new float[] { 1, 4 }, (Unit)((float)pageWidth - 2f));
      foreach (BarcodeTag barcodeTag in BarcodeTagList)
      {
        // Each image goes to a temp file named by TagIndex, so two tags with the same index write
        // the same path and the later save replaces the earlier.
        string barcodeFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format("barcode_{0}.png", barcodeTag.TagIndex));
        barcodeTag.BarcodeImage.Save(barcodeFile);
        // Shown numbers start at 1, so TagIndex 0 prints as 1.
        string index = (barcodeTag.TagIndex + 1).ToString();
        PdfDataAPIHelper.AddBarcodeRow(grid, index, index, barcodeFile, 90, 20);
      }
      //
      MigraCell cell = new MigraCell(new Paragraph());  
      cell.Colspan = 2;
      cell.Border = 0;
      cell.AddTable(grid.Table);
      _table.AddCell(cell, 0);
      //
      PdfDataAPIHelper.ApplyAutoGrid(_table);
      PdfDataAPIHelper.AddCenteredTable(_section, _document, _table.Table);
      // The renderer runs in Unicode mode; errors from rendering or saving are not caught, so they
      // reach the caller instead of a false result.
      PdfDocumentRenderer renderer = new PdfDocumentRenderer(true) { Document = _document };
      renderer.RenderDocument();
      renderer.Save(FileName);
      return true;
    }
  }
}
