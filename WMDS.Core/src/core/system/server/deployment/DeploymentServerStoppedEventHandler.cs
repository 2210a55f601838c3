using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment
{
    /// <summary>
    /// The server's listener stopped (Stop was called).
    /// </summary>
    public delegate void DeploymentServerStoppedEventHandler(DeploymentServer deploymentServer, ReceivingCompletedResult result);
}
