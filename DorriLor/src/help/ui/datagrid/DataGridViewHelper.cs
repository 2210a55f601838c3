/*
 * Places a control over a DataGridView column header by setting its Location from the header
 * cell's displayed rectangle, offset by one pixel. A positive coordinate passed in overrides that
 * axis.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorriLor.help.ui.datagrid
{
    public class DataGridViewHelper
    {
        /// <summary>
        /// 设置DataGridView表头中需要编辑的控件的位置！
        /// </summary>
        /// <param name="target"></param>
        /// <param name="gridView"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns> 
        public static bool SetTitleImageLocation(Control target, DataGridView gridView, int columnIndex)
        {
            int _defaultX = 0;
            int _defaultY = 0;
            // Zero for both axes means both coordinates come from the header cell.
            return SetTitleImageLocation(target, gridView, columnIndex, _defaultX, _defaultY);
        }

        /// <summary>
        /// 设置DataGridView表头中需要编辑的控件的位置！
        /// </summary>
        /// <param name="target"></param>
        /// <param name="gridView"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns> 
        public static bool SetTitleImageLocation(Control target,DataGridView gridView,int columnIndex, int defaultX, int defaultY)
        {
            if (target == null) return false;
            if (gridView == null) return false;

            // Row index -1 selects the column header, and with cutOverflow true only the visible
            // part counts. A column that is not on screen gives an empty rectangle, which places
            // the control at (1, 1).
            Rectangle rect = gridView.GetCellDisplayRectangle(columnIndex, -1, true);

            int x = 0;
            int y = 0;

            // Only a positive value overrides; 0 or a negative value falls back to the header, so
            // a header at (120, 0) with defaults 0 gives (121, 1).
            if (defaultX > 0)
            {
                x = defaultX;
            }
            else
            {
                Point _p = rect.Location;
                x = _p.X + 1;
            }
            
            if (defaultY > 0)
            {
                y = defaultY;
            }
            else
            {
                y = rect.Location.Y + 1;
            }

            //加入图标
            target.Location = new Point(x, y);

            return true;
        }
    }
}
