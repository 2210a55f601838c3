/*
 * Modal dialog that shows a column's caption and current filter, collects new filter text, and
 * hands it back to the caller. The caller reads getResult after ShowDialog returns; the text is
 * only captured when OK is pressed.
 */
using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Windows.Forms;
using WMDS.core.setting;

namespace WMDS.core.form.main.table {
    public partial class ColumnFilter : Form {
        /// <summary>
        /// 篩選條件
        /// </summary>
        String Result = String.Empty;
        public ColumnFilter(ColumnState cs) {
            InitializeComponent();
            // Caption and current filter are joined with a colon, e.g. "Name" and "abc" give
            // "Name:abc".
            labColumnName.Text = cs.ColText + ":" + cs.ColFilter;
            labColumnName.Font = new Font("Microsoft JhengHei", 9f);
            WMDSLanguage wl = setting.help.WMDSLanguageHelper.GetWMDSLanguage();
            this.labNote.Text = wl.Features_ColumnFilterMessage;
            this.labNote.Font = new Font("Microsoft JhengHei", 9f);
            this.Text = wl.Features_ColumnFilter;
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Setting DialogResult closes a modal dialog; Result stays empty, so getResult returns
            // an empty string after Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // The textbox text is copied into Result before the dialog closes with OK.
            setResult();
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 設定結果集
        /// </summary>
        private void setResult() {
            Result = txtFilter.Text;
        }
        /// <summary>
        /// 取得篩選條件
        /// </summary>
        public String getResult() {
            return Result;
        }
    }
}
