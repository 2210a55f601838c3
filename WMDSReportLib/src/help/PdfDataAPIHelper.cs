/*
 * Provides the table-building steps for reports: title rows, label/value rows, single cells,
 * barcode rows, grid borders and centring on the page. The add methods create cells through
 * MigraDocHelper and pass them to MigraTable.AddCell. Where a cell lands therefore depends on how
 * full the current row is, not on the method's name. TaskStatusPdfReport fills a table, calls
 * ApplyAutoGrid, then places it with AddCenteredTable. Alignment codes follow MigraCell: 0 is left
 * or top, 1 is centre or middle, 2 is right or bottom.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using System.IO;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// 原本 iText 的 PdfDataAPIHelper 工具方法集，只剩要用得到的。
    /// </summary>
    public class PdfDataAPIHelper
    {
        #region cell method

        /// <summary>
        /// 新增標題表格（加 MigraTable 重載）
        /// </summary>
        public static void AddTitle(MigraTable table, string title, string def_title, int nCellHeight, int nFontSize, int nFontStyle, int nCellColspan)
        {
            if (table == null) return;
            if (string.IsNullOrEmpty(title)) title = def_title;
            // The title is centred and spans nCellColspan columns. nCellHeight becomes a minimum
            // row height only if this cell opens a new row.
            var cell = MigraDocHelper.NewPdfPCell(title, def_title, nFontSize, nFontStyle);
            if (cell != null)
            {
                cell.HorizontalAlignment = 1;
                cell.VerticalAlignment = 2;
                cell.Colspan = nCellColspan;
                table.AddCell(cell, nCellHeight);
            }
        }

        /// <summary>
        /// 新增一行資料
        /// </summary>
        public static void AddRow(MigraTable table, string title, string def_title, string value, int nCellHeight, int nFontSize)
        {
            AddRow(table, title, def_title, value, nCellHeight, nFontSize, false);
        }

        /// <summary>
        /// 新增一行資料
        /// </summary>
        public static void AddRow(MigraTable table, string title, string def_title, int value, int nCellHeight, int nFontSize)
        {
            AddRow(table, title, def_title, value.ToString(), nCellHeight, nFontSize, false);
        }

        /// <summary>
        /// 新增一行資料
        /// </summary>
        public static void AddRow(MigraTable table, string title, string def_title, string value, int nCellHeight, int nFontSize, bool bPassword)
        {
            // Adds two cells, a right-aligned label and then a left-aligned value, each in the
            // next free column. In a two-column table they make one row; in a wider table they
            // continue the current row.
            if (table == null) return;
            if (string.IsNullOrEmpty(title)) title = def_title;
            var titleCell = MigraDocHelper.NewPdfPCell(title, def_title, nFontSize, (int)MdFontHelper.FONT_NORMAL);
            if (titleCell != null)
            {
                titleCell.HorizontalAlignment = 2;
                titleCell.VerticalAlignment = 1;
                table.AddCell(titleCell, nCellHeight);
            }

            // With bPassword set, only the first four characters stay readable.
            if (bPassword)
            {
                value = MaskPassword(value);
            }

            // The value is its own fallback, so an empty value gives an empty cell that still
            // takes its column.
            var dataCell = MigraDocHelper.NewPdfPCell(value, value, nFontSize, (int)MdFontHelper.FONT_NORMAL);
            if (dataCell != null)
            {
                dataCell.HorizontalAlignment = 0;
                dataCell.VerticalAlignment = 1;
                table.AddCell(dataCell, nCellHeight);
            }
        }

        /// <summary>
        /// 新增資料儲存格（加 colspan / font style / vertical align）
        /// </summary>
        public static MigraCell NewCell(string text, string defText, int nFontSize, int horizontalAlignment, int colspan = 1, int nFontStyle = 0, int verticalAlignment = 1)
        {
            // With the default arguments the cell spans one column, uses normal style and is
            // vertically middle-aligned. Null is returned only when no cell could be made.
            if (string.IsNullOrEmpty(text))
            {
                text = defText;
            }

            var cell = MigraDocHelper.NewPdfPCell(text, defText, nFontSize, nFontStyle);
            if (cell == null)
            {
                return null;
            }

            cell.Colspan = colspan;
            cell.HorizontalAlignment = horizontalAlignment;
            cell.VerticalAlignment = verticalAlignment;

            return cell;
        }

        /// <summary>
        /// 新增單一儲存格的整列資料
        /// </summary>
        public static void AddSingleCellRow(MigraTable table, string text, string defText, int nCellHeight, int nFontSize, int horizontalAlignment, int colspan = 1, int nFontStyle = 0, int verticalAlignment = 1)
        {
            // Despite the name, this adds a single cell to the flow. A row is opened only when the
            // current one is full, so repeated calls fill a row from left to right.
            if (table == null)
            {
                return;
            }

            var cell = NewCell(text, defText, nFontSize, horizontalAlignment, colspan, nFontStyle, verticalAlignment);
            if (cell == null)
            {
                return;
            }

            table.AddCell(cell, nCellHeight);
        }

        /// <summary>
        /// 新增儲存格(Barcode)
        /// </summary>
        public static void AddBarcodeRow(MigraTable table, string title, string def_title, string barcodeImagePath, int nCellHeight, int nFontSize)
        {
            if (table == null) return;

            //
            // Title Cell
            //
            if (string.IsNullOrEmpty(title)) title = def_title;
            // Style 1 makes the label bold.
            var titleCell = MigraDocHelper.NewPdfPCell(title, def_title, nFontSize, 1);
            titleCell.HorizontalAlignment = 2;
            titleCell.VerticalAlignment = 1;
            table.AddCell(titleCell, nCellHeight);

            //
            // Barcode cell
            //
            var paragraph = new Paragraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            // Without the file the cell still gets an empty paragraph, so the row keeps its column
            // count; File.Exists returns false for a null path too.
            if (File.Exists(barcodeImagePath))
            {
                var image = paragraph.AddImage(barcodeImagePath);
                image.LockAspectRatio = true;
                // The width is fixed at 240pt, and the height follows from the locked aspect
                // ratio.
                image.Width = Unit.FromPoint(240);
            }
            var cell = new MigraCell(paragraph) { HorizontalAlignment = 0, VerticalAlignment = 1 };
            table.AddCell(cell, nCellHeight);
        }

        #endregion

        #region help method

        /// <summary>
        /// 顯示方式
        /// </summary>
        private static string MaskPassword(string password)
        {
            // For example, "secret12" becomes "secr****". Strings of four characters or fewer come
            // back unchanged, and null or empty input gives "".
            if (string.IsNullOrEmpty(password))
            {
                return "";
            }
            else
            {
                var sb = password.ToCharArray();
                for (int i = 4; i < sb.Length; i++)
                {
                    sb[i] = '*';
                }
                return new string(sb);
            }
        }

        /// <summary>
        /// 設定 CELL 高度
        /// 用 paragraph spacing 模擬 iText 的 PdfPCell.setFixedHeight
        /// </summary>
        private static void SetCellHeight(MigraCell cell, int height)
        {
            // Half the height goes above an empty paragraph and half below it. Integer division
            // means a height of 25 gives 12pt on each side.
            if (cell == null || height <= 0)
            {
                return;
            }

            var spacing = new Paragraph();
            spacing.Format.SpaceBefore = Unit.FromPoint(height / 2);
            spacing.Format.SpaceAfter = Unit.FromPoint(height / 2);
            cell.Cell.Elements.Add(spacing);
        }
        
        public static Unit GetPageWidth(Section section, Document document)
        {
            // Reads only the document's default page size; for a landscape section the default
            // height is used as the width. The section's own PageFormat is not consulted.
            var pageWidth = document.DefaultPageSetup.PageWidth;
            if (section.PageSetup.Orientation == MigraDocCore.DocumentObjectModel.Orientation.Landscape)
            {
                pageWidth = document.DefaultPageSetup.PageHeight;
            }
            return pageWidth;
        }

        /// <summary>
        /// 套用格線：合併列設定整列框線，其餘列設定每個儲存格框線
        /// </summary>
        public static void ApplyAutoGrid(MigraTable table)
        {
            if (table == null)
            {
                return;
            }

            // A row with any merged cell gets borders on the row itself, and every other row gets
            // them cell by cell; all lines are 0.5 wide.
            foreach (Row row in table.Table.Rows)
            {
                if (IsMergedRow(row))
                {
                    row.Borders.Left.Width = (Unit)0.5;
                    row.Borders.Right.Width = (Unit)0.5;
                    row.Borders.Top.Width = (Unit)0.5;
                    row.Borders.Bottom.Width = (Unit)0.5;
                }
                else
                {
                    foreach (Cell cell in row.Cells)
                    {
                        ApplyCellBorder(cell);
                    }
                }
            }
        }

        private static bool IsMergedRow(Row row)
        {
            foreach (Cell cell in row.Cells)
            {
                if (cell.MergeRight > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static void ApplyCellBorder(Cell cell)
        {
            if (cell == null)
            {
                return;
            }

            cell.Borders.Left.Width = (Unit)0.5;
            cell.Borders.Right.Width = (Unit)0.5;
            cell.Borders.Top.Width = (Unit)0.5;
            cell.Borders.Bottom.Width = (Unit)0.5;
        }

        /// <summary>
        /// 將表格依「置中計算量」方式加入 Section
        /// 包一層 3-column 隱形表格置中
        /// </summary>
        public static void AddCenteredTable(Section section, Document document, Table innerTable)
        {
            if (section == null || document == null || innerTable == null)
            {
                return;
            }

            var pageWidth = GetPageWidth(section, document);
            // Margins left empty on the section fall back to the document defaults before they are
            // subtracted from the page width.
            var leftMargin = section.PageSetup.LeftMargin.IsEmpty ? document.DefaultPageSetup.LeftMargin : section.PageSetup.LeftMargin;
            var rightMargin = section.PageSetup.RightMargin.IsEmpty ? document.DefaultPageSetup.RightMargin : section.PageSetup.RightMargin;
            pageWidth = (Unit)((float)pageWidth - (float)leftMargin - (float)rightMargin);
            Unit tableWidth = 0;
            // The table's width is the sum of its column widths.
            foreach (Column col in innerTable.Columns)
            {
                tableWidth = (Unit)((float)tableWidth + (float)col.Width);
            }
            // MigraDoc Unit 無法累加相除，改以 float 換算
            // 若 tableWidth >= pageWidth 則直接加
            if ((float)tableWidth >= (float)pageWidth)
            {
                section.Add(innerTable);
                return;
            }

            // For example, a 600pt table in an 842pt-wide area inside the margins gives 121pt on each side.
            var sideWidth = (Unit)(((float)pageWidth - (float)tableWidth) / 2f);

            var wrapper = new Table();
            // The wrapper and its cells have zero borders, so only the inner table's grid shows.
            // The inner table sits in the middle column between two equal spacer columns.
            wrapper.Borders.Width = 0;
            wrapper.AddColumn(sideWidth);
            wrapper.AddColumn(tableWidth);
            wrapper.AddColumn(sideWidth);
            var row = wrapper.AddRow();
            row.Cells[0].Borders.Width = 0;
            row.Cells[1].Borders.Width = 0;
            row.Cells[2].Borders.Width = 0;
            row.Cells[1].Elements.Add(innerTable);
            section.Add(wrapper);
        }

        /// <summary>
        /// 對 Migra 表格新增一列多個儲存格
        /// </summary>
        public static void AddRowByCells(MigraTable table, params MigraCell[] cells)
        {
            // 能力上沿用 MigraTable.AddRowByCells 即可
            table.AddRowByCells(cells);
        }

        #endregion
    }
}
