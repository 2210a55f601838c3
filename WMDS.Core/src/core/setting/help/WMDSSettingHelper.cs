/*
 * Runs the startup loading of settings and handles the prompt to keep or reset local settings
 * after a ClickOnce update. Init has to run its steps in order: general, log and security
 * settings; then language, whose strings are copied into TransDeviceDAO; then the registration
 * setting and data; then the customer key is saved and reloaded.
 * KeepYourLocalCustomizationSettings keeps the last seen version in WMDSInfo.txt in the settings
 * folder. It returns false only when the user declines to keep settings after a version change.
 */
using System;
using System.Windows.Forms;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.form.other;
using WMDS.core.click_once;
using WMDS.core.register;
using WMDS.core.web_service;
using WMDS.info;
using DevComponents.DotNetBar;

namespace WMDS.core.setting.help
{
    public class WMDSSettingHelper
    {
        /// <summary>
        /// Each GetInstance call here loads or creates the shared setting object, and later steps
        /// read from those objects.
        /// </summary>
        public static void Init()
        {
            //1. WMDSSetting
            AbstractXMLSetting<WMDSSetting>.GetInstance();

            //Log form and log path
            LogForm.GetInstance();
            WMDSFilePath.GetLogPath();

            //WMDSSecuritySetting
            AbstractXMLSetting<WMDSSecuritySetting>.GetInstance();

            //3. Language resource
            WMDSLanguageHelper.InitLanguageResource(false);
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            // Copies the device-table status texts into static fields of TransDeviceDAO so it can
            // label devices in the current language.
            TransDeviceDAO.LanguageOnLine = language.DeviceTable_OnLine;
            TransDeviceDAO.LanguageOffLine = language.DeviceTable_OffLine;
            TransDeviceDAO.LanguageOffLineNotAllowed = language.DeviceTableMessage_OffLineNotAllowed;

            //4. WMDSRegistrationSetting, Please note set before DBManager.Init();
            AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance();

            //1. WMDSData
            WMDSData wmdsData = AbstractXMLSetting<WMDSData>.GetInstance();
            // After data initialization, the cached key, which is the default one at this point
            // unless something set it earlier, is saved to the default registration file. Then the
            // key in the configured registration file is loaded, replacing it when loading
            // succeeds.
            if (wmdsData != null)
            {
                wmdsData.Init();
            }

            //2. save wmdscustomerkey
            WMDSCustomerKeyHelper.SaveWMDSCustomerKey();

            //3. check server host if available
            WMDSCustomerKeyHelper.GetAndVerifyWMDSCustomerKeyFromServer();
        }

        //------------------KeepYourLocalCustomizationSettings to keep local setting------
        public static bool KeepYourLocalCustomizationSettings()
        {
            //1. check if ClickOnce is the first run
            if (!ClickOnceInfo.IsFirstRun)
            {
                // Anything other than the first run after a ClickOnce install or update keeps the
                // current settings without further checks.
                return true;
            }

            //2. Log installed event after local to WMDS data path
            WebLogClient.GetInstance().SendInstalledEvent();
          
            //3.Check if the version is changed
            string wmdsFilePath = WMDSFilePath.GetSettingPath() + @"\WMDSInfo.txt";
            // The stored version text is compared with the running version; a null or empty
            // version is stored as the literal text "null".
            string currentWMDSVersion = WMDSInfo.GetVersion();
            if(string.IsNullOrEmpty(currentWMDSVersion))
            {
                currentWMDSVersion  = "null";
            }
            // With no stored version yet, the current one is recorded and settings are kept; any
            // write failure is ignored.
            if (!System.IO.File.Exists(wmdsFilePath))
            {
                try
                {
                    System.IO.File.WriteAllText(wmdsFilePath, currentWMDSVersion);
                }
                catch (Exception)
                {
                }
                
                return true;
            }

            string loadWMDSInfoText = null;
            try
            {
                loadWMDSInfoText = System.IO.File.ReadAllText(wmdsFilePath);
            }
            catch (Exception)
            {
            }

            // An unreadable or empty file is treated like a missing one: it is rewritten and
            // settings are kept.
            if (string.IsNullOrEmpty(loadWMDSInfoText))
            {
                try
                {
                    System.IO.File.WriteAllText(wmdsFilePath, currentWMDSVersion);
                }
                catch (Exception)
                {
                }

                return true;
            }

            // A matching version means no update happened, so there is nothing to ask.
            if (loadWMDSInfoText.Equals(currentWMDSVersion))
            {
                //the version is not changed
                return true;
            }

            //4. ASK
            string appName = WMDSProductFactory.GetAppFullName();
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string title = language.PreferencesMessage_DoYouWantToKeepYourLocalCustomizationSettings;
            eTaskDialogIcon icon = eTaskDialogIcon.Question;
            string message = (language.PreferencesMessage_ClickYesToKeepYourLocalCustomizationSettings )+ Environment.NewLine;
            message += language.PreferencesMessage_ClickNoToResetTheSettingToTheSystemDefaults;
            eTaskDialogButton button = eTaskDialogButton.Yes | eTaskDialogButton.No;
            TaskDialogInfo taskDialogInfo = new TaskDialogInfo(appName, icon, title, message, button);
            // Only a No answer returns false, and it leaves the stored version unchanged; the
            // caller decides what resetting means.
            if (TaskDialog.Show(ProgramCore._MainForm, taskDialogInfo) == eTaskDialogResult.No)
            {
                return false;
            }
            try
            {
                // After a Yes answer, the new version is stored so the question is not asked again
                // for this version.
                System.IO.File.WriteAllText(wmdsFilePath, currentWMDSVersion);
            }
            catch (Exception)
            {
            }

            return true;
        }
    }
}
