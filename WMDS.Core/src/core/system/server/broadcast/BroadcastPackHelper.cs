/*
 * Builds the BroadcastPack that BroadcastServer.Start takes, a TransBroadcast that holds only the
 * server IP and port given here.
 */
using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.broadcast
{
    public class BroadcastPackHelper
    {
        public static BroadcastPack GetBroadcastPack(string serverIP, int serverPort)
        {
            BroadcastPack pack = new BroadcastPack();
            pack.TransBroadcast = new TransBroadcast();
            pack.TransBroadcast.ServerIP = serverIP;
            pack.TransBroadcast.ServerPort = serverPort;
            return pack;
        }
    }
}
