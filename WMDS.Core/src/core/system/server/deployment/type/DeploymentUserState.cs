/*
 * Pairs a state kind with the deployment pack it concerns. ReceivingWorker builds one for each
 * finished pack and reports it as progress user state.
 */
using WMDS.core.system.trans;

namespace WMDS.core.system.server.deployment.type
{
    public class DeploymentUserState
    {
        public DeploymentUserStateType Type { get; set; }

        public DeploymentPack DeploymentPack { get; set; }

        public override string ToString()
        {
            return "["
                    + "Type=" + Type + ","
                    + "DeploymentPack=" + DeploymentPack
                    + "]";
        }
    }
}
