// Stand-in for Excel driven through Office Interop (COM): the members the report library calls,
// completing its own interop interfaces, with the workbook written through ClosedXML.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Holds the members of Application; a class cannot have a member named like itself.
    /// </summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
        public Workbooks Workbooks { get; private set; }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }

        /// <summary>
        /// The cells of the active sheet of the last workbook added.
        /// </summary>
        public Cells Cells { get { return ((WorkbooksClass)Workbooks).Last.ActiveSheet.Cells; } }

        protected _Application()
        {
            Workbooks = new WorkbooksClass();
        }

        /// <summary>
        /// Nothing runs beside the program, so there is nothing to end.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Application : _Application
    {
    }

    public interface Workbook : _Workbook
    {
    }

    public class WorkbooksClass : Workbooks
    {
        private readonly List<WorkbookClass> _books = new List<WorkbookClass>();

        public WorkbookClass Last { get { return _books[_books.Count - 1]; } }

        public Workbook Add(object Template)
        {
            _books.Add(new WorkbookClass());
            return Last;
        }

        public Workbook this[object Index] { get { return _books[(int)Index - 1]; } }

        public IEnumerator GetEnumerator() { return _books.GetEnumerator(); }
    }

    /// <summary>
    /// A new workbook has one sheet, "Sheet1", which is active.
    /// </summary>
    public class WorkbookClass : Workbook, Sheets
    {
        private readonly XLWorkbook _book = new XLWorkbook();
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public Worksheet ActiveSheet { get; private set; }

        public WorkbookClass()
        {
            ActiveSheet = new Worksheet(_book.Worksheets.Add("Sheet1"));
            _sheets.Add(ActiveSheet);
        }

        public Sheets Worksheets { get { return this; } }

        public int Count { get { return _sheets.Count; } }

        public object this[object Index] { get { return _sheets[(int)Index - 1]; } }

        /// <summary>
        /// Like Excel, the new sheet goes before the active one and becomes active.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int position = _sheets.IndexOf(ActiveSheet) + 1;
            ActiveSheet = new Worksheet(_book.Worksheets.Add("Sheet" + (_sheets.Count + 1), position));
            _sheets.Insert(position - 1, ActiveSheet);
            return ActiveSheet;
        }

        public IEnumerator GetEnumerator() { return _sheets.GetEnumerator(); }

        /// <summary>
        /// Writes an Office Open XML workbook under the given name, whatever its extension.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (var stream = new FileStream((string)Filename, FileMode.Create))
            {
                _book.SaveAs(stream);
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            _book.Dispose();
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        public Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
            Cells = new Cells(sheet);
            Range = new RangeAccessor(sheet);
        }

        public string Name { get { return _sheet.Name; } set { _sheet.Name = value; } }
        public Cells Cells { get; private set; }
        public RangeAccessor Range { get; private set; }

        /// <summary>
        /// Excel removes the circles drawn around invalid data; no circles are drawn here.
        /// </summary>
        public void ClearCircles()
        {
        }
    }

    public class Cells
    {
        private readonly IXLWorksheet _sheet;

        public Cells(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Setting a cell writes the text of the value assigned (see Cell's conversion).
        /// </summary>
        public Cell this[int row, int column]
        {
            get { return new Cell(_sheet.Cell(row, column), null); }
            set { _sheet.Cell(row, column).Value = value.Text; }
        }
    }

    public class Cell
    {
        public IXLCell XLCell { get; private set; }
        public string Text { get; private set; }

        public Cell(IXLCell cell, string text)
        {
            XLCell = cell;
            Text = text;
        }

        public static implicit operator Cell(string text)
        {
            return new Cell(null, text);
        }

        /// <summary>
        /// Sets the width of the cell's whole column, in characters.
        /// </summary>
        public double ColumnWidth
        {
            get { return XLCell.WorksheetColumn().Width; }
            set { XLCell.WorksheetColumn().Width = value; }
        }

        public XlHAlign HorizontalAlignment
        {
            set
            {
                var style = XLCell.Style.Alignment;
                switch (value)
                {
                    case XlHAlign.xlHAlignCenter: style.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case XlHAlign.xlHAlignLeft: style.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case XlHAlign.xlHAlignRight: style.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    default: style.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }
    }

    public class RangeAccessor
    {
        private readonly IXLWorksheet _sheet;

        public RangeAccessor(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Range this[Cell cell1, Cell cell2]
        {
            get { return new RangeClass(_sheet.Range(cell1.XLCell, cell2.XLCell)); }
        }
    }

    public class RangeClass : Range, Font, Interior
    {
        private readonly IXLRange _range;

        public RangeClass(IXLRange range)
        {
            _range = range;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Cell(_range.Cell((int)RowIndex, (int)ColumnIndex), null); }
            set { _range.Cell((int)RowIndex, (int)ColumnIndex).Value = value.ToString(); }
        }

        public Font Font { get { return this; } }
        public Interior Interior { get { return this; } }

        public object Select()
        {
            return true;
        }

        public IEnumerator GetEnumerator() { return _range.Cells().GetEnumerator(); }

        object Font.Bold
        {
            get { return _range.Style.Font.Bold; }
            set { _range.Style.Font.Bold = (bool)value; }
        }

        /// <summary>
        /// Colours are OLE colours, as ColorTranslator.ToOle gives them.
        /// </summary>
        object Font.Color
        {
            get { return ColorTranslator.ToOle(_range.Style.Font.FontColor.Color); }
            set { _range.Style.Font.FontColor = XLColor.FromColor(ColorTranslator.FromOle((int)value)); }
        }

        object Font.Size
        {
            get { return _range.Style.Font.FontSize; }
            set { _range.Style.Font.FontSize = System.Convert.ToDouble(value); }
        }

        object Interior.Color
        {
            get { return ColorTranslator.ToOle(_range.Style.Fill.BackgroundColor.Color); }
            set { _range.Style.Fill.BackgroundColor = XLColor.FromColor(ColorTranslator.FromOle((int)value)); }
        }
    }
}
