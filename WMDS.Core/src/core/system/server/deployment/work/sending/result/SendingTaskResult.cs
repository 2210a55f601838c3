/*
 * Collects the outcome of a task send: the task, the devices involved, whether the task stopped or
 * failed, and the UID of the last device worked on. The constructor starts with no task, an empty
 * device list and both flags false; LastWorkedDeviceUID starts null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.deployment.work.sending.result
{
    public class SendingTaskResult
    {
        public SendingTaskResult()
        {
            Task = null;
            TransDeviceList = new List<TransDevice>();
            TaskStopped = false;
            Failed = false;
        }

        public Task Task { get; set; }

        public List<TransDevice> TransDeviceList { get; set; }

        public bool TaskStopped { get; set; }

        public bool Failed { get; set; }

        public string LastWorkedDeviceUID { get; set; }

        /// <summary>
        /// Lists devices the same way as SendingTaskData, leaves out LastWorkedDeviceUID, and
        /// labels Failed as TaskFailed. A null item in the list throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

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

            sb.Append(",TaskStopped=").Append(TaskStopped);

            sb.Append(",TaskFailed=").Append(Failed);

            sb.Append("]");

            return sb.ToString();
        }
    }
}
