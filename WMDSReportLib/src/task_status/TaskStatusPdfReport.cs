/*
 * Writes a task status report as a landscape A4 PDF using MigraDoc. The constructor sets up the
 * document, page, footer and column weights. OpenReport clears the output file, builds a one-row
 * header table with the file name and print time, builds the main table, grids and centres it,
 * centres the header, then renders and saves to FileName. Both tables use the same ten
 * ColumnWidths weights at the same width, so their columns line up. Cells flow into the main
 * table, so the number and order of cells per item must match the ten column headers.
 */
using System;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using WMDSReportLib.core.help;
using WMDSReportLib.core.type;

namespace WMDSReportLib.core.task_status
{
    //
    // Task Status Pdf - MigraDoc
    //
    public class TaskStatusPdfReport : TaskStatusReport
    {
        private Document _document;
        private Section _section;
        private MigraTable _table;
        private MigraTable _infoTable;

        /// <summary>
        /// TaskStatusPdfReport - Constructor
        /// </summary> 
        public TaskStatusPdfReport(string fileName) : base(ReportFileType.PDF, fileName)
        {
            InitPdf();
        }

        #region override method

        /// <summary>
        /// OpenReport
        /// </summary>
        /// <returns></returns>
        public override bool OpenReport()
        {
            // If ClearFile fails, nothing is built or written and false is returned.
            if (!ClearFile())
            {
                return false;
            }

            BuildPdfInfo();
            BuildTable();
            // Only the main table gets a grid from ApplyAutoGrid; the header table does not.
            PdfDataAPIHelper.ApplyAutoGrid(_table);
            // The header table is added first, so it appears above the main table.
            PdfDataAPIHelper.AddCenteredTable(_section, _document, _infoTable.Table);

            PdfDataAPIHelper.AddCenteredTable(_section, _document, _table.Table);
            // The true argument selects Unicode text output. Rendering and saving errors are not
            // caught here.
            var renderer = new PdfDocumentRenderer(true) { Document = _document };
            renderer.RenderDocument();
            renderer.Save(FileName);
            return true;
        }

        #endregion

        #region help method

        private void InitPdf()
        {
            _document = new Document();
            _document.Info.Title = FileName;
            _document.Info.Subject = GetTitle();
            _document.Info.Author = "Wireless Mobile Deployment System";

            _section = _document.AddSection();
            _section.PageSetup.PageFormat = PageFormat.A4;
            _section.PageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape;
            _section.PageSetup.TopMargin = Unit.FromPoint(20);
            _section.PageSetup.BottomMargin = Unit.FromPoint(35);
            // With zero side margins the printable width is the whole page width. BuildPdfInfo and
            // BuildTable use 96% of it, so AddCenteredTable leaves about 2% on each side.
            _section.PageSetup.LeftMargin = Unit.FromPoint(0);
            _section.PageSetup.RightMargin = Unit.FromPoint(0);

            var footer = _section.Footers.Primary.AddParagraph();
            footer.AddText("- ");
            // On page three the footer reads "- 3 -".
            footer.AddPageField();
            footer.AddText(" -");
            footer.Format.Alignment = ParagraphAlignment.Center;
            footer.Format.Font.Size = 8;

            // The ten weights add up to 10, so one unit is a tenth of the table width. Status gets
            // 22%, each date 6% and Used Time 5%.
            ColumnWidths = new[] { 1f, 1f, 1f, 1.5f, 1f, 2.2f, 0.6f, 0.6f, 0.6f, 0.5f };
        }

        private void BuildPdfInfo()
        {
            var pageWidth = PdfDataAPIHelper.GetPageWidth(_section, _document);
            _infoTable = new MigraTable(ColumnWidths, pageWidth * 0.96f);

            const int font = 8;
            const int fontStyle = 2;
            const int align = 0;
            var col = ColumnWidths.Length;

            var fileName = FileName;
            // This is local time at the moment the report is built.
            var printTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            // col - 3 is 7, so the file name spans seven columns and the time spans the last
            // three, filling all ten. fontStyle 2 makes both italic. If either cell cannot be
            // made, the info table stays empty.
            var c1 = PdfDataAPIHelper.NewCell(fileName, fileName, font, align, col - 3, fontStyle, 1);
            if (c1 == null) return;
            var c2 = PdfDataAPIHelper.NewCell(printTime, printTime, font, 2, 3, fontStyle, 1);
            if (c2 == null) return;

            PdfDataAPIHelper.AddRowByCells(_infoTable, c1, c2);
        }

        private void BuildTable()
        {
            var pageWidth = PdfDataAPIHelper.GetPageWidth(_section, _document);
            _table = new MigraTable(ColumnWidths, pageWidth * 0.96f);

            // The order matters: the title spans all ten columns and fills row one, the ten
            // headers fill row two, and each item fills one row after that.
            SetTableTitle();
            SetColumnTitle();
            SetTableData();
        }

        private void SetTableTitle()
        {
            // The row height of 24 is a minimum; the font size is 16 and style 1 is bold.
            PdfDataAPIHelper.AddTitle(_table, GetTitle(), GetTitle(), 24, 16, 1, ColumnWidths.Length);
        }

        private void SetColumnTitle()
        {
            AddColumn(Title_DeviceUID, "Device UID");
            AddColumn(Title_DeviceName, "Device Name");
            AddColumn(Title_SerialNumber, "Serial Number");
            AddColumn(Title_TaskName, "Task Name");
            AddColumn(Title_Progress, "Progress");
            AddColumn(Title_DeploymentStatus, "Status");
            AddColumn(Title_ActivatedDate, "Activated Date");
            AddColumn(Title_StartedDate, "Started Date");
            AddColumn(Title_EndedDate, "Ended Date");
            AddColumn(Title_UsedTime, "Used Time");
        }

        private void AddColumn(string title, string def)
        {
            // Headers use font size 10, are centred and have no minimum height.
            PdfDataAPIHelper.AddSingleCellRow(_table, title, def, 0, 10, 1, 1, 0, 1);
        }

        private void SetTableData()
        {
            // With no items, ten AddRow calls add twenty blank cells, which flow into two empty
            // rows.
            if (ItemList.Count == 0)
            {
                for (int i = 0; i < ColumnWidths.Length; i++)
                {
                    PdfDataAPIHelper.AddRow(_table, "", "", "", 0, 8);
                }
                return;
            }

            // Each item adds ten cells in the same order as SetColumnTitle. Text columns are
            // left-aligned (0), and progress and dates are centred (1).
            foreach (var it in ItemList)
            {
                AddCell(it.DeviceUID, 0);
                AddCell(it.DeviceName, 0);
                AddCell(it.DeviceSerialNumber, 0);
                AddCell(it.TaskName, 0);
                AddCell(it.DeploymentProgressText, 1);
                AddCell(it.DeploymentMessage, 0);
                AddCell(it.TaskActivatedDate, 1);
                AddCell(it.DeploymentStartedDate, 1);
                AddCell(it.DeploymentEndedDate, 1);
                AddCell(it.DeploymentUsedTime, 1);
            }
        }

        private void AddCell(string value, int horizontalAlignment = 1)
        {
            // An empty value falls back to "", so the cell still takes its column and later cells
            // stay aligned.
            PdfDataAPIHelper.AddSingleCellRow(_table, value, "", 0, 8, horizontalAlignment, 1, 0, 1);
        }
        #endregion
    }
}
