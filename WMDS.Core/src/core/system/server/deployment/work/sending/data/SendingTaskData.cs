/*
 * Describes one task to deploy: the task, its target devices and the pack to send. Helpers read
 * deployment options from the task and fall back to defaults when the task or its options are
 * missing. CanStart checks that every target device is in a waiting state.
 */
using WMDS.core.data.obj.task;
using System.Collections.Generic;
using WMDS.core.system.trans;
using WMDS.core.system.trans.type;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.deployment.work.sending.data
{
    public class SendingTaskData
    {
        public SendingTaskData()
        {
            TransDeviceList = new List<TransDevice>();
        }

        public Task Task { get; set; }

        public List<TransDevice> TransDeviceList { get; set; }

        public DeploymentPack DeploymentPack { get; set; }

        /// <summary>
        /// Limit on devices deployed at once: 5 when Task or TaskOption is null, otherwise the
        /// task's configured value. That value is returned unchecked, so 0 or a negative number
        /// passes through.
        /// </summary>
        public int GetTaskDeployOnceMaxDeviceCount()
        {
            if (Task == null)
            {
                return 5;
            }

            if (Task.TaskOption == null)
            {
                return 5;
            }

            return Task.TaskOption.TaskDeployOnceMaxDeviceCount;
        }

        /// <summary>
        /// Serial transmission is the default when no task is set.
        /// </summary>
        public bool IsTransmissionSerial()
        {
            if (Task == null)
            {
                return true;
            }

            return Task.OptionTransmissionSerial;
        }

        /// <summary>
        /// A null or empty device list cannot start. Otherwise a single device that
        /// DeviceStatusTypeHelper does not see as waiting blocks the whole task.
        /// </summary>
        public bool CanStart()
        {
            if (TransDeviceList == null || TransDeviceList.Count == 0)
            {
                return false;
            }
            foreach (TransDevice transDevice in TransDeviceList)
            {

                if (!DeviceStatusTypeHelper.IsWaitStatus(transDevice))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Devices are joined with commas inside braces. A null item in the list throws
        /// NullReferenceException at item.ToString().
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("[Task=").Append(Task);

            sb.Append(",TransDeviceList={");
            if (TransDeviceList == null)
            {
                sb.Append("null}");
            }
            else
            {
                int index = 0;
                foreach (TransDevice item in TransDeviceList)
                {
                    if (index > 0)
                    {
                        sb.Append(",");
                    }
                    string sTransDeviceInfo = item.ToString();
                    sb.Append(sTransDeviceInfo);
                    index++;
                }
                sb.Append("}");
            }

            sb.Append(",DeploymentPack=").Append(DeploymentPack);

            sb.Append(",TaskDeployOnceMaxDeviceCount=")
                .Append(GetTaskDeployOnceMaxDeviceCount());

            sb.Append(",IsTransmissionSerial=")
                .Append(IsTransmissionSerial());

            sb.Append("]");

            return sb.ToString();
        }
    }
}
