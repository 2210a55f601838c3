/*
 * Builds an Excel workbook from the report's task status items through Office interop and saves it
 * under the report's file name. OpenReport drives the run: it clears the target file, starts a
 * hidden Excel instance with one new workbook, picks or adds the first worksheet, writes a header
 * row and then one row per item, and saves. The Excel application and workbook are kept in
 * properties so the helper methods can reach them, which means those helpers only do anything
 * after InitExcel has set them. Excel is closed and quit in the finally block around the save.
 */
using Microsoft.Office.Interop.Excel;
using DorriLor.commons.help;
using System;
using System.Linq;
using System.Threading.Tasks;
using WMDSReportLib.core.type;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace WMDSReportLib.core.task_status
{
    public class TaskStatusExcelReport: TaskStatusReport
    {
        private int ColumnCount { get; set; }
        private Excel.Application ExcelApp { get; set; }
        private Excel.Workbook ExcelBook { get; set; }
        private Excel.Worksheet ExcelWorkSheet1 { get; set; }
        public TaskStatusExcelReport(string fileName) :base(ReportFileType.Excel,fileName)
        {}
        /// <summary>
        /// Returns false when the file cannot be cleared, Excel cannot be started, or the save
        /// throws, and returns true only once the workbook has been saved.
        /// </summary>
        public override bool OpenReport()
        {
            if(!ClearFile()){
                return false;
            }

            if(!InitExcel()) {
                return false;
            }

            if(ExcelApp==null){
              return false;
            }

            if(ExcelBook==null){
              return false;
            }

            // A workbook with more than one sheet reuses sheet 1 and clears its validation
            // circles; otherwise a new sheet is added and named after the report title.
            if(ExcelBook.Worksheets.Count>1){
                ExcelWorkSheet1 = (Worksheet)ExcelBook.Worksheets[1];
                ExcelWorkSheet1.ClearCircles();
            } else {
                ExcelWorkSheet1 = (Worksheet)ExcelBook.Worksheets.Add();
                ExcelWorkSheet1.Name = GetTitle();
            }

            // Titles go in row 1 first; the data rows that follow start at row 2.
            SetSheet1ColumnTitle(ExcelWorkSheet1);
            SetSheet1Data(ExcelWorkSheet1);

            // Close and Quit sit in finally so the Excel process is shut down whether SaveAs
            // succeeds or throws.
            try{
                ExcelBook.SaveAs(FileName);
            } catch (Exception) {
                return false;
            } finally {
                ExcelBook.Close();
                ExcelApp.Quit();
            }

            return true;
        }

        /// <summary>
        /// Starts a hidden Excel instance with alerts off, adds one blank workbook and keeps it as
        /// ExcelBook; any exception yields false.
        /// </summary>
        private bool InitExcel()
        {
            try
            {

                ExcelApp = new Excel.Application();
                ExcelApp.Application.Workbooks.Add(System.Type.Missing);

                ExcelApp.Visible = false;
                // With alerts off, Excel does not prompt, for example before overwriting an
                // existing file at SaveAs.
                ExcelApp.DisplayAlerts = false;

                ExcelBook = (Workbook)ExcelApp.Workbooks[1];

                return true;

            }
            catch (Exception){
            }

            return false;
        }

        private void SetSheet1ColumnTitle(Worksheet wSheet)
        {
            if(ExcelApp==null){
                return;
            }

            if(wSheet==null){
                return;
            }

            // Ten titles fill columns 1 to 10; the last call does not increment nColumn, so
            // ColumnCount ends at 10, matching the fixed column 10 used by SetSheet1Data.
            int nColumn = 1;
            AddSheetColumnTitle(wSheet, nColumn++, Title_DeviceUID,            "Device UID",       10);
            AddSheetColumnTitle(wSheet, nColumn++, Title_DeviceName,           "Device Name",       12);
            AddSheetColumnTitle(wSheet, nColumn++, Title_SerialNumber,         "Serial Number",     12);
            AddSheetColumnTitle(wSheet, nColumn++, Title_TaskName,             "Task Name",         20);
            AddSheetColumnTitle(wSheet, nColumn++, Title_Progress,             "Progress",          16);
            AddSheetColumnTitle(wSheet, nColumn++, Title_DeploymentStatus,     "Status",            50);
            AddSheetColumnTitle(wSheet, nColumn++, Title_ActivatedDate,        "Activated Date",    10);
            AddSheetColumnTitle(wSheet, nColumn++, Title_StartedDate,          "Started Date",      10);
            AddSheetColumnTitle(wSheet, nColumn++, Title_EndedDate,            "Ended Date",        10);
            AddSheetColumnTitle(wSheet, nColumn,   Title_UsedTime,             "Used Time",         12);

            ColumnCount = nColumn;

            // The whole header row gets white 12-point bold text on a dim gray fill.
            Range titleRange = wSheet.Range[wSheet.Cells[1,1],wSheet.Cells[1,ColumnCount]];
            titleRange.Select();
            titleRange.Font.Color = ColorTranslator.ToOle(Color.White);
            titleRange.Font.Size = 12;
            titleRange.Font.Bold = true;
            titleRange.Interior.Color = ColorTranslator.ToOle(Color.DimGray);
        }

        /// <summary>
        /// A null or empty title falls back to def_title; value, width and centered alignment are
        /// set through ExcelApp.Cells, which addresses the active sheet, so wSheet is only checked
        /// for null here.
        /// </summary>
        private void AddSheetColumnTitle(Worksheet wSheet,int column_index,string title,string def_title, int nColumnWidth)
        {
            if(ExcelApp==null){
                return;
            }

            if(wSheet==null){
                return;
            }

            if(title==null || title.Equals("")){
                title = def_title;
            }

            ExcelApp.Cells[1,column_index] = title;
            ExcelApp.Cells[1,column_index].ColumnWidth = nColumnWidth;
            ExcelApp.Cells[1,column_index].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;          
        }

        private void SetSheet1Data(Worksheet wSheet)
        {
            if (ExcelApp == null){
                return;
            }

            if (wSheet == null){
                return;
            }

            // With no items, only the header row stays on the sheet.
            if(ItemList.Count==0){
                return;
            }

            
            // The column order here must match the header order in SetSheet1ColumnTitle, since
            // both are placed by position only.
            int nRowIndex = 2;
            foreach(TaskStatusReportItem taskInfo in ItemList){
                int nColIndex = 1;
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeviceUID,               "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeviceName,              "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeviceSerialNumber,      "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.TaskName,                "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeploymentProgressText,  "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeploymentMessage,       "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.TaskActivatedDate,       "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeploymentStartedDate,   "",XlHAlign.xlHAlignLeft);
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeploymentEndedDate,     "",XlHAlign.xlHAlignLeft);
                // Only the used time column is right-aligned; every other value is left-aligned.
                AddtaskStatus(nRowIndex, nColIndex++, taskInfo.DeploymentUsedTime,      "",XlHAlign.xlHAlignRight);

                nRowIndex++;
            }

            // After the loop nRowIndex is one past the last data row: with 3 items rows 2 to 4 are
            // filled and the size-10 range spans rows 2 to 5.
            Range workRange = wSheet.Range[wSheet.Cells[2,1],wSheet.Cells[nRowIndex,10]];
            workRange.Select();
            workRange.Font.Size = 10;

            // Selecting the header row again leaves it as the final selection before the workbook
            // is saved.
            Range titleRange = wSheet.Range[wSheet.Cells[1,1],wSheet.Cells[1,10]];
            titleRange.Select();
        }

        /// <summary>
        /// Empty text is replaced by def_text, which each call here passes as an empty string; like
        /// the title helper, it writes through ExcelApp.Cells on the active sheet.
        /// </summary>
        private void AddtaskStatus(int nRowIndex, int nColIndex, string text, string def_text,XlHAlign align)
        {
            if(StringHelper.IsNullOrEmpty(text)){
                text = def_text;
            }

            ExcelApp.Cells[nRowIndex,nColIndex] = text;
            ExcelApp.Cells[nRowIndex,nColIndex].HorizontalAlignment = align;
        }

    }
}
