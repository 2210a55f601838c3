/*
 * Reads the MDS installation folder and language from the current user's registry key named by
 * WMDSInfo.KEY_REG_MDS_PATH. Each public method opens that key through GetMDSRegistryKey, reads
 * one value and closes the key again, so no handle is kept between calls. Errors are logged, and
 * the methods return false or null instead of throwing.
 */
using System;
using Microsoft.Win32;
using WMDS.info;
using log4net;

namespace WMDS.core.setting.help
{
    public class MDSRegSettingHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MDSRegSettingHelper));

        /// <summary>
        /// Registry value names read under the MDS key.
        /// </summary>
        private static string Default_REG_MDS_TAG_PATH = "MDSFolder";
        private static string Default_REG_MDS_TAG_LANGUAGE = "MDSLanguage";

        /// <summary>
        /// True only when the key can be opened; the values inside are not checked.
        /// </summary>
        public static bool Exists()
        {
            try
            {
                //open sub key
                RegistryKey regkeyProduct = GetMDSRegistryKey();
                if (regkeyProduct != null)
                {
                    //close sub key
                    regkeyProduct.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Warn("MDSRegSettingHelper.FindMDS()", ex);
            }

            //not found
            return false;
        }

        //get mds url from registry
        public static string GetMDSPath()
        {
            // Returns null when the key or the value is missing. A non-string value makes the cast
            // throw, which is caught and also gives null.
            string retUrlPath = null;
            try
            {
                //open sub key
                RegistryKey regkeyProduct = GetMDSRegistryKey();
                ////DataPath
                if (regkeyProduct != null)
                {
                    retUrlPath = (string)regkeyProduct.GetValue(Default_REG_MDS_TAG_PATH);
                    //close sub key
                    regkeyProduct.Close();
                }
            }
            catch (Exception ex)
            {
                log.Warn("MDSRegSettingHelper.GetMDSPath()", ex);
            }

            return retUrlPath;
        }


        //get MDS Language from registry
        public static string GetMDSLanguage()
        {
            string retLanguageName = null;
            try
            {
                //open sub key
                RegistryKey regkeyProduct = GetMDSRegistryKey();
                ////get Language Name
                if (regkeyProduct != null)
                {
                    // Same rules as GetMDSPath: null for a missing key or value, or a non-string
                    // value.
                    retLanguageName = (string)regkeyProduct.GetValue(Default_REG_MDS_TAG_LANGUAGE);
                    //close sub key
                    regkeyProduct.Close();
                }
            }
            catch (Exception ex)
            {
                log.Warn("MDSRegSettingHelper.GetMDSLanguage()", ex);
            }

            return retLanguageName;
        }

        //Open registry product key
        private static RegistryKey GetMDSRegistryKey()
        {
            try
            {
                // OpenSubKey returns null when the key does not exist; it is opened read-only, and
                // the caller must close it.
                return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(WMDSInfo.KEY_REG_MDS_PATH);
            }
            catch (Exception ex)
            {
                log.Warn("MDSRegSettingHelper.GetMDSRegistryKey()", ex);
            }

            return null;
        }
    }
}
