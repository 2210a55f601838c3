/*
 * Converts WiFiSecurityType values to and from integers and display names, and lists the WPA
 * choices as KeyNameItem entries whose ID is the enum's integer value.
 */
using System;
using System.Collections.Generic;

namespace DorriLor.commons.type
{
    public class WiFiSecurityTypeHelper
    {
        public static WiFiSecurityType ToWiFiSecurityType(String value)
        {
            int intValue = 0;
            try
            {
                // Text that does not parse leaves 0, and null converts to 0; the int overload then
                // decides.
                intValue = Convert.ToInt32(value);
            }
            catch
            {
            }
            return ToWiFiSecurityType(intValue);
        }

        public static WiFiSecurityType ToWiFiSecurityType(int value)
        {
            // Only the two WPA modes map through; every other integer becomes None.
            switch (value)
            {
                case (int)WiFiSecurityType.WPA_Personal:
                    return WiFiSecurityType.WPA_Personal;
                case (int)WiFiSecurityType.WPA2_Personal:
                    return WiFiSecurityType.WPA2_Personal;
                default:
                    return WiFiSecurityType.None;
            }
        }

        public static String GetWiFiSecurityTypeName(WiFiSecurityType wifiSecuritytype)
        {
            switch (wifiSecuritytype)
            {
                case WiFiSecurityType.WPA_Personal:
                    return "WPA-Personal";
                case WiFiSecurityType.WPA2_Personal:
                    return "WPA2-Personal";
                default:
                    // None and unknown values get an empty name.
                    return "";
            }
        }

        public static commons.help.data.KeyNameItem GetWiFiSecurityTypeItem(WiFiSecurityType wifiSecuritytype)
        {
            commons.help.data.KeyNameItem item = new commons.help.data.KeyNameItem();
            item.ID = (int)wifiSecuritytype;
            item.Name = GetWiFiSecurityTypeName(wifiSecuritytype);
            return item;
        }

        public static List<commons.help.data.KeyNameItem> GetWiFiSecurityTypeList()
        {
            List<commons.help.data.KeyNameItem> list = new List<commons.help.data.KeyNameItem>();
            // The list leaves out None, so only the two WPA modes are offered, in this order.
            list.Add(GetWiFiSecurityTypeItem(WiFiSecurityType.WPA_Personal));
            list.Add(GetWiFiSecurityTypeItem(WiFiSecurityType.WPA2_Personal));

            return list;
        }
    }
}
