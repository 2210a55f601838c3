/*
 * Reads a CheckBoxItem sender's Checked value, giving false if the cast fails, and maps selected
 * and total row counts to a tri-state check value.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WMDS.core.form.help
{
	#region public class DataGridViewXRowHelper
	public class DataGridViewXRowHelper
	{
		#region public static bool Checked(object sender)
		public static bool Checked(object sender)
		{
			bool b = false;
			try
			{
				b = ((CheckBoxItem)sender).Checked;
			}
			catch
			{
			}
			return b;
		}
		#endregion

		public static CheckState GetCheckState(int nSelected, int nRows)
		{
			// Zero is tested first, so 0 of 0 rows gives Unchecked, while 3 of 5 gives
			// Indeterminate.
			if (nSelected == 0)
			{
				return CheckState.Unchecked;
			}
			else if (nRows == nSelected)
			{
				return CheckState.Checked;
			}
			else
			{
				return CheckState.Indeterminate;
			}
		}
	}
	#endregion
}
