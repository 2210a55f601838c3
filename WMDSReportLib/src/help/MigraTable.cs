/*
 * Imitates iText's PdfPTable on a MigraDoc table. Column widths come from relative weights.
 * AddCell flows cells into the last row until all its columns are used, then opens a new row. A
 * merged cell is followed by empty filler cells, and GetUsedColumns counts columns through
 * MergeRight. AddRowByCells is a separate path that always opens a new row and copies content into
 * that row's cells.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using System;
using System.Linq;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// 表格，原本 iText 的 PdfPTable
    /// </summary>
    public class MigraTable
    {
        public MigraDocCore.DocumentObjectModel.Tables.Table Table { get; }

        /// <summary>
        /// Each column gets its weight's share of usableWidth; for example, weights {1, 1, 2} over
        /// a width of 400 give 100, 100 and 200.
        /// </summary>
        public MigraTable(float[] columnWeights, Unit usableWidth)
        {
            Table = new MigraDocCore.DocumentObjectModel.Tables.Table();
            float sum = columnWeights.Sum();
            foreach (var w in columnWeights)
            {
                Table.AddColumn().Width = (Unit)((float)usableWidth * (w / sum));
            }
        }

        public void AddCell(MigraCell migraCell, int fixedHeight = 0)
        {
            if (migraCell == null)
            {
                return;
            }
            
            Row row;
            // A new row starts when the table has no rows or the last row is full. In a 10-column
            // table, a title cell with Colspan 10 fills row one, so the next cell opens row two.
            // fixedHeight applies only to a newly opened row, and only as a minimum that content
            // may exceed.
            if (Table.Rows.Count == 0 || GetUsedColumns(Table.Rows[Table.Rows.Count - 1]) >= Table.Columns.Count)
            {
                row = Table.AddRow();
                if (fixedHeight > 0)
                {
                    row.Height = Unit.FromPoint(fixedHeight);
                    row.HeightRule = RowHeightRule.AtLeast;
                }
            }
            else
            {
                row = Table.Rows[Table.Rows.Count - 1];
            }

            row.Cells.Add(migraCell.Cell);
            // Columns covered by a merge still take an index in the row, so each gets an empty cell.
            for (int i = 0; i < migraCell.Cell.MergeRight; i++)
            {
                row.Cells.Add(new Cell());
            }
            // This runs after the caller's settings, so each cell added here ends up vertically
            // centred, whatever VerticalAlignment the MigraCell had before.
            migraCell.Cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
        }

        private int GetUsedColumns(Row row)
        {
            int n = 0;
            for (int i = 0; i < row.Cells.Count; i += 1 + row.Cells[i].MergeRight)
            {
                // A merged cell counts as 1 + MergeRight columns; the cells it covers are skipped.
                n += 1 + row.Cells[i].MergeRight;
            }
            return n;
        }

        /// <summary>
        /// Reading this property on an empty table adds a row.
        /// </summary>
        public Row CurrentRow
        {
            get
            {
                if (Table.Rows.Count == 0)
                {
                    Table.AddRow();
                }
                return Table.Rows[Table.Rows.Count - 1];
            }
        }

        public void SetCurrentRowFixedHeight(float height)
        {
            if (Table.Rows.Count == 0)
            {
                Table.AddRow();
            }
            var row = CurrentRow;
            row.Height = Unit.FromPoint(height);
            // Exactly holds the height fixed regardless of content, unlike the AtLeast rule that
            // AddCell uses.
            row.HeightRule = RowHeightRule.Exactly;
        }

        public void AddRowByCells(params MigraCell[] cells)
        {
            if (cells == null || cells.Length == 0)
            {
                return;
            }

            var row = Table.AddRow();
            int col = 0;
            foreach (var mc in cells)
            {
                if (mc.Cell != null && mc.Colspan > 0)
                {
                    // Cells that would start past the last column are dropped, along with any that
                    // follow them.
                    if (col >= Table.Columns.Count) break;
                    var target = row.Cells[col];
                    if (mc.Colspan > 1)
                    {
                        target.MergeRight = mc.Colspan - 1;
                    }
                    // Clones are added, so the source cell keeps its own elements. Only the
                    // content and the two alignments carry over to the row cell.
                    foreach (var obj in mc.Cell.Elements)
                    {
                        if (obj is DocumentObject doc)
                        {
                            target.Elements.Add((DocumentObject)doc.Clone());
                        }
                    }
                    target.Format.Alignment = mc.Cell.Format.Alignment;
                    target.VerticalAlignment = mc.Cell.VerticalAlignment;
                    // For example, Colspan 7 then Colspan 3 in a 10-column table fill columns 0 to
                    // 6 and 7 to 9.
                    col += mc.Colspan;
                }
            }
        }
    }
}
