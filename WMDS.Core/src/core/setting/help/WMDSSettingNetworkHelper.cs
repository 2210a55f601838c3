/*
 * Derives a broadcast address from an IPv4 string by keeping the first three octets and setting
 * the last to 255, which matches a /24 subnet only. Example: a.b.c.d becomes a.b.c.255.
 * ToBroadcastIPString formats the result as dotted text.
 */
using System;
using DorriLor.commons.help;
using System.Net.NetworkInformation;

using log4net;

namespace WMDS.core.setting.help
{
    public class WMDSSettingNetworkHelper
    {
        /// <summary>
        /// When IpHelper.ToIPArray returns null, the result of IpHelper.NewEmptyIP is returned
        /// unchanged.
        /// </summary>
        public static int[] ToBroadcastIP(string ip)
        {
            int[] broadcast = IpHelper.NewEmptyIP();
            ////1. parse Ip String to Number
            int[] ipArray = IpHelper.ToIPArray(ip);
            if(ipArray == null)
            {
                return broadcast;
            }

            ////2. calc the subnet
            try
            {
                // If the parsed array has fewer than three entries, the index error is swallowed
                // and the octets filled so far are kept.
                broadcast[0] = ipArray[0];
                broadcast[1] = ipArray[1];
                broadcast[2] = ipArray[2];
                broadcast[3] = 255;
            }
            catch
            {
            }

            return broadcast;
        }
        public static string ToBroadcastIPString(string ip)
        {

            // Fallback text, returned when no four-part address is available.
            string broadcastIP = "0.0.0.0";
            int[] broadcast = ToBroadcastIP (ip);
            // Guards the four index reads below against a null or short array.
            if(broadcast == null || broadcast.Length < 4)
            {
                return broadcastIP;
            }
            try
            {
                broadcastIP = StringHelper.Format("{0:0}.{1:0}.{2:0}.{3:0}", broadcast[0], broadcast[1], broadcast[2], broadcast[3]);
            }
            catch
            {
            }
            return broadcastIP;
        
        }
    }
}
