using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// A message for the device (TransDataType.TransMessage). Only its envelope is used so far.
    /// </summary>
    [Serializable]
    public class TransMessage : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransMessage));

        /// <summary>
        /// Null when the data cannot be deserialized; the error is logged.
        /// </summary>
        public new static TransMessage DeserializeEx(byte[] data)
        {
            try
            {
                return (TransMessage)new TransMessage().Deserialize<TransMessage>(data);
            }
            catch (Exception ex)
            {
                log.Warn("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
