/*
 * Carries one progress notification from ReceivingWorker: the device UID and the
 * DeploymentUserState that was passed to ReportProgress.
 */
using System.ComponentModel;
using WMDS.core.system.server.deployment.type;

namespace WMDS.core.system.server.deployment.work.receiving.data
{
    public class ReceivingChangedResult
    {
        public ReceivingChangedResult(string deviceUID,
                                    ProgressChangedEventArgs args)
        {
            DeviceUID = deviceUID;
            if (args != null)
            {
                // Null args or a null UserState leave the property null. A UserState of any other
                // type throws InvalidCastException.
                DeploymentUserState = (DeploymentUserState)args.UserState;
            }
        }

        public ReceivingChangedResult(string deviceUID,
                                DeploymentUserState state)
        {
            DeviceUID = deviceUID;
            DeploymentUserState = state;
        }

        public string DeviceUID { get; private set; }

        public DeploymentUserState DeploymentUserState { get; set; }

        public override string ToString()
        {
            return "[DeviceUID=" + DeviceUID + ","
                    + "DeploymentUserState=" + DeploymentUserState + "]";
        }
    }
}
