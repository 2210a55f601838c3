using System;
using System.Windows.Forms;

namespace MidaNor.core.mds_adc.declare
{
    public class RemoteDesktopDescription
    {
        public static int RemoteDesktopListCount = 1;

        /// <summary>
        /// The defaults keep every string property non-null, and a new entry starts with remote
        /// desktop not running.
        /// </summary>
        public RemoteDesktopDescription()
        {
            IP = "0.0.0.0";
            IsRunRemoteDesktop = false;
            DeviceName = String.Empty;
            DeviceUID = String.Empty;
            Port = String.Empty;
        }

        public String IP { get; set; }
        public Boolean IsRunRemoteDesktop { get; set; }
        public String DeviceName { get; set; }
        public String DeviceUID { get; set; }
        public String Port { get; set; }
    }
}
