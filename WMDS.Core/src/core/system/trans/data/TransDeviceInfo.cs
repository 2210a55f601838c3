using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// Device information for the device (TransDataType.TransDeviceInfo): the name edited for it.
    /// </summary>
    [Serializable]
    public class TransDeviceInfo : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransDeviceInfo));

        public string DeviceUID { get; set; }

        public string DeviceCustomName { get; set; }

        /// <summary>
        /// Null when the data cannot be deserialized; the error is logged.
        /// </summary>
        public new static TransDeviceInfo DeserializeEx(byte[] data)
        {
            try
            {
                return (TransDeviceInfo)new TransDeviceInfo().Deserialize<TransDeviceInfo>(data);
            }
            catch (Exception ex)
            {
                log.Warn("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
