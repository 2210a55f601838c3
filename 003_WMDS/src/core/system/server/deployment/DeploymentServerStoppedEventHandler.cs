using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment
{
    /// <summary>
    /// The server passes on a receiving worker's stop.
    /// </summary>
    public delegate void DeploymentServerStoppedEventHandler(DeploymentServer deploymentServer, ReceivingCompletedResult result);
}
