/*
 * Turns the next cached task entry for a newly connected device into a DeployDeviceStatusTemp that
 * carries the task, the device's task entry and the cache entry itself. The entry is looked up by
 * device UID and resolved to its task and task device. The method returns null if any of these is
 * missing. For device-info updates that need not run, the cache entry is also deleted.
 */
using System;
using DorriLor.commons.help;
using WMDS.core.mds_adc;
using WMDS.core.device.type;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.system.trans.data;
using log4net;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj.deploy;
using WMDS.core.form.manage.device_status.data;

namespace WMDS.core.data.help
{
    public class TaskCacheStatusHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(TaskCacheStatusHelper));
        
        public static DeployDeviceStatusTemp NewTaskForTaskCacheStatusAtConnected(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                log.Warn("[null]No transDevice is on NewTaskForTaskCacheStatusAtConnected(transDevice=" + transDevice + ")");
                return null;
            }

            String deviceUID = transDevice.DeviceUID;
            // Only the single next entry for this device is handled per call;
            // TaskCacheStatusManagerDAO decides which one that is.
            TaskCacheStatus dbTaskCacheStatus = TaskCacheStatusManagerDAO.GetInstance().GetNextTaskCacheStatus(deviceUID);
            if (dbTaskCacheStatus == null)
            {
                log.Warn("[" + deviceUID + "]No dbTaskCacheStatus is on NewTaskForTaskCacheStatusAtConnected(transDevice=" + transDevice + ")");
                return null;
            }

            TaskType deployDeviceCacheTaskType = dbTaskCacheStatus.TaskType;
            Task task = dbTaskCacheStatus.GetTask();
            TaskDevice taskDevice = dbTaskCacheStatus.GetTaskDevice();

            // An Unknown type also makes GetTask return null, but this check comes before the task
            // check, so the log names the type as the cause.
            if (deployDeviceCacheTaskType == TaskType.Unknown)
            {
                log.Warn("[" + deviceUID + "]No deployDeviceCacheTaskType is on NewTaskForTaskCacheStatusAtConnected(transDevice=" + transDevice + ")");
                return null;
            }
            if (task == null)
            {
                log.Warn("[" + deviceUID + "]No task is on NewTaskForTaskCacheStatusAtConnected(transDevice=" + transDevice + ")");
                return null;
            }
            if (taskDevice == null)
            {
                log.Warn("[" + deviceUID + "]No taskDevice is on NewTaskForTaskCacheStatusAtConnected(transDevice=" + transDevice + ")");
                return null;
            }

            if (deployDeviceCacheTaskType == TaskType.UpdateDeviceInfo)
            {
                //Sync Device Custom Name
                TaskDeviceInfo taskDeviceInfo = dbTaskCacheStatus.GetTaskDeviceInfo();
                // When there is no pending device info, or the device already has the requested
                // custom name, the entry is deleted and null is returned, so it is not picked up
                // again on the next connection.
                if (taskDeviceInfo == null)
                {
                    TaskCacheStatusManagerDAO.GetInstance().DeleteTaskCacheStatus(task, deviceUID, true);
                    return null;
                }
                else
                {
                    if (transDevice.EqualsDeviceCustomName(taskDeviceInfo.EditDeviceCustomName))
                    {
                        TaskCacheStatusManagerDAO.GetInstance().DeleteTaskCacheStatus(task, deviceUID, true);
                        return null;
                    }
                }
            }

            // The task device is updated from the connected device before being wrapped.
            taskDevice.Update(transDevice);

            DeployDeviceStatusTemp deployDeviceStatusTemp = DeployDeviceStatusTemp.NewDeployDeviceStatusTemp(task, taskDevice);
            // The cache entry is attached to the result, which is how callers get back to it.
            deployDeviceStatusTemp.TaskCacheStatus = dbTaskCacheStatus;

            return deployDeviceStatusTemp;
        }

    }
}
