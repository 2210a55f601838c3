/*
 * Finds and edits per-user registry entries of ClickOnce-installed applications. A product is
 * located by scanning the subkeys of the current user's Uninstall key for one whose DisplayName
 * equals the given product name exactly. The getters read a string value from that key and return
 * an empty string when the key is missing or the read fails. A separate path clears the
 * pending-deployment marker by writing binary data under a fixed per-user side-by-side
 * PackageMetadata key, matching subkeys by a product key substring. Failures are logged and
 * reported as empty strings or false rather than thrown.
 */
using System;
using log4net;
using System.Deployment.Application;
using System.Security.Policy;
using System.Security;
using Microsoft.Win32;

namespace WMDS.core.click_once.help
{
    /// <summary>
    /// ClickOnceRegHelper is a helper class of 'click once' registry help class.
    /// </summary>
    public class ClickOnceRegHelper
    {
        /// <summary>
        /// log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ClickOnceRegHelper));

        /// <summary>
        /// The PackageMetadataID enum is defined.
        /// </summary>
        enum PackageMetadataID
        {
            /// <summary>
            /// This is the only member; SetClickOncePackageMetadataRegistryKey maps it to the
            /// value-name fragment "!PendingDeployment" and returns false for any other value.
            /// </summary>
            PendingDeployment = 1,
        }

        /// <summary>
        /// The GetDisplayName method gets 'DisplayName'.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static string GetDisplayName(string productName)
        {
            // The result is never null for an existing key, because GetClickOnceAppRegistryKey
            // only returns a key whose DisplayName equals productName; a missing product gives an
            // empty string.
            return GetRegistryValue(productName, "DisplayName");
        }

        /// <summary>
        /// The GetDisplayVersion method gets 'DisplayVersion'.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static string GetDisplayVersion(string productName)
        {
            return GetRegistryValue(productName, "DisplayVersion");
        }

        /// <summary>
        /// The GetPublisherName method gets 'Publisher'.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static string GetPublisherName(string productName)
        {
            return GetRegistryValue(productName, "Publisher");            
        }

        /// <summary>
        /// The GetShortcutFileName method gets 'ShortcutFileName'.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static string GetShortcutFileName(string productName)
        {
            return GetRegistryValue(productName, "ShortcutFileName");            
        }

        /// <summary>
        /// The GetRegistryValue method gets registry value.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        /// <param name="keyName">keyName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        private static string GetRegistryValue(string productName, string keyName)
        {
            // Starts as empty, so a missing product key or a caught exception, such as a
            // non-string value failing the cast, returns "". A product key without the named value
            // returns null instead, because GetValue gives null and the cast passes it through.
            string value = "";

            try
            {
                RegistryKey registryKey = GetClickOnceAppRegistryKey(productName);
                if (registryKey != null)
                {
                    value = (string)registryKey.GetValue(keyName);

                    // GetClickOnceAppRegistryKey hands back an open key that this method owns and
                    // must close.
                    registryKey.Close();
                }

                registryKey = null;
            }
            catch (Exception ex)
            {
                log.Error("GetRegistryValue(productName=" + productName + ",keyName=" + keyName + ") Error!!", ex);
            }

            return value;
        }


        #region [SetRegistryValue]
        /// <summary>
        /// The SetRegistryValue method sets registry value.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        /// <param name="keyName">keyName (IN)</param>
        /// <param name="value">value (IN)</param>
        ///
        /// <returns>result (out)</returns>
        private static bool SetRegistryValue(string productName, string keyName, string value)
        {
            bool ret = false;

            // Check
            if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(productName))
            {
                return ret;
            }

            if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(keyName))
            {
                return ret;
            }

            // RegistryKey.SetValue throws on a null value, so null is stored as an empty string.
            if (value == null)
            {
                value = "";
            }

            try
            {
                RegistryKey registryKey = GetClickOnceAppRegistryKey(productName);
                if (registryKey != null)
                {
                    // A string argument is stored as a REG_SZ value and replaces any existing
                    // value of that name.
                    registryKey.SetValue(keyName, value);
                    ret = true;

                    registryKey.Close();
                }

                registryKey = null;
            }
            catch (Exception ex)
            {
                log.Error("SetRegistryValue(productName=" + productName + ",keyName=" + keyName + ",value=" + value + ") Error!!", ex);
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// The GetClickOnceAppRegistryKey method gets registryKey for clickOnceApp.
        /// </summary>
        ///
        /// <param name="productName">productName (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static RegistryKey GetClickOnceAppRegistryKey(string productName)
        {
            if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(productName))
            {
                return null;
            }
            
            RegistryKey netRoot = Registry.CurrentUser;
            try
            {
                // The key is opened with write access. If the key is missing, OpenSubKey returns
                // null and the method returns null below.
                netRoot = netRoot.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", true);
            }
            catch { }

            if (netRoot == null)
            {
                return null;
            }

            // Scans subkeys in registry enumeration order and returns the first whose DisplayName
            // equals productName by ordinal, case-sensitive comparison; for example, "App" matches
            // neither "app" nor "App 2".
            foreach (string subKeyName in netRoot.GetSubKeyNames())
            {
                RegistryKey registryKeyProduct = netRoot.OpenSubKey(subKeyName, true);
                if (registryKeyProduct != null)
                {
                    // DisplayName
                    string strDisplayName = (string)registryKeyProduct.GetValue("DisplayName");
                    if (strDisplayName != null)
                    {
                        if (strDisplayName.Equals(productName))
                        {
                            // The returned key is open with write access, and the caller must
                            // close it.
                            return registryKeyProduct;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The ClearClickOncePendingDeploymentRegistryKey method clears ClickOnce PendingDeployment RegistryKey.
        /// </summary>
        ///
        /// <param name="productKey">productKey (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static bool ClearClickOncePendingDeploymentRegistryKey(string productKey)
        {
            // Delegates with a fixed two-byte array as the new binary data for the first value
            // whose name contains "!PendingDeployment".
            return SetClickOncePackageMetadataRegistryKey(productKey, ClickOnceRegHelper.PackageMetadataID.PendingDeployment, new byte[] {0x00, 0x00});
        }

        /// <summary>
        /// The SetClickOncePackageMetadataRegistryKey method sets ClickOnce package metadata registry key.
        /// </summary>
        ///
        /// <param name="productKey">productKey (IN)</param>
        /// <param name="packageMetadataID">packageMetadataID (IN)</param>
        /// <param name="value">value (IN)</param>
        ///
        /// <returns>result (out)</returns>
        private static bool SetClickOncePackageMetadataRegistryKey(string productKey, ClickOnceRegHelper.PackageMetadataID packageMetadataID, byte[] value)
        {
            if (!DorriLor.commons.help.StringHelper.IsNullOrEmpty(productKey))
            {
                // Opened with write access under the current user's classes; if this fixed key
                // does not exist, the method returns false.
                RegistryKey regRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\Software\Microsoft\Windows\CurrentVersion\Deployment\SideBySide\2.0\PackageMetadata\{2ec93463-b0c3-45e1-8364-327e96aea856}_{3f471841-eef2-47d6-89c0-d028f03a4ad5}", true);
                if (regRoot == null)
                {
                    return false;
                }


                string[] subkeyNames = regRoot.GetSubKeyNames();
                if (subkeyNames == null)
                {
                    return false;
                }

                foreach (string subkeyName in subkeyNames)
                {
                    if (subkeyName != null)
                    {
                        // Subkeys are matched by substring, not equality, so a short productKey
                        // can match several subkeys. They are tried in enumeration order until one
                        // write succeeds.
                        if (subkeyName.IndexOf(productKey) >= 0)
                        {
                            RegistryKey subregRoot = regRoot.OpenSubKey(subkeyName, true);
                            if (subregRoot != null)
                            {
                                string[] valueNames = subregRoot.GetValueNames();
                                if (valueNames != null)
                                {
                                    string subValueName = "";
                                    // The switch only maps the enum to a value-name fragment. An
                                    // undefined enum value returns false at the first matching
                                    // subkey that has values.
                                    switch (packageMetadataID)
                                    {
                                        case (ClickOnceRegHelper.PackageMetadataID.PendingDeployment):
                                            subValueName = "!PendingDeployment";
                                            break;

                                        default:
                                            return false;
                                    }

                                    foreach (string valueName in valueNames)
                                    {
                                        if (valueName != null)
                                        {
                                            if (valueName.IndexOf(subValueName) >= 0)
                                            {
                                                try
                                                {
                                                    // Writes the bytes as REG_BINARY and stops at the
                                                    // first success, with value names also matched by
                                                    // substring. A failed write is logged, and the
                                                    // search continues with the next matching value or
                                                    // subkey.
                                                    subregRoot.SetValue(valueName, value, RegistryValueKind.Binary);
                                                    return true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    log.Error("SetValue(valueName=" + valueName + ",value) Error!!", ex);
                                                }
                                            }
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }
            }

            // Reached when productKey is empty, or when no matching subkey holds a matching value
            // that could be written.
            return false;
        }        
    }
}
