/*
 * Builds an A4 PDF listing a Wi-Fi network's name, security type, encryption type and security
 * key, followed by one row per barcode image, and writes it to FileName. Document setup happens in
 * the constructor. The titles, values and tags must be set before OpenReport, which deletes any
 * old file, builds the centred table, renders and saves. The layout matches the server setting
 * report, with smaller fonts and four detail rows.
 */
using DorriLor.commons.help;
using System.IO;
using System.Collections.Generic;
using WMDSReportLib.core.help;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;
using MigraDocCore.Rendering;
using WMDSReportLib.core.barcode;

namespace WMDSReportLib.core.setting
{
  public class WiFiSettingPdfReport : ReportPdfBase
  {
    private Document _document;
    private Section _section;
    private MigraTable _table;
    //
    public string Title_Setting { get; set; }
    //
    public string Title_NetworkName { get; set; }
    public string NetworkName { get; set; }
    //
    public string Title_SecurityTypeName { get; set; }
    public string SecurityTypeName { get; set; }
    //
    public string Title_EncryptionTypeName { get; set; }
    public string EncryptionTypeName { get; set; }
    //
    public string Title_NetworkSecurityKey { get; set; }
    public string NetworkSecurityKey { get; set; }
    //
    public string Title_Barcode { get; set; }
    public List<BarcodeTag> BarcodeTagList { get; set; }
    //
    public WiFiSettingPdfReport(string fileName) : base(fileName)
    {
      BarcodeTagList = new List<BarcodeTag>();
      // Two equal columns hold each label and its value.
      ColumnWidths = new float[] { 2, 2 };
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
    /// <summary>
    /// Null tags are skipped, so only real tags reach the barcode loop.
    /// </summary>
    public void AddBarcodeTag(BarcodeTag barcodeTag)
    {
      if (barcodeTag == null)
      {
        return;
      }
      BarcodeTagList.Add(barcodeTag);
    }
    public bool OpenReport()
    {
      // If the old file can't be deleted, nothing is built and the method returns false.
      if (!ClearFile())
      {
        return false;
      }
      // The outer table takes 70% of the reported page width; a reported 600 gives 420.
      Unit pageWidth = (Unit)((float)PdfDataAPIHelper.GetPageWidth(_section, _document) * 0.7f);
      _table = new MigraTable(ColumnWidths, pageWidth);
      // Title_Report is passed directly rather than through GetTitle, so a null title reaches the
      // helper as null.
      PdfDataAPIHelper.AddTitle(_table, Title_Report, "Title", 30, 20, 1, 2);
      PdfDataAPIHelper.AddTitle(_table, Title_Setting, "Setting", 20, 12, 1, 2);
      PdfDataAPIHelper.AddRow(_table, Title_NetworkName, "Network Name", NetworkName, 14, 10);
      PdfDataAPIHelper.AddRow(_table, Title_SecurityTypeName, "Security", SecurityTypeName, 14, 10);
      PdfDataAPIHelper.AddRow(_table, Title_EncryptionTypeName, "Encryption", EncryptionTypeName, 14, 10);
      // Only the security key row gets the extra true argument.
      PdfDataAPIHelper.AddRow(_table, Title_NetworkSecurityKey, "Security Key", NetworkSecurityKey, 14, 10, true);
      PdfDataAPIHelper.AddTitle(_table, Title_Barcode, "Barcode", 20, 12, 1, 2);
      //
      MigraTable grid = new MigraTable(new float[] { 1, 4 }, (Unit)((float)pageWidth - 2f));
      foreach (BarcodeTag barcodeTag in BarcodeTagList)
      {
        // Files are named by TagIndex, so tags sharing an index write the same temp path and the
        // last save wins.
        string barcodeFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format("barcode_{0}.png", barcodeTag.TagIndex));
        barcodeTag.BarcodeImage.Save(barcodeFile);
        // TagIndex 0 is shown as 1.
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
      // Rendering and saving errors are not caught, so they propagate to the caller rather than
      // producing false.
      PdfDocumentRenderer renderer = new PdfDocumentRenderer(true) { Document = _document };
      renderer.RenderDocument();
      renderer.Save(FileName);
      return true;
    }
  }
}
