/*
 * Maps WiFiEncryptionType values to and from integers and display names. It also builds the
 * KeyNameItem list of encryption choices for a given WiFiSecurityType. Parsing goes from text to
 * int to enum, with None as the fallback.
 */
using System;
using System.Collections.Generic;

namespace DorriLor.commons.type
{
    public class WiFiEncryptionTypeHelper
    {
        public static WiFiEncryptionType ToWiFiEncryptionType(String value)
        {
            int intValue = 0;
            try
            {
                // Text that does not parse leaves 0, and the int overload then decides. Null text
                // converts to 0 without throwing.
                intValue = Convert.ToInt32(value);
            }
            catch
            {
            }
            return ToWiFiEncryptionType(intValue);
        }

        public static WiFiEncryptionType ToWiFiEncryptionType(int value)
        {
            // Only WEP, TKIP and AES map through; any other integer becomes None.
            switch (value)
            {
                case (int)WiFiEncryptionType.WEP:
                    return WiFiEncryptionType.WEP;
                case (int)WiFiEncryptionType.TKIP:
                    return WiFiEncryptionType.TKIP;
                case (int)WiFiEncryptionType.AES:
                    return WiFiEncryptionType.AES;
                default:
                    return WiFiEncryptionType.None;
            }
        }

        public static String GetWiFiEncryptionTypeName(WiFiEncryptionType wifiEncryptionType)
        {
            switch (wifiEncryptionType)
            {
                case WiFiEncryptionType.WEP:
                    return "WEP";
                case WiFiEncryptionType.TKIP:
                    return "TKIP";
                case WiFiEncryptionType.AES:
                    return "AES";
                default:
                    // None and any other value get an empty name.
                    return "";
            }
        }

        public static commons.help.data.KeyNameItem GetWiFiEncryptionTypeItem(WiFiEncryptionType wifiEncryptionType)
        {
            // The parameterless constructor is used, so Name is set as given, which is "" for
            // None.
            commons.help.data.KeyNameItem item = new commons.help.data.KeyNameItem();
            item.ID = (int)wifiEncryptionType;
            item.Name = GetWiFiEncryptionTypeName(wifiEncryptionType);
            return item;
        }

        public static List<commons.help.data.KeyNameItem> GetWiFiEncryptionTypeList(WiFiSecurityType wifiSecuritytype)
        {
            List<commons.help.data.KeyNameItem> list = new List<commons.help.data.KeyNameItem>();
            switch (wifiSecuritytype)
            {
                // Both WPA modes offer TKIP and AES. Every other security type, None included,
                // offers None and WEP.
                case WiFiSecurityType.WPA_Personal:
                case WiFiSecurityType.WPA2_Personal:
                    {
                        list.Add(GetWiFiEncryptionTypeItem(WiFiEncryptionType.TKIP));
                        list.Add(GetWiFiEncryptionTypeItem(WiFiEncryptionType.AES));
                        break;
                    }
                default:
                    {
                        list.Add(GetWiFiEncryptionTypeItem(WiFiEncryptionType.None));
                        list.Add(GetWiFiEncryptionTypeItem(WiFiEncryptionType.WEP));
                        break;
                    }
            }
            return list;
        }
    }
}
