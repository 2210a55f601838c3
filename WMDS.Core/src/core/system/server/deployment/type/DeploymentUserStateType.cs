/*
 * Deployment user states; the implicit values give DeploymentPackRead 1 and DeploymentPackSent 2.
 */
namespace WMDS.core.system.server.deployment.type
{   
    public enum DeploymentUserStateType
    {
        Unknown = 0,
        DeploymentPackRead,
        DeploymentPackSent,
    }
}
