/*
 * Records one device's entry in a task: its UID, an edited custom name, and creation and
 * deployment times. IsDeployed treats a deployment as current only for five minutes after
 * DeployedDate. The UID comparisons treat null as empty.
 */
using System;

namespace WMDS.core.data.obj
{
    public class TaskDeviceInfo
    {
        public string DeviceUID { get; set; }
        public string EditDeviceCustomName { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime DeployedDate { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Only the custom name is reset. The UID and both dates are kept.
            this.EditDeviceCustomName = "";
        }

        public bool IsDeployed()
        {
            // DateTime.MinValue is the default for an unset DeployedDate and means the device was
            // never deployed.
            if (this.DeployedDate == DateTime.MinValue)
            {
                return false;
            }

            TimeSpan lTimeSpan = new TimeSpan(DateTime.Now.Ticks - this.DeployedDate.Ticks);
            // Measures elapsed time against local time. For example, a deployment 3 minutes ago
            // gives 3 < 5 and returns true, while one 6 minutes ago returns false.
            if (lTimeSpan.TotalMinutes < 5)
            {
                return true;
            }

            return false;
        }

        public bool EqualsDeviceUID(string aDeviceUID)
        {
            // Null on either side is treated as empty, and a null DeviceUID is overwritten with an
            // empty string.
            if (aDeviceUID == null)
            {
                aDeviceUID = "";
            }
            if (this.DeviceUID == null)
            {
                this.DeviceUID = "";
            }
            if (this.DeviceUID.Equals(aDeviceUID))
            {
                return true;
            }
            return false;
        }

        public bool EqualsDeviceUID(TaskDeviceInfo aTaskDeviceInfo)
        {
            if (aTaskDeviceInfo == null)
            {
                return false;
            }
            // A null entry never matches, unlike a null UID string.
            return this.EqualsDeviceUID(aTaskDeviceInfo.DeviceUID);
        }

        public string ToString()
        {
            return "[DeviceUID=" + this.DeviceUID + ",EditDeviceCustomName=" + this.EditDeviceCustomName + ",CreatedDate=" + this.CreatedDate + ",DeployedDate=" + this.DeployedDate + "]";
        }

        /*
         * 初期化
         */

        public static TaskDeviceInfo NewTaskDeviceInfo(string aDeviceUID, string aEditDeviceCustomName)
        {
            // DeployedDate stays at DateTime.MinValue, so a fresh entry reports IsDeployed() as
            // false.
            return new TaskDeviceInfo()
            {
                DeviceUID = aDeviceUID,
                EditDeviceCustomName = aEditDeviceCustomName,
                CreatedDate = DateTime.Now,
            };
        }
    }
}
