using System.Windows.Forms;

using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option_security
{
    /// <summary>
    /// Asks for the security password before a feature that WMDSSecuritySetting protects.
    /// </summary>
    public class OptionSecurityAskHelper
    {
        /// <summary>
        /// Set once the right password was entered; it is then not asked again unless
        /// Security_AlwaysAskForPassword is on.
        /// </summary>
        public static bool s_bChecked = false;

        public static bool btnOpenPDFEnabled()
        {
            return Ask(WMDSSecuritySetting.GetInstance().Security_OpenPDF);
        }

        /// <summary>
        /// True when no password is set, the feature is not protected, the password was already
        /// entered, or it is entered right now. A wrong password is told and refused.
        /// </summary>
        private static bool Ask(bool bProtected)
        {
            WMDSSecuritySetting setting = WMDSSecuritySetting.GetInstance();
            if (string.IsNullOrEmpty(setting.Security_Password) || !bProtected) { return true; }
            if (s_bChecked && !setting.Security_AlwaysAskForPassword) { return true; }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            using (Form form = new Form())
            {
                Label label = new Label() { Text = language.SecurityMessage_EnterSecurityPassword, Left = 12, Top = 12, Width = 300 };
                TextBox text = new TextBox() { PasswordChar = '*', Left = 12, Top = 40, Width = 300 };
                Button ok = new Button() { Text = language.Button_OK, DialogResult = DialogResult.OK, Left = 156, Top = 72 };
                Button cancel = new Button() { Text = language.Button_Cancel, DialogResult = DialogResult.Cancel, Left = 237, Top = 72 };
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Text = WMDSProductFactory.GetAppFullName();
                form.Icon = WMDSInfo.KEY_ICON_SECURITY;
                form.ClientSize = new System.Drawing.Size(324, 106);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                if (form.ShowDialog() != DialogResult.OK) { return false; }
                if (text.Text != setting.Security_Password)
                {
                    MessageBox.Show(language.SecurityMessage_ThePasswordYouEnteredIsIncorrect, form.Text);
                    return false;
                }
            }
            s_bChecked = true;
            return true;
        }
    }
}
