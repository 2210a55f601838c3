/*
 * Handler signature reporting a receiving change from a given DeploymentServer.
 */
using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.Deployment
{
    public delegate void DeploymentServerChangedEventHandler(DeploymentServer deploymentServer, ReceivingChangedResult result);
}
