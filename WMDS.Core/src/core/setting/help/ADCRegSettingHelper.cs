/*
 * Reads ADC information from a subkey under HKEY_CURRENT_USER whose path is
 * WMDSInfo.KEY_REG_ADC_PATH: whether the key exists, the folder path and the language. Every
 * public method opens the key through GetADCRegistryKey, reads at most one value, closes the key
 * and logs any exception as a warning instead of throwing. A missing key or a failure gives false
 * or null.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using WMDS.core;
using WMDS.core.setting;
using WMDS.info;

using log4net;


namespace WMDS.core.setting.help
{
    public class ADCRegSettingHelper
    {
        static private ILog log = LogManager.GetLogger(typeof(ADCRegSettingHelper));
        /// <summary>
        /// Names of the registry values read from the ADC key.
        /// </summary>
        static string Default_REG_ADC_TAG_PATH = "ADCFolder";
        static string Default_REG_ADC_TAG_LANGUAGE = "ADCLanguage";        
        #region Exists
        /// <summary>
        /// Opens the key only to test that it is there and closes it at once. A missing key or a
        /// caught exception both give false.
        /// </summary>
        public static Boolean Exists()
        {
            try
            {
                var key = ADCRegSettingHelper.GetADCRegistryKey();
                if (key != null)
                {
                    key.Close();
                    return true;
                }

            }
            catch (Exception ex)
            {
                log.Warn("ADCRegSettingHelper.FindADC()", ex);
            }
            return false;
        }
        #endregion
        #region GetADCPath
        /// <summary>
        /// The value is cast to string, so a value of another registry type throws inside the try,
        /// is logged and gives null. A missing value also gives null.
        /// </summary>
        public static string GetADCPath()
        {
            string path = null;

            try
            {
                var key = ADCRegSettingHelper.GetADCRegistryKey();
                if (key != null)
                {
                    path = (string)key.GetValue(Default_REG_ADC_TAG_PATH);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                log.Warn("ADCRegSettingHelper.GetADCPath()", ex);
            }
            return path;
        }
        #endregion
        #region GetADCLanguage
        /// <summary>
        /// Reads the ADCLanguage value and returns null on a missing key, a missing value or any
        /// exception, the same way GetADCPath does.
        /// </summary>
        public static string GetADCLanguage()
        {
            string language = null;
            try
            {
                var key = GetADCRegistryKey();
                if (key != null)
                {
                    language = (string)key.GetValue(Default_REG_ADC_TAG_LANGUAGE);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                log.Warn("ADCRegSettingHelper.GetADCLanguage()", ex);
            }
            return language;
        }
        #endregion
        /// <summary>
        /// OpenSubKey with one argument opens the key read-only and returns null when the subkey
        /// does not exist. Exceptions such as access denial are logged, and null is returned.
        /// </summary>
        private static RegistryKey GetADCRegistryKey()
        {
            try
            {
                return Registry.CurrentUser.OpenSubKey(WMDS.info.WMDSInfo.KEY_REG_ADC_PATH);
            }
            catch (Exception ex)
            {
                log.Warn("ADCRegSettingHelper.GetADCRegistryKey()", ex);
                return null;
            }
        }
    }
}
