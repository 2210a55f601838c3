/*
 * Queues system tasks for a single device in the task status manager dialog. One path fetches the
 * system task for updating device info, appends the device to it, stamps the info's deployed date
 * and queues only the new task device. The other path fetches the close-remote-desktop system task
 * by its language name, deletes the device's first matching version record, resets the task so
 * that it holds only this device and queues it.
 */
using System;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
using MidaNor.core.data.dao;

namespace WMDS.core.form.manage.device_status.help {
    public class TaskStatusManagerHelper {

        /// <summary>
        /// Looks up the device by DeviceUID and passes it to the other overload; if the lookup
        /// returns null, nothing is queued.
        /// </summary>
        public static void AddTaskDeviceInfo(TaskDevice aTaskDevice, TaskDeviceInfo aTaskDeviceInfo) {
            if (aTaskDevice == null) {
                return;
            }
            if (aTaskDeviceInfo == null) {
                return;
            }
            TransDevice transDevice = TransDeviceDAO.GetInstance().GetTransDevice(aTaskDevice.DeviceUID);
            AddTaskDeviceInfo(transDevice, aTaskDeviceInfo);
        }

        public static void AddTaskDeviceInfo(TransDevice aTransDevice, TaskDeviceInfo aTaskDeviceInfo) {
            if (aTransDevice == null) {
                return;
            }
            if (aTaskDeviceInfo == null) {
                return;
            }
            Task task = SystemTaskDAO.GetInstance().GetUpdateDeviceInfoSystemTask();
            if (task == null) {
                return;
            }
            // Appends the device to the shared system task object; only the new task device is
            // queued, not the task's whole device list.
            TaskDevice newTaskDevice = task.AppendTaskDevice(aTransDevice);
            if (newTaskDevice == null) {
                return;
            }
            var taskDeviceList = new System.Collections.Generic.List<TaskDevice>();
            taskDeviceList.Add(newTaskDevice);
            // The info object is used only to record the time of queueing as its deployed date.
            aTaskDeviceInfo.DeployedDate = System.DateTime.Now;
            TaskStatusManagerDialog.GetInstance().AddTask(task, taskDeviceList, true);
        }

        public static void AddTaskCloseRemoteDesktop(TransDevice aTransDevice) {
            if (aTransDevice == null) {
                return;
            }
            try {
                String name = DorriLor.commons.help.StringHelper.ToString(WMDSLanguageHelper.GetWMDSLanguage().Features_CloseRemoteDesktop);
                Task task = SystemTaskDAO.GetInstance().GetCloseRemoteDesktopSystemTask(name);
                if (task == null) {
                    return;
                }
                // Deletes the first version record of this device whose task name is null or
                // equals this task's name, saves, and stops. With records (D1, null) and (D1, task
                // name), only (D1, null) is removed.
                System.Collections.Generic.List<MidaNor.core.data.obj.task.TaskDeviceVer> taskDeviceVerList = TaskDeviceVerDAO.GetInstance().GetTaskDeviceVerList();
                foreach (MidaNor.core.data.obj.task.TaskDeviceVer taskDeviceVer in taskDeviceVerList) {
                    if (taskDeviceVer.DeviceUID.Equals(aTransDevice.DeviceUID)) {
                        if (taskDeviceVer.TaskName == null || taskDeviceVer.TaskName.Equals(task.TaskName)) {
                            TaskDeviceVerDAO.GetInstance().DeleteTaskDeviceVer(taskDeviceVer);
                            WMDS.core.data.WMDSData.GetInstance().SaveEx(false);
                            break;
                        }
                    }
                }
                // Clearing first means the queued task holds only this device.
                task.ClearTaskDeviceList();
                task.AppendTaskDevice(aTransDevice);
                TaskStatusManagerDialog.GetInstance().AddTask(task, task.GetTaskDeviceList(), true);
            }
            catch (System.Exception) {
            }
        }
    }
}
