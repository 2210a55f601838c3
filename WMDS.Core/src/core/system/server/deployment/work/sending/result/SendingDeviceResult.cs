/*
 * Reports the outcome of sending to one device, with stopped and failed flags. Its helpers read
 * and write the device's deployment fields and tolerate a missing TransDevice.
 */
using System;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.deployment.work.sending.result
{
    public class SendingDeviceResult
    {
        public Task Task { get; set; }

        public TransDevice TransDevice { get; set; }

        public bool DeviceStopped { get; set; }

        public bool DeviceFailed { get; set; }

        /// <summary>
        /// Returns the device's DeploymentProgress, or 0 when no device is set.
        /// </summary>
        public int GetLength()
        {
            if (TransDevice == null)
            {
                return 0;
            }

            return TransDevice.DeploymentProgress;
        }

        /// <summary>
        /// This setter and SetDeploymentError do nothing when no device is set.
        /// </summary>
        public void SetDeploymentEndedDate(DateTime dt)
        {
            if (TransDevice == null)
            {
                return;
            }

            TransDevice.DeploymentEndedDate = dt;
        }

        public void SetDeploymentError(bool bDeploymentError)
        {
            if (TransDevice == null)
            {
                return;
            }

            TransDevice.DeploymentError = bDeploymentError;
        }

        public override string ToString()
        {
            return "[Task=" + Task + ",TransDevice=" + TransDevice
                    + ",DeviceStopped=" + DeviceStopped.ToString()
                    + ",DeviceFailed=" + DeviceFailed.ToString()
                    + "]";
        }
    }
}
