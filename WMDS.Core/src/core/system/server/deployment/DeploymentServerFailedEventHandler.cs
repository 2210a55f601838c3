using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment
{
    /// <summary>
    /// The server's listener failed; a device's connection ending is a Disconnected pack instead.
    /// </summary>
    public delegate void DeploymentServerFailedEventHandler(DeploymentServer deploymentServer, ReceivingCompletedResult result);
}
