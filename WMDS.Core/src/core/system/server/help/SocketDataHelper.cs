/*
 * Turns raw socket values from the WMDSSetting XML settings into byte counts, milliseconds and
 * option objects ready to apply to a socket. Each method reads the setting instance again on every
 * call. It then replaces out-of-range values with a floor, a cap or a default, so the result stays
 * usable when a value is zero or negative.
 */
using System.Net.Sockets;
using DorriLor.commons.help.file.setting;
using WMDS.core.setting;

namespace WMDS.core.system.server.help
{
    /// <summary>
    /// Reads the socket settings and clamps them into usable ranges. Sizes are configured in MB;
    /// the buffer sizes are the value multiplied by 1024*1024, the data size only by 1024.
    /// </summary>
    public class SocketDataHelper
    {
        public static int GetReceiveBufferSizeByte()
        {
            int receiveBufferSizeMB = AbstractXMLSetting<WMDSSetting>.GetInstance().ReceiveBufferSizeMB;
            // A value of zero or below gives 0, and anything above 1024 is capped at 1024, so the
            // largest result is 1024*1024*1024.
            if(receiveBufferSizeMB <= 0)
            {
                receiveBufferSizeMB = 0;
            }
            else if(receiveBufferSizeMB > 1024)//1GB
            {
                receiveBufferSizeMB = 1024;
            }
            return 1024*1024*receiveBufferSizeMB;
        }

        /// <summary>
        /// Uses the same clamping as the receive size. For example, 2000 becomes 1024 and gives
        /// 1073741824 bytes, while -5 gives 0.
        /// </summary>
        public static int GetSendBufferSizeByte()
        {
            int sendBufferSizeMB = AbstractXMLSetting<WMDSSetting>.GetInstance().SendBufferSizeMB;
            if(sendBufferSizeMB <= 0)
            {
                sendBufferSizeMB = 0;
            }
            else if(sendBufferSizeMB > 1024)//1GB
            {
                sendBufferSizeMB = 1024;
            }
            return 1024*1024*sendBufferSizeMB;
        }

        /// <summary>
        /// Unlike the buffer sizes, zero or below falls back to 8 instead of 0. So 0 gives 1024*8 =
        /// 8192, and 5000 is capped to 1024 and gives 1048576.
        /// </summary>
        public static int GetSendDataSizeByte()
        {
            int sendDataSizeMB = AbstractXMLSetting<WMDSSetting>.GetInstance().SendDataSizeMB;
            if(sendDataSizeMB <= 0)
            {
                sendDataSizeMB = 8;
            }
            else if(sendDataSizeMB > 1024)//1GB
            {
                sendDataSizeMB = 1024;
            }
            return 1024*sendDataSizeMB;
        }

        /// <summary>
        /// A negative value returns null, so no linger option is produced. Zero falls back to 3
        /// seconds and anything above 100 is capped, so 250 yields a LingerOption of 100 seconds.
        /// </summary>
        public static LingerOption GetLingerOption()
        {
            int lingerTimeSecond = AbstractXMLSetting<WMDSSetting>.GetInstance().LingerTimeSecond;
            if(lingerTimeSecond < 0)
            {
                return null;
            }
            else if(lingerTimeSecond == 0)
            {
                lingerTimeSecond = 3;
            }
            else if(lingerTimeSecond > 100)
            {
                lingerTimeSecond = 100;
            }
            try
            {
                // Any exception from the constructor is swallowed and null is returned, the same
                // result as the negative case.
                return new LingerOption(true,lingerTimeSecond);
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// Negative gives 0, and 0 falls back to 120 seconds, which gives 120000. Positive values
        /// are multiplied by 1000 with no cap, so 30 gives 30000.
        /// </summary>
        public static int GetSendTimeoutMillisecond()
        {
            int sendTimeoutSecond = AbstractXMLSetting<WMDSSetting>.GetInstance().SendTimeoutSecond;
            if(sendTimeoutSecond < 0)
            {
                return 0;
            }
            else if(sendTimeoutSecond == 0)
            {
                sendTimeoutSecond = 120;
            }
            return 1000*sendTimeoutSecond;
        }

        public static bool IsNoDelay()
        {
            // Only the exact value 1 enables the option; 0, 2 or any other value gives false.
            if(AbstractXMLSetting<WMDSSetting>.GetInstance().NoDelay == 1)
            {
                return true;
            }
            return false;
        }

        public static SocketKeepAliveInfo GetSocketKeepAliveInfo()
        {
            // Only a disabled flag of exactly 1 returns null; any other value keeps keep-alive on.
            if(AbstractXMLSetting<WMDSSetting>.GetInstance().TaskKeepAliveDisabled == 1)
            {
                return null;
            }
            int taskKeepAliveTimeSecond = AbstractXMLSetting<WMDSSetting>.GetInstance().TaskKeepAliveTimeSecond;
            int taskKeepAliveIntervalSecond = AbstractXMLSetting<WMDSSetting>.GetInstance().TaskKeepAliveIntervalSecond;
            // A zero or negative time or interval falls back to 20 seconds. With both unset, the
            // result holds 20000 for the time and 20000 for the interval.
            if(taskKeepAliveTimeSecond <= 0)
            {
                taskKeepAliveTimeSecond = 20;
            }
            if(taskKeepAliveIntervalSecond <= 0)
            {
                taskKeepAliveIntervalSecond = 20;
            }
            try
            {
                int KeepAliveTime = 1000*taskKeepAliveTimeSecond;
                int KeepAliveInterval = 1000*taskKeepAliveIntervalSecond;
                SocketKeepAliveInfo socketKeepAliveInfo = new SocketKeepAliveInfo();
                socketKeepAliveInfo.KeepAliveEnabled = true;
                socketKeepAliveInfo.KeepAliveTime = KeepAliveTime;
                socketKeepAliveInfo.KeepAliveInterval = KeepAliveInterval;
                return socketKeepAliveInfo;
            }
            catch
            {
            }
            return null;
        }
    }
}
