/*
 * Sorts task devices into DeployDeviceStatusTemp entries, one per task UID, keeping the order in
 * which tasks first appear. AddTaskDevice stamps the task's UID onto the device, then either
 * appends the device to the entry found for that UID or creates a new entry for the task. For
 * example, adding (T1, d1), (T1, d2), (T2, d3) yields two entries: T1 with [d1, d2] and T2 with
 * [d3].
 */
using System.Collections.Generic;
using WMDS.core.data.obj.task;

namespace WMDS.core.form.manage.device_status.data.help {
    /// <summary>
    /// 暫存部署資訊群組
    /// </summary>
    public class DeployDeviceStatusTempGroup {
        /// <summary>
        /// Gets one entry per task UID as long as entries are added only through AddTaskDevice.
        /// </summary>
        private List<DeployDeviceStatusTemp> m_DeployDeviceStatusTempList = new List<DeployDeviceStatusTemp>();

        /// <summary>
        /// Returns false for a null task, a null device or a task with an empty UID. Otherwise it
        /// returns true for a new entry, or the result of DeployDeviceStatusTemp.AddTaskDevice for
        /// an existing one.
        /// </summary>
        public bool AddTaskDevice(Task task, TaskDevice taskDevice) {
            if (task == null) {
                return false;
            }
            if (taskDevice == null) {
                return false;
            }
            string taskUID = task.TaskUID;
            if (string.IsNullOrEmpty(taskUID)) {
                return false;
            }
            // Overwrites the device's own TaskUID, so the caller's object changes even when the
            // add later fails.
            taskDevice.TaskUID = task.TaskUID;
            DeployDeviceStatusTemp temp = GetDeployDeviceStatusTempByTaskUID(taskUID);
            if (temp == null) {
                // Built without the factory, so this entry's DeployDeviceStatusTempUID stays null.
                temp = new DeployDeviceStatusTemp();
                temp.SetTask(task);
                temp.AddTaskDevice(taskDevice);
                m_DeployDeviceStatusTempList.Add(temp);
                return true;
            }
            return temp.AddTaskDevice(taskDevice);
        }

        public List<DeployDeviceStatusTemp> GetDeployDeviceStatusTempList() {
            // Returns the internal list itself, so changes the caller makes to it change this
            // group.
            return m_DeployDeviceStatusTempList;
        }

        private DeployDeviceStatusTemp GetDeployDeviceStatusTempByTaskUID(string taskUID) {
            if (string.IsNullOrEmpty(taskUID)) {
                return null;
            }
            if (m_DeployDeviceStatusTempList == null) {
                return null;
            }
            // Linear scan that returns the first entry whose task UID matches; entries or tasks
            // that are null are skipped.
            foreach (DeployDeviceStatusTemp temp in m_DeployDeviceStatusTempList) {
                if (temp != null) {
                    Task task = temp.Task;
                    if (task != null) {
                        if (task.TaskUID == taskUID) {
                            return temp;
                        }
                    }
                }
            }
            return null;
        }
    }
}
