/*
 * Static helpers that read a device's UID and switch its deploying or receiving flag. Each change
 * is logged at debug level under that UID. Null devices are logged as warnings and ignored.
 * GetDeviceUID returns TransDevice.NO_UID for a null device, so every log line has some UID to
 * print.
 */
using log4net;
using System.Collections.Generic;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.trans.help
{
    public class DeviceInfoHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (DeviceInfoHelper));

        public static string GetDeviceUID(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                // Concatenating a null reference adds nothing, so this warning reads
                // "transDevice=)".
                log.Warn("No device is on GetDeviceUID(transDevice="+transDevice+")");
                return TransDevice.NO_UID;
            }
            return transDevice.DeviceUID;
        }

        /// <summary>
        /// PCD 設定工作狀態(部屬中)
        /// </summary>
        /// <param name="transDevice"></param>
        /// <param name="bDeploying"></param>
        public static void SetDeviceDeploying(TransDevice transDevice, bool bDeploying)
        {
            if (transDevice == null)
            {
                log.Warn("No device is on SetDeviceDeploying(transDevice="+transDevice+",bDeploying="+bDeploying+")");
                return;
            }

            // transDevice is known to be non-null here, so this returns its real DeviceUID.
            string deviceUID = GetDeviceUID(transDevice);
            log.Debug("[" + deviceUID + "]Set Deploying as " + bDeploying);
            transDevice.Deploying = bDeploying;
        }

        /// <summary>
        /// Returns how many devices had their flag set, which is the list's count. A null list logs
        /// a warning and returns 0. An empty list returns 0 without logging.
        /// </summary>
        public static int SetDeviceDeploying(List<TransDevice> transDeviceList, bool bDeploying)
        {
            if (transDeviceList == null)
            {
                log.Warn("No transDeviceList is on SetDeviceDeploying(transDeviceList=" + transDeviceList + ",bDeploying=" + bDeploying + ")");
                return 0;
            }

            int size = 0;
            foreach (TransDevice d in transDeviceList)
            {
                string deviceUID = GetDeviceUID(d);
                log.Debug("[" + deviceUID + "]Set Deploying as " + bDeploying);
                d.Deploying = bDeploying;
                size++;
            }
            return size;
        }

        /// <summary>
        /// PCD 設定工作狀態(傳輸中)
        /// </summary>
        /// <param name="transDevice"></param>
        /// <param name="bReceiving"></param>
        public static void SetDeviceReceiving(TransDevice transDevice, bool bReceiving)
        {
            if (transDevice == null)
            {
                log.Warn("No device is on SetDeviceReceiving(bReceiving=" + bReceiving + ")");
                return;
            }

            // The UID is looked up only for the debug line; the flag is set directly on the passed
            // device.
            string deviceUID = GetDeviceUID(transDevice);
            log.Debug("[" + deviceUID + "]Set Receiving as " + bReceiving);
            transDevice.Receiving = bReceiving;
        }
    }
}
