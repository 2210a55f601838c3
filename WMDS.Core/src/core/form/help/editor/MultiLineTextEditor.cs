/*
 * A property-grid type editor that edits a string value in the multiline dialog. GetEditStyle
 * reports a modal editor. EditValue gets the editor service from the provider, shows the dialog
 * with the current value already filled in, and returns the text the dialog holds when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar;

namespace WMDS.core.form.help.editor
{
    /// <summary>
    /// プロパティの編集を行うクラス
    /// </summary>
    public class MultiLineTextEditor : UITypeEditor
    {
        // 編集サービス
        private IWindowsFormsEditorService _editorService = null;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// プロパティの値を編集して取得する
        /// </summary>
        /// <param name="context">プロパティの情報を表した ITypeDescriptorContext インターフェイス</param>
        /// <param name="provider">リソースに使用する IServiceProvider インターフェイス</param>
        /// <param name="value">編集前のプロパティの値</param>
        /// <returns>編集後のプロパティのValue値</returns>
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            // The provider must supply the editor service.
            _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            PropertyNode node = context as PropertyNode;

            MultiLineTextEditForm form = new MultiLineTextEditForm();
            // The value is cast to string, so this editor suits string properties only.
            form.Value = (string)value;
            _editorService.ShowDialog(form);

            // The form's text is returned however the dialog was closed.
            return form.Value;
        }
    }
}
