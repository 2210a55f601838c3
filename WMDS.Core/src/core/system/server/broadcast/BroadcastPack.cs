using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.broadcast
{
    /// <summary>
    /// What the broadcast server sends: the deployment server's address as TransBroadcast JSON.
    /// </summary>
    public class BroadcastPack
    {
        public TransBroadcast TransBroadcast { get; set; }

        public byte[] GetData()
        {
            return TransBroadcast.Serialize();
        }
    }
}
