using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// A single file for the device (TransDataType.TransFile). Only its envelope is used so far.
    /// </summary>
    [Serializable]
    public class TransFile : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransFile));

        /// <summary>
        /// Null when the data cannot be deserialized; the error is logged.
        /// </summary>
        public new static TransFile DeserializeEx(byte[] data)
        {
            try
            {
                return (TransFile)new TransFile().Deserialize<TransFile>(data);
            }
            catch (Exception ex)
            {
                log.Warn("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
