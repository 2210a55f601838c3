/*
 * Maintains the product's entry in the current user's registry at SOFTWARE\<company>\<app name>,
 * with both names taken from WMDSProductFactory. UpdateRegister opens or creates the company and
 * product keys and writes the values Name, Path, Version and WMDSFolder. GetRegVersion reads
 * Version back from that entry, and Unregister deletes the whole product subtree. Every registry
 * error is caught and logged, so none of these methods throws.
 */
using System;
using Microsoft.Win32;
using WMDS.info;
using WMDS.core.click_once.help;
using WMDS.core.click_once;
using log4net;

namespace WMDS.core.setting.help
{
    public class WMDSRegisterHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSRegisterHelper));

        /// <summary>
        /// Company key path under HKEY_CURRENT_USER; the product key is one level below it.
        /// </summary>
        private static string GetRegPath()
        {
            return @"SOFTWARE\" + WMDSProductFactory.GetCompanyName();
        }

        public static void Unregister()
        {
            string strRegPath = GetRegPath();
            try
            {
                RegistryKey regkeyCompany = Registry.CurrentUser.OpenSubKey(strRegPath, true);
                if (regkeyCompany != null)
                {
                    // Removes the product key and everything under it. If the product key does not
                    // exist, the resulting exception is caught and logged.
                    regkeyCompany.DeleteSubKeyTree(WMDSProductFactory.GetAppName());
                    regkeyCompany.Close();
                }
                regkeyCompany = null;
            }
            catch (Exception ex)
            {
                log.Warn("WMDSRegisterHelper.Unregister(" + strRegPath + ")", ex);
            }
        }

        /// <summary>
        /// Each level is opened writable first and created only if missing, so existing values of
        /// other products under the company key are kept.
        /// </summary>
        public static void UpdateRegister()
        {
            string strRegPath = GetRegPath();
            try
            {
                RegistryKey regkeySoftware = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (regkeySoftware != null)
                {
                    string strCompanyName = WMDSProductFactory.GetCompanyName();
                    //Create sub key
                    RegistryKey regkeyCompany = regkeySoftware.OpenSubKey(strCompanyName, true);
                    if (regkeyCompany == null)
                    {
                        // CreateSubKey returns the key writable, so values can be set on it
                        // without reopening.
                        regkeyCompany = regkeySoftware.CreateSubKey(strCompanyName);
                    }

                    //Set key - mds
                    RegistryKey regkeyProduct = null;
                    if (regkeyCompany != null)
                    {
                        string strProductName = WMDSProductFactory.GetAppName();
                        regkeyProduct = regkeyCompany.OpenSubKey(strProductName, true);
                        if (regkeyProduct == null)
                        {
                            regkeyProduct = regkeyCompany.CreateSubKey(strProductName);
                        }   
                    }
                    
                
                    ////Add sub key mds
                    if (regkeyProduct != null)
                    {
                        ////1. Key - Name
                        string strRegName = WMDSProductFactory.GetAppFullName();
                        regkeyProduct.SetValue("Name", strRegName);

                        //2. Key - Path
                        string strRegURLPath =  ClickOnceInfo.ApplicationExePath;
                        // Path is set to the ClickOnce executable path only when the shortcut
                        // update succeeds; otherwise it is written as an empty string.
                        if (ClickOnceInfoHelper.UpdateClickOnceShortcut(strRegURLPath))
                        {
                            log.Info("Set WMDS url=" + strRegURLPath);
                            regkeyProduct.SetValue("Path", strRegURLPath);
                        }
                        else
                        {
                            regkeyProduct.SetValue("Path", "");
                        }

                        //3. Key - Version
                        string strRegVersion = WMDSInfo.GetVersion();
                        // Falls back to the app version when WMDSInfo.GetVersion returns null.
                        if (strRegVersion == null)
                        {
                            strRegVersion = WMDSInfo.GetWMDSAppVersion();
                        }

                        //4. Key - DataPath
                        string strRegDataPath = WMDSFilePath.GetWMDSDataPath();
                        ////if null, set empty
                        if (strRegDataPath == null)
                        {
                            // An empty string is used because RegistryKey.SetValue rejects a null
                            // value.
                            strRegDataPath = "";
                        }
                        // Version and WMDSFolder are written after both values are resolved. Flush
                        // then pushes the product key's changes to storage before the key is
                        // closed.
                        regkeyProduct.SetValue("Version", strRegVersion);
                        regkeyProduct.SetValue("WMDSFolder", strRegDataPath);

                        //flush key
                        regkeyProduct.Flush();
                        //close key
                        regkeyProduct.Close();
                        regkeyProduct = null;
                    }


                    //flush company
                    if (regkeyCompany != null)
                    {
                        regkeyCompany.Close();
                        regkeyCompany = null;
                    }


                    //flush software
                    if (regkeySoftware != null)
                    {
                        regkeySoftware.Close();
                        regkeySoftware = null;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn("WMDSRegisterHelper.UpdateRegister(" + strRegPath + ")", ex);
            }
        }

        /// <summary>
        /// Returns an empty string when the product key is missing, and null when the key exists
        /// but has no Version value.
        /// </summary>
        public static string GetRegVersion()
        {
            string strRegPath = GetRegPath();
            strRegPath += @"\" + WMDSProductFactory.GetAppName();
            string strRegVersion = "";
            try
            {
                RegistryKey regkeyCompany = Registry.CurrentUser.OpenSubKey(strRegPath, false);
                if (regkeyCompany != null)
                {
                    // Opened read-only, so this only reads; a non-string Version value makes the
                    // cast throw, which is logged.
                    strRegVersion = (string)regkeyCompany.GetValue("Version");
                    regkeyCompany.Flush();
                    regkeyCompany.Close();
                    regkeyCompany = null;
                }
            }
            catch (Exception ex)
            {
                log.Warn("WMDSRegisterHelper.UpdateRegister(" + strRegPath + ")", ex);
            }

            return strRegVersion;
        }
    }
}
