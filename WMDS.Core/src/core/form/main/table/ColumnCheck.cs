/*
 * Dialog that shows one check box per ColumnState, laid out in columns of 15. On OK it rebuilds
 * the list from the boxes' current state so the caller can read it through getResult.
 */
using System;
using System.Windows.Forms;

namespace WMDS.core.form.main.table
{
    public partial class ColumnCheck : System.Windows.Forms.Form
    {
        private System.Collections.Generic.List<ColumnState> Result = new System.Collections.Generic.List<ColumnState>();

        public ColumnCheck( System.Collections.Generic.List<ColumnState> _csLists)
        {
            InitializeComponent();

            WMDS.core.setting.WMDSLanguage wmdsLanguage = WMDS.core.setting.help.WMDSLanguageHelper.GetWMDSLanguage();
            this.Text = wmdsLanguage.Features_ColumnVisibleSetting;

            int chk_group_total = 0;
            int chk_idx_y = 0;
            int chk_idx_x = 0;

            foreach (ColumnState cs in _csLists)
            {
                CheckBox chk = new CheckBox();
                chk.Visible = true;
                chk.AutoSize = true;
                chk.Text = cs.ColText;
                chk.Name = cs.ColName;
                chk.Checked = cs.ColVisible;
                chk.Tag = cs.ColPName;

                // Boxes go in columns of 15, placed 200 pixels apart with 20 pixels per row, and
                // offset 50 up from the list box's position. Example: index 16 gives row 1 of
                // column 2, so Left is grpCheckBox.Left + 200 and Top is grpCheckBox.Top - 30.
                int idx = _csLists.IndexOf(cs) % 15;
                if (idx == 0)
                {
                    chk_group_total += 1;
                }

                chk_idx_y = idx * 20;
                chk_idx_x = (chk_group_total - 1) * 200;

                chk.Left = grpCheckBox.Left + chk_idx_x;
                chk.Top = grpCheckBox.Top + chk_idx_y-50;
                chk.Font = new System.Drawing.Font("Microsoft JhengHei", 9);
                grpCheckBox.Controls.Add(chk);
            }
        }

        /// <summary>
        /// Reads the boxes back in the order they were added; ColPName comes from the Tag set in
        /// the constructor.
        /// </summary>
        private void setResult()
        {
            foreach (CheckBox chk in grpCheckBox.Controls)
            {
                ColumnState cs = new ColumnState();
                cs.ColText = chk.Text;
                cs.ColName = chk.Name;
                cs.ColVisible = chk.Checked;
                cs.ColPName = chk.Tag.ToString();
                Result.Add(cs);
            }
        }

        /// <summary>
        /// Stays empty unless OK was pressed.
        /// </summary>
        public System.Collections.Generic.List<ColumnState> getResult()
        {
            return Result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            setResult();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
