/*
 * Holds the server IP and port returned during discovery and rebuilds an instance from received
 * bytes. When those bytes cannot be read, DeserializeEx logs a warning and returns null instead of
 * throwing.
 */
using System;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// 廣播資訊，MDS Agent 會透過廣播資訊去找 MDS Server，一旦找到則返還回應後往後連線使用
    /// </summary>
    [Serializable]
    public class TransBroadcast : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof (TransBroadcast));
        public string ServerIP { get; set; }
        public int ServerPort { get; set; }

        public override string ToString()
        {
            return
                "[" +
                    "ServerIP=" + ServerIP +
                    ",ServerPort=" + ServerPort +
                "]";
        }

        /// <summary>
        /// A throwaway instance is used only to reach the generic Deserialize; callers must handle
        /// a null result.
        /// </summary>
        public new static TransBroadcast DeserializeEx(byte[] data)
        {
            try
            {
                var result = new TransBroadcast();
                return (TransBroadcast)result.Deserialize<TransBroadcast>(data);
            }
            catch (Exception ex)
            {
                log.Warn("DeserializeEx Error!!", ex);
            }
            return null;
        }
    }
}
