/*
 * Looks for a connected partner device by reading the partner entries under the current user's
 * Windows CE Services registry key. An entry matches when its DeviceManufacturer equals the
 * expected name, ignoring case, or when its DeviceModel exactly equals an entry of
 * DeviceModelList. If neither matches, its DisplayName is tested against the same list. The first
 * matching entry decides the result: its PnPDeviceId with a fixed device-path prefix, or null when
 * it has none.
 */
using Microsoft.Win32;
using System;
using DorriLor.commons.help;

namespace DorriLor.help
{
    public class USBHelper
    {
        /// <summary>
        /// These names are compared with == against registry strings, so matching is exact and
        /// case-sensitive.
        /// </summary>
        static string[] DeviceModelList = { "CPT9700", "CP55", "9200","CP60"};
        static string RegWindowsCcServicesPath = @"Software\Microsoft\Windows CE Services\Partners";

        /// <summary>
        /// Returns true only when a matching partner entry has a non-empty PnPDeviceId.
        /// </summary>
        public static bool CipherLabDeviceConnected()
        {
            string PnPDeviceId = GetPnPDeviceId();
            if (string.IsNullOrEmpty(PnPDeviceId)) return false;
            
            return true;
        }
        
        private static string GetPnPDeviceId()
        {
            if (DeviceModelList == null) return null;
            if (DeviceModelList.Length <= 0) return null;


            // A missing Partners key means no device, so null is returned.
            RegistryKey registryKeys = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegWindowsCcServicesPath);
            if (registryKeys == null) return null;

            registryKeys.Flush();

            string[] subKeyNames = registryKeys.GetSubKeyNames();
            if ((subKeyNames == null) || (subKeyNames.Length <= 0)) return null;

            foreach (string _subKeyName in subKeyNames)
            {
                RegistryKey registryKey = registryKeys.OpenSubKey(_subKeyName);

                if (registryKey != null)
                {
                    // count only records whether any test matched this entry, and it starts at
                    // zero for each subkey.
                    int count = 0;
                    string DeviceManufacturer = (string)registryKey.GetValue("DeviceManufacturer");
                    if ((!string.IsNullOrEmpty(DeviceManufacturer)) && (DeviceManufacturer.ToLower().Equals("cipherlab")))
                    {
                        count = count + 1;
                    }

                    string DeviceModel = (string)registryKey.GetValue("DeviceModel");
                    if (!string.IsNullOrEmpty(DeviceModel))
                    {
                        foreach (string model in DeviceModelList)
                        {
                            if (model == DeviceModel)
                            {
                                count = count + 1;
                                break;
                            }
                        }
                    }

                    // DisplayName is checked only when neither the manufacturer nor the model
                    // matched.
                    if (count == 0)
                    {
                        string DisplayName = (string)registryKey.GetValue("DisplayName");
                        if (!string.IsNullOrEmpty(DisplayName))
                        {
                            foreach (string model in DeviceModelList)
                            {
                                if (model == DisplayName)
                                {
                                    count = count + 1;
                                    break;
                                }
                            }
                        }
                    }

                    // The first matching entry ends the search; entries after it are not examined.
                    if (count > 0)
                    {
                        string PnPDeviceId = (string)registryKey.GetValue("PnPDeviceId");
                        if (string.IsNullOrEmpty(PnPDeviceId))
                        {
                            return null;
                        }
                        else
                        {
                            // Removing every occurrence of the prefix and then prepending it
                            // leaves exactly one copy at the front, so both "abc" and the prefixed
                            // "abc" become the prefix followed by "abc".
                            PnPDeviceId = PnPDeviceId.Replace(@"\\?\activesyncwpdenumerator", "");
                            PnPDeviceId = @"\\?\activesyncwpdenumerator" + PnPDeviceId;
                            return PnPDeviceId;
                        }
                    }
                }
            }

            return null;
        }
    }
}
