/*
 * Wraps a MigraDoc Cell so that callers can use iText-style integer alignment codes, colspan and
 * border values. The Cell starts detached and joins a table only when MigraTable adds it to a row.
 * Its MergeRight is what MigraTable reads to count the columns the cell covers.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

namespace WMDSReportLib.core.help
{
    /// <summary>
    /// 表格儲存格，原本 iText 的 PdfPCell
    /// </summary>
    public class MigraCell
    {
        public Cell Cell { get; }

        // 建構時以內容初始化 Cell
        public MigraCell(Paragraph paragraph)
        {
            Cell = new Cell();
            Cell.Add(paragraph);
        }

        public void AddTable(Table t)
        {
            Cell.Elements.Add(t);
        }

        /// <summary>
        /// Colspan maps to MergeRight plus one, so setting 3 stores MergeRight 2. Values of 1 or
        /// less are ignored, so they do not undo a merge set earlier.
        /// </summary>
        public int Colspan
        {
            get
            {
                return Cell.MergeRight + 1;
            }
            set
            {
                if (value > 1)
                {
                    Cell.MergeRight = value - 1;
                }
            }
        }

        public int HorizontalAlignment
        {
            set
            {
                switch (value)
                {
                    case 1: // Element.ALIGN_CENTER
                        Cell.Format.Alignment = ParagraphAlignment.Center;
                        break;
                    case 2: // Element.ALIGN_RIGHT
                        Cell.Format.Alignment = ParagraphAlignment.Right;
                        break;
                    default: // Element.ALIGN_LEFT
                        Cell.Format.Alignment = ParagraphAlignment.Left;
                        break;
                }
            }
        }

        public int VerticalAlignment
        {
            set
            {
                switch (value)
                {
                    case 1: // Element.ALIGN_MIDDLE
                        Cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        break;
                    case 2: // Element.ALIGN_BOTTOM
                        Cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Bottom;
                        break;
                    default: // Element.ALIGN_TOP
                        Cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Top;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Only 0 has an effect, setting the border width to zero. Any other value leaves the
        /// borders as they are.
        /// </summary>
        public int Border
        {
            set
            {
                if (value == 0)
                {
                    if (Cell.Borders == null)
                    {
                        Cell.Borders = new Borders();
                    }
                    Cell.Borders.Width = Unit.FromPoint(0);
                }
            }
        }

        public void AddParagraph(Paragraph p)
        {
            Cell.Add(p);
        }
        
        /// <summary>
        /// A null image leaves the cell unchanged, so a null from MigraDocHelper.NewImage can be
        /// passed in directly.
        /// </summary>
        public void AddImage(Image image)
        {
            if (image != null)
            {
                Cell.Add(image);
            }
        }
    }
}
