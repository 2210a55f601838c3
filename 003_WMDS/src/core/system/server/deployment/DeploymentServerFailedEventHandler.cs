using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment
{
    /// <summary>
    /// The server passes on a receiving worker's failure.
    /// </summary>
    public delegate void DeploymentServerFailedEventHandler(DeploymentServer deploymentServer, ReceivingCompletedResult result);
}
