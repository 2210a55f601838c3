/*
 * Static helpers that find the host's IPv4 addresses by a DNS lookup of its own name. They also
 * check whether a given address string is one of those addresses, build an address string from a
 * local IP with chosen octets replaced, and return the machine name.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace DorriLor.help
{
    public class NetworkHelper
    {
        public static List<IPAddress> GetLocalIP() {
            try
            {
                string hostName = Dns.GetHostName();
                IPAddress[] ipAddresses = Dns.GetHostAddresses(hostName);
                List<IPAddress> iPAddressList = new List<IPAddress>();
                foreach (IPAddress ipAddress in ipAddresses)
                {
                    // Keeps only IPv4 addresses by comparing address family names; IPv6 entries
                    // are dropped.
                    if (ipAddress.AddressFamily.ToString() == AddressFamily.InterNetwork.ToString())
                    {
                        iPAddressList.Add(ipAddress);
                    }
                }
                return iPAddressList;
            }
            catch (Exception) {
                // Null signals a failed lookup, unlike an empty list, which means no IPv4 address
                // was found.
                return null;
            }
        }
        public static List<string> GetLocalIPStringList() {
            List<IPAddress> IPAddresses = GetLocalIP();
            if (IPAddresses == null) {
                return null;
            }
            List<string> sList = new List<string>();
            foreach (IPAddress iPAddress in IPAddresses) {
                sList.Add(iPAddress.ToString());
            }
            return sList;
        }
        public static string GetNetworkSegment(string sLocalIP, string sUseString1, string sUseString2, string sUseString3, string sUseString4) {
            if (string.IsNullOrEmpty(sLocalIP)) {
                sLocalIP = "0.0.0.0";
            }
            string[] ipAddresses = sLocalIP.Split('.');
            string sNetworkSegment = "";
            sNetworkSegment += string.IsNullOrEmpty(sUseString1) ? ipAddresses[0] : sUseString1;
            sNetworkSegment += ".";
            sNetworkSegment += string.IsNullOrEmpty(sUseString2) ? ipAddresses[1] : sUseString2;
            sNetworkSegment += ".";
            sNetworkSegment += string.IsNullOrEmpty(sUseString3) ? ipAddresses[2] : sUseString3;
            sNetworkSegment += ".";
            sNetworkSegment += string.IsNullOrEmpty(sUseString4) ? ipAddresses[3] : sUseString4;
            return sNetworkSegment;
        }
        public static bool Exists(string sLocalIP) {
            if (string.IsNullOrEmpty(sLocalIP)) {
                return false;
            }
            List<string> sLocalIPList = GetLocalIPStringList();
            if (sLocalIPList == null) {
                return false;
            }
            foreach (string s in sLocalIPList) {
                // Exact string match, so the input must be formatted the way IPAddress.ToString
                // formats addresses; extra leading zeros would not match.
                if (s == sLocalIP) {
                    return true;
                }
            }
            return false;
        }
        public static string GetLocalName() {
            return System.Environment.MachineName;
        }
    }
}
