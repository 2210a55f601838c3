/*
 * Holds one task together with the task devices whose deployment status is being kept temporarily,
 * plus a generated UID and a settable cache status. The static factories reject a null task and a
 * null or empty device list by returning null, and the single-device overload wraps its device in
 * a new list and calls the list overload. Instances made with the parameterless constructor start
 * with a null UID, a null task and a null list until SetTask and AddTaskDevice fill them.
 */
using System.Collections.Generic;
using WMDS.core.data.obj.deploy;
using WMDS.core.data.obj.task;
using DorriLor.commons.help;

namespace WMDS.core.form.manage.device_status.data {
    /// <summary>
    /// 暫存部署資訊
    /// </summary>
    public class DeployDeviceStatusTemp {
        /// <summary>
        /// Stores the caller's list reference itself, so later changes to that list show up in this
        /// object.
        /// </summary>
        public static DeployDeviceStatusTemp NewDeployDeviceStatusTemp(Task task, List<TaskDevice> taskDeviceList) {
            if (task == null) {
                return null;
            }
            if (taskDeviceList == null || taskDeviceList.Count == 0) {
                return null;
            }
            var temp = new DeployDeviceStatusTemp();
            temp.DeployDeviceStatusTempUID = KeyHelper.GetUniqueKey();
            temp.Task = task;
            temp.TaskDeviceList = taskDeviceList;
            return temp;
        }

        /// <summary>
        /// A null device gives null here; a null task gives null through the list overload.
        /// </summary>
        public static DeployDeviceStatusTemp NewDeployDeviceStatusTemp(Task task, TaskDevice taskDevice) {
            if (taskDevice == null) {
                return null;
            }
            var taskDeviceList = new List<TaskDevice>();
            taskDeviceList.Add(taskDevice);
            return NewDeployDeviceStatusTemp(task, taskDeviceList);
        }

        public string DeployDeviceStatusTempUID { get; private set; }
        public Task Task { get; private set; }
        public List<TaskDevice> TaskDeviceList { get; private set; }

        public TaskCacheStatus TaskCacheStatus { get; set; }

        public void SetTask(Task task) {
            Task = task;
        }

        /// <summary>
        /// Creates the list on first use because the parameterless constructor leaves it null.
        /// Duplicates are not checked, so the same device can be added twice.
        /// </summary>
        public bool AddTaskDevice(TaskDevice taskDevice) {
            if (taskDevice == null) {
                return false;
            }
            if (TaskDeviceList == null) {
                TaskDeviceList = new List<TaskDevice>();
            }
            try {
                TaskDeviceList.Add(taskDevice);
                return true;
            }
            catch {
                return false;
            }
        }
    }
}
