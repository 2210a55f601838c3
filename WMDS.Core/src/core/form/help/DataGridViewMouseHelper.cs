/*
 * Scrolls a DataGridView horizontally by one visible column per call, to the right or left, by
 * moving its first displayed scrolling column; a null grid is ignored.
 */
using System.Windows.Forms;

namespace WMDS.core.form.help
{
	#region public class DataGridViewMouseHelper
	public class DataGridViewMouseHelper
	{
		#region public static void do_dataGridViewX1_MouseWheel_Right(DataGridView dataGridView)
		public static void do_dataGridViewX1_MouseWheel_Right(DataGridView dataGridView)
		{
			if (dataGridView == null)
			{
				return;
			}

			int iColumnCount = dataGridView.ColumnCount;

			int iFirst = dataGridView.FirstDisplayedScrollingColumnIndex;
			// The search starts one past the current first column: with column 3 first, column 4
			// hidden and column 5 visible and not frozen, the grid scrolls to column 5.
			int iFirstNext = iFirst + 1;
			for (int i = iFirstNext; i < iColumnCount; i++)
			{
				DataGridViewColumn column = null;
				try
				{
					column = dataGridView.Columns[i];
				}
				catch
				{
					break;
				}

				if (column.Visible)
				{
					if (!column.Frozen)
					{
						try
						{
							dataGridView.FirstDisplayedScrollingColumnIndex = i;
						}
						catch (System.Exception)
						{
							// A rejected index does not end the search; the next column to the
							// right is tried.
							continue;
						}
						break;
					}
				}
			}
		}
		#endregion

		#region public static void do_dataGridViewX1_MouseWheel_Left(DataGridView dataGridView)
		public static void do_dataGridViewX1_MouseWheel_Left(DataGridView dataGridView)
		{
			if (dataGridView == null)
			{
				return;
			}

			int iFirst = dataGridView.FirstDisplayedScrollingColumnIndex;
			int iFirstPrevious = iFirst - 1;
			for (int i = iFirstPrevious; i > -1; i--)
			{
				DataGridViewColumn column = null;
				try
				{
					column = dataGridView.Columns[i];
				}
				catch
				{
					break;
				}

				if (column.Visible)
				{
					bool b = false;
					// Going right skips frozen columns, but going left a frozen column is unfrozen
					// just long enough to become the first displayed one, then frozen again.
					if (column.Frozen)
					{
						b = true;
						column.Frozen = false;
					}

					try
					{
						dataGridView.FirstDisplayedScrollingColumnIndex = i;
						if (b)
						{
							column.Frozen = true;
						}
					}
					catch (System.Exception)
					{
						continue;
					}
					break;
				}
			}
		}
		#endregion
	}
	#endregion
}
