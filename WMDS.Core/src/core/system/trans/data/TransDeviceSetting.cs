using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// Settings for the device (TransDataType.TransDeviceSetting). Only its envelope is used so far.
    /// </summary>
    [Serializable]
    public class TransDeviceSetting : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransDeviceSetting));

        /// <summary>
        /// Null when the data cannot be deserialized; the error is logged.
        /// </summary>
        public new static TransDeviceSetting DeserializeEx(byte[] data)
        {
            try
            {
                return (TransDeviceSetting)new TransDeviceSetting().Deserialize<TransDeviceSetting>(data);
            }
            catch (Exception ex)
            {
                log.Warn("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
