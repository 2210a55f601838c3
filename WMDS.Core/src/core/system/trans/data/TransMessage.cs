using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// A message for the device (TransDataType.TransMessage): a message task's text, or a device
    /// action (find my device, reboot, remote desktop), told apart by the task type.
    /// </summary>
    [Serializable]
    public class TransMessage : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransMessage));

        public int TaskType { get; set; }

        public string Message { get; set; }

        public int BeepCount { get; set; }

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
