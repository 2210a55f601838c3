/*
 * Gates protected actions of the user interface behind the security password. Each btn...Enabled
 * method reads one Security_* flag of the shared security setting and passes it to IsEnabled.
 * IsEnabled either allows the action at once or shows a modal prompt, built in code by
 * AskPassword, and compares the answer with the stored password. The static s_bChecked carries a
 * correct entry from one check to the next, so a later protected action can pass without a prompt.
 * A check may show a dialog and block until it closes, so these methods suit the moment an action
 * is started rather than a repeated refresh of button states.
 */
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option_security
{
    /// <summary>
    /// Answers whether a password-protected feature may be used now. A feature is open when no
    /// password is set or its Security_* flag is off; otherwise the user is asked for the password.
    /// </summary>
    public class OptionSecurityAskHelper
    {
        /// <summary>
        /// True once the password was entered right. Unless Security_AlwaysAskForPassword is set,
        /// it is not asked again; the toolbar clears it when the security settings change.
        /// </summary>
        public static bool s_bChecked = false;

        /// <summary>
        /// All of these follow one pattern: the flag picked here decides only whether the action is
        /// protected, while IsEnabled decides whether it is allowed and whether the user is asked.
        /// </summary>
        public static bool btnOpenLogEnabled() { return IsEnabled(GetSetting().Security_OpenLog); }
        public static bool btnOpenLogFolderEnabled() { return IsEnabled(GetSetting().Security_OpenLogFolder); }
        public static bool btnOpenWMDSBarcodeEnabled() { return IsEnabled(GetSetting().Security_OpenWMDSBarcode); }
        public static bool btnOpenPDFEnabled() { return IsEnabled(GetSetting().Security_OpenPDF); }
        public static bool btnInstallWMDSAgentEnabled() { return IsEnabled(GetSetting().Security_InstallWMDSAgent); }
        public static bool btnOpenPreferencesEnabled() { return IsEnabled(GetSetting().Security_Preferences); }
        public static bool btnOpenPreferencesSecurityEnabled() { return IsEnabled(GetSetting().Security_Preferences_Security); }
        public static bool btnOpenPreferencesRegistrationEnabled() { return IsEnabled(GetSetting().Security_Preferences_Registration); }
        public static bool btnSyncProjectEnabled() { return IsEnabled(GetSetting().Security_SyncProject); }
        public static bool btnDeployEnabled() { return IsEnabled(GetSetting().Security_Deploy); }
        public static bool btnAddTaskEnabled() { return IsEnabled(GetSetting().Security_AddTask); }
        public static bool btnEditTaskEnabled() { return IsEnabled(GetSetting().Security_EditTask); }
        public static bool btnDeleteTaskEnabled() { return IsEnabled(GetSetting().Security_DeleteTask); }
        public static bool btnExitSystemEnabled() { return IsEnabled(GetSetting().Security_SystemExit); }
        public static bool btnAddDeviceGroupEnabled() { return IsEnabled(GetSetting().Security_AddDeviceGroup); }
        public static bool btnEditDeviceGroupEnabled() { return IsEnabled(GetSetting().Security_EditDeviceGroup); }
        public static bool btnDeleteDeviceGroupEnabled() { return IsEnabled(GetSetting().Security_DeleteDeviceGroup); }
        public static bool btnFindMyDeviceEnabled() { return IsEnabled(GetSetting().Security_FindMyDevice); }
        public static bool btnRebootDeviceEnabled() { return IsEnabled(GetSetting().Security_RebootDevice); }
        public static bool btnRemoteDesktopEnabled() { return IsEnabled(GetSetting().Security_RemoteDesktop); }
        public static bool btnRemoveSelectedDeviceEnabled() { return IsEnabled(GetSetting().Security_RemoveSelectedDevice); }
        public static bool btnManageDeviceGroupEnabled() { return IsEnabled(GetSetting().Security_ManageDeviceGroup); }
        public static bool btnManageDeviceEnabled() { return IsEnabled(GetSetting().Security_ManageDevice); }

        private static WMDSSecuritySetting GetSetting()
        {
            return AbstractXMLSetting<WMDSSecuritySetting>.GetInstance();
        }

        private static bool IsEnabled(bool bProtected)
        {
            WMDSSecuritySetting setting = GetSetting();
            // The password test comes first, so an empty or null password opens every action
            // whatever its flag: with Security_Password empty and Security_Deploy true,
            // btnDeployEnabled returns true with no prompt.
            if (string.IsNullOrEmpty(setting.Security_Password) || !bProtected)
            {
                return true;
            }
            // A prior correct entry is reused unless Security_AlwaysAskForPassword is set; with it
            // set, every protected check shows the prompt again.
            if (s_bChecked && !setting.Security_AlwaysAskForPassword)
            {
                return true;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string password = AskPassword(language);
            // Null comes from a cancelled or closed prompt and denies the action silently, with no
            // message and no change to s_bChecked.
            if (password == null)
            {
                return false;
            }
            // The comparison is exact and case-sensitive; a wrong entry shows a message and denies
            // this one attempt, and the next protected action asks again.
            if (password != setting.Security_Password)
            {
                MessageBox.Show(language.SecurityMessage_ThePasswordYouEnteredIsIncorrect, language.Features_Security);
                return false;
            }
            // Only a matching entry records success.
            s_bChecked = true;
            return true;
        }

        /// <summary>
        /// Shows the password prompt; null when it is cancelled.
        /// </summary>
        private static string AskPassword(WMDSLanguage language)
        {
            // The using block disposes the form and its controls when the method returns, so the
            // typed text is read before leaving it.
            using (Form form = new Form())
            {
                Label label = new Label { Text = language.SecurityMessage_EnterSecurityPassword, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(290, 20) };
                // The text box accepts at most 32 typed characters and hides them as they are
                // entered.
                TextBox txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, MaxLength = 32, Location = new System.Drawing.Point(12, 36), Size = new System.Drawing.Size(290, 23) };
                Button btnOK = new Button { Name = "btnOK", Text = language.Button_OK, DialogResult = DialogResult.OK, Location = new System.Drawing.Point(146, 70), Size = new System.Drawing.Size(75, 26) };
                Button btnCancel = new Button { Text = language.Button_Cancel, DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(227, 70), Size = new System.Drawing.Size(75, 26) };
                form.Name = "OptionSecurityAsk";
                form.Text = language.Features_Security;
                form.Icon = WMDSInfo.KEY_ICON_SECURITY;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new System.Drawing.Size(314, 108);
                form.Controls.AddRange(new Control[] { label, txtPassword, btnOK, btnCancel });
                // Enter presses OK and Escape presses Cancel; closing by the title bar also gives
                // a result other than OK.
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return txtPassword.Text;
            }
        }
    }
}
