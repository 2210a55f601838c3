/*
 * Holds one device's pending send: the task, the target device, the processor and the pack, plus a
 * SendingCount that this class only stores. SendingDeviceWorkerDataCache finds running entries by
 * GetDeviceUID.
 */
using WMDS.core.data.obj.task;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;

namespace WMDS.core.system.server.deployment.work.sending.data
{
    public class SendingDeviceData
    {
        public Task Task { get; set; }

        public TransDevice TransDevice { get; set; }

        public ServerProcessor ServerProcessor { get; set; }

        public DeploymentPack DeploymentPack { get; set; }

        public int SendingCount { get; set; }

        public DeploymentPack GetDeploymentPack()
        {
            return DeploymentPack;
        }

        public string GetDeviceUID()
        {
            return WMDS.core.system.trans.help.DeviceInfoHelper
                                              .GetDeviceUID(TransDevice);
        }

        /// <summary>
        /// Gives null when no task is set.
        /// </summary>
        public string GetTaskUID()
        {
            if (Task != null)
            {
                return Task.TaskUID;
            }
            return null;
        }

        public override string ToString()
        {
            return "[Task=" + Task + ",TransDevice=" + TransDevice
                    + ",ServerProcessor=" + ServerProcessor
                    + ",DeploymentPack=" + DeploymentPack
                    + ",SendingCount=" + SendingCount
                    + "]";
        }
    }
}
