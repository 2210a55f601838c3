// Stand-in for the DevComponents DotNetBar.Controls grid (DataGridViewX and its check box, label and
// progress bar columns), built on the Windows Forms DataGridView.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// DataGridViewX stores HighlightSelectedColumnHeaders without acting on it, unlike the
    /// library, which highlights the headers of columns with selected cells. The columns paint
    /// through plain DataGridView cell painting, and the progress bar column draws a flat green bar
    /// in a gray frame in place of the library's styled bar.
    /// </summary>
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    /// <summary>A check box column whose clicks are committed at once and reported through Click.</summary>
    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxXColumn()
        {
            CellTemplate = new DataGridViewCheckBoxXCell();
            Enabled = true;
        }

        /// <summary>Raised after a click changed a cell; the sender is a CheckBoxItem holding the new value.</summary>
        public event EventHandler<EventArgs> Click;

        public CheckState CheckState { get; set; }
        public object CheckValue { get; set; }
        public bool Checked { get; set; }
        public bool Enabled { get; set; }

        internal void RaiseClick(bool isChecked)
        {
            if (Click != null)
            {
                Click(new CheckBoxItem { Checked = isChecked }, EventArgs.Empty);
            }
        }
    }

    public class DataGridViewCheckBoxXCell : DataGridViewCheckBoxCell
    {
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            DataGridViewCheckBoxXColumn column = OwningColumn as DataGridViewCheckBoxXColumn;
            if (column != null && !column.Enabled)
            {
                return;
            }
            base.OnContentClick(e);
            DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            DataGridView.EndEdit();
            if (column != null)
            {
                column.RaiseClick(Equals(EditedFormattedValue, true) || Equals(EditedFormattedValue, CheckState.Checked));
            }
        }
    }

    /// <summary>A text column that raises BeforeCellPaint before each of its cells is painted.</summary>
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn()
        {
            CellTemplate = new LabelXCell();
        }

        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        internal void RaiseBeforeCellPaint(int rowIndex, int columnIndex)
        {
            if (BeforeCellPaint != null)
            {
                BeforeCellPaint(this, new BeforeCellPaintEventArgs(rowIndex, columnIndex));
            }
        }

        private class LabelXCell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                DataGridViewLabelXColumn column = OwningColumn as DataGridViewLabelXColumn;
                if (column != null)
                {
                    column.RaiseBeforeCellPaint(rowIndex, ColumnIndex);
                    // The handler may have coloured this cell (on the row's own copy).
                    DataGridViewCell cell = DataGridView.Rows.SharedRow(rowIndex).Cells[ColumnIndex];
                    if (cell.HasStyle && !cell.Style.ForeColor.IsEmpty)
                    {
                        cellStyle = new DataGridViewCellStyle(cellStyle);
                        cellStyle.ForeColor = cell.Style.ForeColor;
                    }
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }

    /// <summary>
    /// A column that draws a progress bar. Minimum, Maximum, Value and Text are set on the column by the
    /// BeforeCellPaint handler just before each cell is painted.
    /// </summary>
    public class DataGridViewProgressBarXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProgressBarXColumn()
        {
            CellTemplate = new ProgressBarXCell();
            Maximum = 100;
        }

        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int Value { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; }

        private class ProgressBarXCell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                DataGridViewProgressBarXColumn column = OwningColumn as DataGridViewProgressBarXColumn;
                if (column != null && column.BeforeCellPaint != null)
                {
                    column.BeforeCellPaint(column, new BeforeCellPaintEventArgs(rowIndex, ColumnIndex));
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                if (column == null)
                {
                    return;
                }
                Rectangle bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
                int range = column.Maximum - column.Minimum;
                int done = range <= 0 ? 0 : (int)((long)bar.Width * Math.Min(Math.Max(column.Value - column.Minimum, 0), range) / range);
                graphics.FillRectangle(Brushes.LightGreen, bar.X, bar.Y, done, bar.Height);
                graphics.DrawRectangle(Pens.Gray, bar);
                if (column.TextVisible && !string.IsNullOrEmpty(column.Text))
                {
                    TextRenderer.DrawText(graphics, column.Text, cellStyle.Font, bar, Color.Black,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}
