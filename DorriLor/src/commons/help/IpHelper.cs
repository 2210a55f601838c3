/*
 * Parses and checks dotted IPv4 text. ToIPArray splits on '.' and converts exactly four parts to
 * integers, and IsIP adds a 0–255 range check on each part. IsNullOrEmpty builds on IsIP and also
 * treats two fixed literal address strings as empty.
 */
using System;

namespace DorriLor.commons.help
{
    public class IpHelper
    {
        public static int[] NewEmptyIP()
        {
            int[] array = new int[4];
            return array;
        }

        /// <summary>
        /// 将IP地址串转成整数数组
        /// 格式为xxx.xxx.xxx.xxx
        /// </summary>
        /// <param name="sLocalIP"></param>
        /// <returns></returns>
        public static int[] ToIPArray(String sLocalIP)
        {
            if (StringHelper.IsNullOrEmpty(sLocalIP))
            {
                return null;
            }
            String[] array = sLocalIP.Split('.');
            if (array == null)
            {
                return null;
            }
            // Any part count other than four gives null. Conversion failures, such as non-digits
            // or an empty part like the one in "1..2.3", are caught and also give null.
            if (array.Length == 4)
            {
                try
                {
                    int[] iarray = IpHelper.NewEmptyIP();
                    iarray[0] = Convert.ToInt32(array[0]);
                    iarray[1] = Convert.ToInt32(array[1]);
                    iarray[2] = Convert.ToInt32(array[2]);
                    iarray[3] = Convert.ToInt32(array[3]);
                    return iarray;
                }
                catch (Exception)
                {

                }
            }
            return null;
        }

        public static bool IsIP(String sLocalIP)
        {
            if (StringHelper.IsNullOrEmpty(sLocalIP))
            {
                return false;
            }
            int[] iarray = IpHelper.ToIPArray(sLocalIP);
            if (iarray == null)
            {
                return false;
            }
            foreach (int part in iarray)
            {
                if (part < 0 || part > 255)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsNullOrEmpty(String ip)
        {
            if (StringHelper.IsNullOrEmpty(ip))
            {
                return true;
            }
            if (ip.Equals("0.0.0.0"))
            {
                return true;
            }
            if (ip.Equals("0.0.0.255"))
            {
                return true;
            }
            // Any text that is not a valid dotted quad is also reported as empty, so callers get
            // true for malformed input.
            if (!IsIP(ip))
            {
                return true;
            }
            return false;
        }
    }
}
