using System;
using System.Net.Sockets;
using log4net;
using WMDS.core.system.trans;

namespace WMDS.core.server.help
{
    /// <summary>
    /// Sends the keep-alive ping: a bare command head with no pack type and no data, which the
    /// device reads and skips.
    /// </summary>
    public class SocketServerHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SocketServerHelper));

        /// <summary>
        /// A ping that cannot be sent closes the socket, so the connection's receiving worker ends
        /// and the device is reported as disconnected.
        /// </summary>
        public static bool SendPing(string deviceUID, Socket socket)
        {
            if (socket == null)
            {
                return false;
            }
            byte[] head = new DeploymentPack().GetCommandHead(-1, null, -1);
            try
            {
                socket.Send(head, SocketFlags.None);
                log.Debug("[" + deviceUID + "]Sent ping");
                return true;
            }
            catch (Exception ex)
            {
                log.Info("[" + deviceUID + "]Cannot send ping, close the connection", ex);
                socket.Close();
                return false;
            }
        }
    }
}
