/*
 * Shows the registration key in use as a name/value list and replaces it with a key from a file
 * the user browses for or drops on the form. Load sets the localized texts and then calls Key2UI,
 * which rebuilds the list and the red message label from the current key. LoadRegistrationFile
 * hands the chosen file to KeepWMDSCustomerKey, has the server verify the registration file the
 * settings then name, makes a verified key current and calls Key2UI again. When either step fails,
 * the current key stays and the label asks for a new registration. The two links open registration
 * or login pages, and a failure to open one is logged.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using log4net;
using WMDS.core.form.help;
using WMDS.core.form.option_registration.type;
using WMDS.core.register;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option_registration
{
    /// <summary>
    /// Shows the registration (customer key) in use and takes a new registration file, browsed
    /// for or dropped on the dialog.
    /// </summary>
    public partial class OptionRegistrationDialog : Form
    {
        /// <summary>
        /// Shared by all instances; it logs a file that gave no key and a URL that could not be
        /// opened.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(OptionRegistrationDialog));

        public OptionRegistrationDialog()
        {
            InitializeComponent();
        }

        private void OptionRegistrationDialog_Load(object sender, EventArgs e)
        {
            // Returns early in design mode, so none of the language, setting or key helpers run
            // there.
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_KEY;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            this.SetUIText(language.Features_Registration);
            FormStringHelper.SetUIText(labRegistrationFile, language.RegistrationMessage_RegistrationFileDragAndDropRegistrationFile);
            FormStringHelper.SetUIText(btnBrowse, language.Button_Browse + "...");
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            FormStringHelper.SetUIText(labRegister, language.RegistrationMessage_RegisterToGetMoreDevicesConnectedRegistrationIsFree);
            linkRegister.Text = language.RegistrationMessage_PleaseClickHereToRegister;
            FormStringHelper.SetUIText(labLogin, language.RegistrationMessage_LoginToGetYourAccount);
            linkLogin.Text = language.RegistrationMessage_PleaseClickHereToLogin;
            // The name column takes the registration title; the value column keeps the empty
            // header set in the designer.
            colName.Text = language.Features_Registration;
            Key2UI();
        }

        /// <summary>
        /// Fills the list with the current key's values, one row per RegistrationPropertyID.
        /// </summary>
        private void Key2UI()
        {
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            WMDSCustomerKey key = WMDSCustomerKeyHelper.GetCurrentWMDSCustomerKey();
            txtRegistrationFile.Text = AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance().GetRegistrationFile();
            // Cleared first because Key2UI runs again after each load attempt, and the rows would
            // otherwise be added twice.
            lvProperties.Items.Clear();
            // One row per RegistrationPropertyID, in the order Enum.GetValues returns them. A
            // value with no case below shows its enum name and an empty value.
            foreach (RegistrationPropertyID id in Enum.GetValues(typeof(RegistrationPropertyID)))
            {
                string name = id.ToString();
                string value = "";
                switch (id)
                {
                    case RegistrationPropertyID.MaximumDeviceAllowed:
                        name = language.StatusBarMessage_MaximumDeviceAllowed;
                        // The maximum comes from the helper, not from the key read above.
                        value = WMDSCustomerKeyHelper.GetMaximumDeviceAllowed().ToString();
                        break;
                    case RegistrationPropertyID.ServerID:
                        name = language.Registration_ServerID;
                        value = key.ServerID;
                        break;
                    case RegistrationPropertyID.ExpiredDate:
                        name = language.Registration_ExpiredDate;
                        value = key.GetExpiredDateString(WMDSCustomerKey.DateType.Register);
                        break;
                    case RegistrationPropertyID.Expired:
                        name = language.Registration_Expired;
                        value = key.IsExpired(WMDSCustomerKey.DateType.Register).ToString();
                        break;
                    case RegistrationPropertyID.ActivatedDate:
                        name = language.Registration_ActivatedDate;
                        value = key.GetActivatedDate();
                        break;
                    case RegistrationPropertyID.ActivatedCount:
                        // No language entry is set here, so this row keeps the enum name
                        // "ActivatedCount" as its label.
                        value = key.CustomerActivatedCount.ToString();
                        break;
                    case RegistrationPropertyID.RemoteControlExpiredTime:
                        name = language.Registration_RemoteControlExpiredTime;
                        value = key.GetExpiredDateString(WMDSCustomerKey.DateType.RemoteResktop);
                        break;
                }
                lvProperties.Items.Add(new ListViewItem(new string[] { name, value }));
            }
            string message = "";
            // An error or an expired key asks for a new registration even when the key is the
            // default one. Only a valid default key gets the default-registration note, and any
            // other key shows no message.
            if (WMDSCustomerKeyHelper.IsWMDSCustomerKeyError() || key.IsExpired(WMDSCustomerKey.DateType.Register))
            {
                message = language.RegistrationMessage_PleasGetANewRegistration;
            }
            else if (key.DefaultKey)
            {
                message = language.RegistrationMessage_DefaultRegistration;
            }
            FormStringHelper.SetUIText(labMessage, message);
        }

        /// <summary>
        /// Keeps a copy of the file as the registration file and uses the key it holds, once the
        /// web service has been asked to verify it.
        /// </summary>
        private void LoadRegistrationFile(string path)
        {
            WMDSCustomerKey key = null;
            // key stays null both when keeping fails and when verification returns null, so both
            // cases take the same branch below.
            if (WMDSCustomerKeyHelper.KeepWMDSCustomerKey(path))
            {
                string registrationFile = AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance().GetRegistrationFile();
                // Verifies the file path stored in the settings after keeping, not the path that
                // was dropped or browsed.
                key = WMDSCustomerKeyHelper.GetAndVerifyWMDSCustomerKeyFromServer(registrationFile, true);
            }
            if (key == null)
            {
                log.Warn("No registration in " + path);
                // Key2UI redraws from the unchanged current key and writes its own message, so the
                // warning is set after it to take its place.
                Key2UI();
                FormStringHelper.SetUIText(labMessage, WMDSLanguageHelper.GetWMDSLanguage().RegistrationMessage_PleasGetANewRegistration);
                return;
            }
            // Only a key that passed verification becomes current.
            WMDSCustomerKeyHelper.SetCurrentWMDSCustomerKey(key);
            Key2UI();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            WMDSRegistrationSetting setting = AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance();
            OpenFileDialog dlg = new OpenFileDialog();
            // Opens in the folder used last time.
            dlg.InitialDirectory = setting.GetCopyRegistrationPath();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The folder is remembered before loading, so it is kept even when the file gives
                // no key.
                setting.CopyRegistrationPath = System.IO.Path.GetDirectoryName(dlg.FileName);
                LoadRegistrationFile(dlg.FileName);
            }
        }

        private void OptionRegistrationDialog_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops show the copy effect; other data is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OptionRegistrationDialog_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only the first dropped file is used, and the rest are ignored.
            if (files != null && files.Length > 0)
            {
                LoadRegistrationFile(files[0]);
            }
        }

        private void btnCopyServerID_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(WMDSCustomerKeyHelper.GetCurrentWMDSCustomerKey().ServerID);
        }

        private void linkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both links use the same helper: true for the register link and false for the login
            // link.
            OpenURL(WMDSUrlInfo.GetRegistrationURL(true));
        }

        private void linkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenURL(WMDSUrlInfo.GetRegistrationURL(false));
        }

        private static void OpenURL(string url)
        {
            // Any exception from Process.Start is logged and swallowed, so the dialog stays open.
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                log.Warn("Process.Start(url=" + url + ") error", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK only closes the dialog, because a new key is already applied when its file is
            // loaded.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
