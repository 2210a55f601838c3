using System.Net.Sockets;
using System.Windows.Forms;

using System.ComponentModel;//For SynchronizingObject

using WMDS.core.data;
using WMDS.core.system.server.deployment.work.receiving;
using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment.work
{
    /// <summary>
    /// These three handlers pass on worker results together with the ServerProcessor that raised
    /// them. Changed carries progress, while Stopped and Failed carry a completed result.
    /// </summary>
    public delegate void ServerProcessorChangedEventHandler(ServerProcessor serverProcessor, ReceivingChangedResult result);
    public delegate void ServerProcessorStoppedEventHandler(ServerProcessor serverProcessor, ReceivingCompletedResult result);
    public delegate void ServerProcessorFailedEventHandler(ServerProcessor serverProcessor, ReceivingCompletedResult result);
}
