/*
 * A dialog holding one multiline text box, whose text is exposed as Value, for editing a string by
 * hand. On load, outside design mode, it takes its caption from the language setting and follows
 * later changes, sets the application icon and focuses the text box. When the dialog closes, it
 * closes the editor service's drop-down if a service was assigned. The OK and Cancel handlers set
 * DialogResult accordingly before closing.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WMDS.core.setting.help;
using WMDS.info;
using WMDS.core.form.help;
using WMDS.core.setting;

namespace WMDS.core.form.help.editor
{
    /// <summary>
    /// 文字编辑を行う窗口
    /// </summary>
    public partial class MultiLineTextEditForm : Form
    {
        /// <summary>
        /// 編集サービス
        /// </summary>
        public IWindowsFormsEditorService EditorService { get; set; }

        /// <summary>
        /// 编辑窗口标题
        /// </summary>
        public String Title { set { this.Text = value; } }

        /// <summary>
        /// 編集値
        /// </summary>
        public String Value
        {
            // Reads and writes the text box directly rather than a separate field, so callers get
            // back exactly what the user typed.
            get { return textBoxX1.Text; }
            set { textBoxX1.Text = value; }
        }

        public MultiLineTextEditForm()
        {
            InitializeComponent();
            // Starts empty until a caller assigns a value.
            Value = "";
        }

        private void MultiLineTextEditForm_Load(Object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Applied once now; the subscription covers later language changes.
            language_SettingUpdated(language, null);

            this.Icon = WMDSProductFactory.GetAppIcon();
            textBoxX1.Focus();
        }

        private void language_SettingUpdated(Object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            // The caption comes from PreferencesGeneral_UpdateLanguage, which replaces any Title a
            // caller set before the form loaded.
            FormStringHelper.SetUIText(this, language.PreferencesGeneral_UpdateLanguage);
        }

        private void MultiLineTextEditForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // EditorService stays null unless a caller sets it; in that case closing simply skips
            // this step.
            if(EditorService == null)
            {
                return;
            }
            EditorService.CloseDropDown();
        }

        /// <summary>
        /// パラメータ：Cancel 閉じるときのイベント リストの選択を元に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// パラメータ：OK　時のイベンド 編集内容を反映させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
