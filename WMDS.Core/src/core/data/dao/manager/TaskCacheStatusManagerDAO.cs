/*
 * Keeps a shared in-memory queue of TaskCacheStatus entries, stored in the WMDSCacheData
 * singleton, for devices whose deployment failed or whose device info is being updated. Entries
 * are keyed by task type, task UID and device UID. Appending an entry for an existing key replaces
 * the old entry at the end of the list and carries over its update count. GetNextTaskCacheStatus
 * hands out, per device, the first entry not yet marked updated and marks it, so repeated calls
 * walk through a device's entries in list order. AddTaskCacheStatus and DeleteTaskCacheStatus save
 * the cache data and fire added or deleted events. The list is guarded by lock(this), which is
 * reentrant, so methods already holding it can call GetTaskCacheStatusList.
 */
using System;
using System.Collections.Generic;
using log4net;
using WMDS.core.data.obj;
using DorriLor.commons.help;
using WMDS.core.data.obj.deploy;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using DorriLor.commons.help.@file.setting;
using WMDS.core.system.trans.data;

namespace WMDS.core.data.dao.manager
{
    /// <summary>
    /// TaskCacheStatusManagerDAO is a class for database access object class of TaskCacheStatus.
    /// </summary>
    public class TaskCacheStatusManagerDAO : BaseDAO
    {
        #region [Defines]
        /// <summary>
        /// Created by GetInstance on the first call and reused afterwards; the entries themselves
        /// live in WMDSCacheData, not in this object.
        /// </summary>
        private static TaskCacheStatusManagerDAO _Instance;

        /// <summary>
        /// log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(TaskCacheStatusManagerDAO));
        #endregion

        #region [GetInstance]

        /// <summary>
        /// The GetInstance method get this singleton object.
        /// </summary>
        public static TaskCacheStatusManagerDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskCacheStatusManagerDAO();
            }

            return _Instance;
        }
        #endregion

        #region [Methods]

        /// <summary>
        /// The SetTaskCacheStatusList method sets taskCacheStatusList.
        /// </summary>
        ///
        /// <param name="aTaskCacheStatusList">set taskCacheStatusList (IN)</param>
        ///
        /// <returns>result count (out)</returns>
        public int SetTaskCacheStatusList(List<TaskCacheStatus> aTaskCacheStatusList)
        {
            // Replaces the shared list's contents in place rather than assigning a new list, so
            // any reference other code holds to the list sees the new entries.
            List<TaskCacheStatus> taskCacheStatusList = this.GetTaskCacheStatusList();
            if (taskCacheStatusList == null)
            {
                return 0;
            }

            taskCacheStatusList.Clear();

            // Because the list is cleared first, a null argument leaves the shared list empty and
            // returns 0.
            if (aTaskCacheStatusList == null)
            {
                return 0;
            }

            int count = 0;

            // Entries are copied as given, including nulls and duplicate keys; nothing is locked,
            // saved or announced by events here, unlike AddTaskCacheStatus.
            foreach (TaskCacheStatus f in aTaskCacheStatusList)
            {
                taskCacheStatusList.Add(f);
                ++count;
            }

            return count;
        }

        /// <summary>
        /// The AppendTaskCacheStatus method is adds taskCacheStatus to the database.
        /// </summary>
        ///
        /// <param name="aTaskCacheStatus">aTaskCacheStatus (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public bool AppendTaskCacheStatus(TaskCacheStatus aTaskCacheStatus)
        {
            // The new entry replaces any stored entry with the same task type, task UID and device
            // UID.
            if (aTaskCacheStatus == null)
            {
                log.Warn("No taskCacheStatus is on AppendTaskCacheStatus(aTaskCacheStatus=" + aTaskCacheStatus + ")");
                return false;
            }

            // Variables
            TaskType taskType = aTaskCacheStatus.TaskType;
            // The task is taken from the entry itself, so the lookup for an existing entry uses
            // that task's own type and UID.
            Task task = aTaskCacheStatus.GetTask();
            string taskUID = aTaskCacheStatus.TaskUID;
            string deviceUID = aTaskCacheStatus.DeviceUID;
            
            // Check
            if (taskType == TaskType.Unknown)
            {
                // Unknown task types are rejected without logging, unlike the missing-UID checks
                // below.
                return false;
            }

            if (StringHelper.IsNullOrEmpty(taskUID))
            {
                log.Warn("No taskUID is on AppendTaskCacheStatus(aTaskCacheStatus=" + aTaskCacheStatus + ")");
                return false;
            }

            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                log.Warn("No deviceUID is on AppendTaskCacheStatus(aTaskCacheStatus=" + aTaskCacheStatus + ")");
                return false;
            }

            // db TaskCacheStatus
            TaskCacheStatus dbTaskCacheStatus = GetTaskCacheStatus(task, deviceUID);

            // db updated count
            if (dbTaskCacheStatus != null)
            {
                // Carries the history over: an old entry with UpdatedCount 2 yields a new one with
                // 3. Updated is reset to false, so GetNextTaskCacheStatus will hand the entry out
                // again, and the old UpdatedDate is kept.
                aTaskCacheStatus.UpdatedCount = dbTaskCacheStatus.UpdatedCount + 1;
                aTaskCacheStatus.Updated = false;
                aTaskCacheStatus.UpdatedDate = dbTaskCacheStatus.UpdatedDate;
                
                // Delete old db TaskCacheStatus
                this.DeleteTaskCacheStatus(dbTaskCacheStatus, true);
            }

            // Add new TaskCacheStatus
            this.AddTaskCacheStatus(aTaskCacheStatus);

            // Any old entry was removed before the new one was appended, so the replacement sits
            // at the end of the list, behind the device's other pending entries, after a deleted
            // event for the old entry and an added event for the new one.
            return true;
        }

        /// <summary>
        /// The AppendTaskCacheStatus method adds a taskCacheStatus list in taskDeviceList.
        /// </summary>
        ///
        /// <param name="task">task (IN)</param>
        /// <param name="taskDeviceList">taskDeviceList (IN)</param>
        ///
        /// <returns>result count (out)</returns>
        public int AppendTaskCacheStatus(Task task, List<TaskDevice> taskDeviceList)
        {
            if (task == null)
            {
                return 0;
            }

            if (taskDeviceList == null)
            {
                return 0;
            }

            int count = 0;

            string taskUID = task.TaskUID;

            // Only devices whose DeploymentError is true get a cache entry; null devices and
            // devices without an error are skipped.
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                if (taskDevice == null)
                {
                    continue;
                }

                // Check DeploymentError State
                if (taskDevice.DeploymentError == false)
                {
                    continue;
                }

                // The task type decides the route: UpdateDeviceInfo tasks go through the
                // device-info path for any failed device, and other tasks only for devices with
                // IsSupportedCacheDeploying.
                TaskType taskType = task.GetTaskType();
                if (taskType == TaskType.UpdateDeviceInfo)
                {
                    // The device's stored TaskDeviceInfo is fetched by device UID; when none
                    // exists, the device-info append logs and returns false.
                    TaskDeviceInfo taskDeviceInfo = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(taskDevice.DeviceUID);
                    this.AppendTaskCacheStatusForUpdatingDeviceInfo(task, taskDevice, taskDeviceInfo);
                    // The count rises once per device handed on, whether or not that append
                    // succeeded; for example, a device with no stored TaskDeviceInfo still adds 1.
                    ++count;
                }
                else if (taskDevice.IsSupportedCacheDeploying)
                {
                    this.AppendTaskCacheStatusForDeployProject(task, taskDevice);
                    ++count;
                }
            }

            return count;
        }

        /// <summary>
        /// The DeleteTaskCacheStatus method deletes taskCacheStatus from the database.
        /// </summary>
        ///
        /// <param name="task">task (IN)</param>
        /// <param name="deviceUID">deviceUID (IN)</param>
        /// <param name="bFireEvent">bFireEvent (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public int DeleteTaskCacheStatus(Task task, string deviceUID, bool bFireEvent)
        {
            if (task == null)
            {
                log.Warn("No task is on DeleteTaskCacheStatus(deviceUID=" + deviceUID + ",task=" + task+")");
                return 0;
            }

            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                log.Warn("No deviceUID is on DeleteTaskCacheStatus(deviceUID=" + deviceUID + ",task=" + task + ")");
                return 0;
            }

            // db TaskCacheStatus
            TaskCacheStatus dbTaskCacheStatus = GetTaskCacheStatus(task, deviceUID);
            // Returns 1 once an entry with this task and device has been found by the lookup,
            // whatever the removal itself then does.
            if (dbTaskCacheStatus != null)
            {
                this.DeleteTaskCacheStatus(dbTaskCacheStatus, bFireEvent);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The AppendTaskCacheStatusForDeployProject method tries to append taskCacheStatus item from the server about Deploy.
        /// </summary>
        ///
        /// <param name="task">task (IN)</param>
        /// <param name="taskDevice">taskDevice (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public bool AppendTaskCacheStatusForDeployProject(Task task, TaskDevice taskDevice)
        {
            if (task == null)
            {
                log.Warn("No task is on AppendTaskCacheStatusForDeployProject(task=" + task + ",taskDevice=" + taskDevice+")");
                return false;
            }

            if (taskDevice == null)
            {
                log.Warn("No taskDevice is on AppendTaskCacheStatusForDeployProject(task=" + task + ",taskDevice=" + taskDevice+")");
                return false;
            }

            // The entry's task type is taken from the task, and the shared append then replaces
            // any earlier entry for this task and device.
            TaskCacheStatus taskCacheStatus = TaskCacheStatus.NewTaskCacheStatus(task.GetTaskType(), task, taskDevice);

            return this.AppendTaskCacheStatus(taskCacheStatus);
        }

        /// <summary>
        /// The GetTaskCacheStatusForUpdatingDeviceInfoCount method gets the count of items with the updating task in the cacheStatusList.
        /// </summary>
        ///
        /// <returns>result count (out)</returns>
        public int GetTaskCacheStatusForUpdatingDeviceInfoCount()
        {
            // Variables
            List<TaskCacheStatus> taskCacheStatusList = this.GetTaskCacheStatusList();
            if (taskCacheStatusList == null)
            {
                return 0;
            }

            // Variables
            int count = 0;

            // Check TaskType
            lock (this)
            {
                // Counts under the lock because other threads may add or remove entries; null
                // entries are skipped.
                foreach (TaskCacheStatus taskCacheStatus in taskCacheStatusList)
                {
                    if (taskCacheStatus == null)
                    {
                        continue;
                    }

                    if (taskCacheStatus.TaskType == TaskType.UpdateDeviceInfo)
                    {
                        ++count;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// The GetTaskCacheStatusForUpdatingDeviceInfo method gets taskCacheStatus for updating deviceInfo.
        /// </summary>
        ///
        /// <param name="deviceUID">deviceUID (IN)</param>
        ///
        /// <returns>result taskCacheStatus (out)</returns>
        public TaskCacheStatus GetTaskCacheStatusForUpdatingDeviceInfo(string deviceUID)
        {
            // Looks the entry up against the system task of type UpdateDeviceInfo, so only entries
            // carrying that task's UID match.
            Task task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType.UpdateDeviceInfo);

            return GetTaskCacheStatus(task, deviceUID);
        }

        /// <summary>
        /// The ClearTaskCacheStatusListForUpdatingDeviceInfo method tries to clear taskCacheStatus list for updating deviceInfo.
        /// </summary>
        ///
        /// <param name="bFireEvent">bFireEvent (IN)</param>
        ///
        /// <returns>result count (out)</returns>
        public int ClearTaskCacheStatusListForUpdatingDeviceInfo(bool bFireEvent)
        {
            // Variables
            List<TaskCacheStatus> taskCacheStatusList = this.GetTaskCacheStatusList();
            // Matching entries are collected under the lock and deleted afterwards, because
            // removing from a List while enumerating it makes the enumerator throw
            // InvalidOperationException.
            List<TaskCacheStatus> updatingDeviceInfoList = new List<TaskCacheStatus>();

            // Check TaskType
            lock (this)
            {
                foreach (TaskCacheStatus taskCacheStatus in taskCacheStatusList)
                {
                    if (taskCacheStatus == null)
                    {
                        continue;
                    }

                    if (taskCacheStatus.TaskType == TaskType.UpdateDeviceInfo)
                    {
                        updatingDeviceInfoList.Add(taskCacheStatus);
                    }
                }
            }

            // delete all TaskCacheStatus
            int count = 0;

            foreach (TaskCacheStatus taskCacheStatus in updatingDeviceInfoList)
            {
                // Each deletion looks the entry up again and takes the lock itself, and the count
                // includes only entries still found.
                if (this.DeleteTaskCacheStatus(taskCacheStatus, bFireEvent))
                {
                    ++count;
                }
            }

            return count;
        }

        /// <summary>
        /// The AppendTaskCacheStatusForUpdatingDeviceInfo method tries to append taskCacheStatus item from the server about project.
        /// </summary>
        ///
        /// <param name="systemTask">systemTask (IN)</param>
        /// <param name="taskDevice">taskDevice (IN)</param>
        /// <param name="taskDeviceInfo">taskDeviceInfo (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public bool AppendTaskCacheStatusForUpdatingDeviceInfo(Task systemTask, TaskDevice taskDevice, TaskDeviceInfo taskDeviceInfo)
        {
            if (systemTask == null)
            {
                log.Warn("No systemTask is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            if (taskDevice == null)
            {
                log.Warn("No taskDevice is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            if (taskDeviceInfo == null)
            {
                log.Warn("No taskDeviceInfo is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            // variables
            TaskType taskType = systemTask.GetTaskType();
            string taskUID = systemTask.TaskUID;
            string deviceUID = taskDevice.DeviceUID;
            
            // check taskType, taskUID, deviceUID
            if (taskType != TaskType.UpdateDeviceInfo)
            {
                // Only the UpdateDeviceInfo system task is accepted; any other task type returns
                // false without logging.
                return false;
            }

            if (StringHelper.IsNullOrEmpty(taskUID))
            {
                log.Warn("No taskUID is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                log.Warn("No deviceUID is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            // transDevice
            TransDevice transDevice = TransDeviceDAO.GetInstance().GetTransDevice(deviceUID);
            // The device must also be known to TransDeviceDAO. taskDevice.Update is called with it
            // before the entry is built, so the entry reflects the device after that call.
            if (transDevice == null)
            {
                log.Warn("No transDevice is on AppendTaskCacheStatusForUpdatingDeviceInfo(systemTask=" + systemTask + ",taskDevice=" + taskDevice + ",taskDeviceInfo=" + taskDeviceInfo + ")");
                return false;
            }

            // merge
            taskDevice.Update(transDevice);

            // taskCacheStatus
            TaskCacheStatus taskCacheStatus = TaskCacheStatus.NewTaskCacheStatus(taskType, systemTask, taskDevice);

            return this.AppendTaskCacheStatus(taskCacheStatus);
        }

        /// <summary>
        /// The GetTaskCacheStatusList method gets TaskCacheStatusList.
        /// </summary>
        ///
        /// <returns>result TaskCacheStatusList (out)</returns>
        public List<TaskCacheStatus> GetTaskCacheStatusList()
        {
            // Callers get the shared list back; those that read or change it take the same lock.
            lock (this)
            {
                // Creates the list on first access, so this method never returns null, and the
                // other methods all work on the same list object.
                WMDSCacheData wmdsCacheData = WMDSCacheData.GetInstance();

                if (wmdsCacheData.TaskCacheStatusList == null)
                {
                    wmdsCacheData.TaskCacheStatusList = new List<TaskCacheStatus>();
                }

                return wmdsCacheData.TaskCacheStatusList;
            }
        }

        /// <summary>
        /// The GetNextTaskCacheStatus method gets nextTaskCacheStatus enabled to be updated.
        /// </summary>
        ///
        /// <param name="deviceUID">deviceUID (IN)</param>
        ///
        /// <returns>result taskCacheStatus (out)</returns>
        public TaskCacheStatus GetNextTaskCacheStatus(string deviceUID)
        {
            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                log.Debug("No deviceUID is on GetNextTaskCacheStatus(deviceUID=" + deviceUID + ")");
                return null;
            }

            List<TaskCacheStatus> taskCacheStatusList = this.GetTaskCacheStatusList();
            lock (this)
            {
                // Entries are visited in list order, so the earliest pending entry for the device
                // comes first. An entry already marked Updated is passed over and stays in the
                // list.
                foreach (TaskCacheStatus dbTaskCacheStatus in taskCacheStatusList)
                {
                    if (dbTaskCacheStatus == null)
                    {
                        log.Debug("No dbTaskCacheStatus is on GetNextTaskCacheStatus(deviceUID=" + deviceUID + ")");
                        continue;
                    }

                    if (dbTaskCacheStatus.EqualsDeviceUID(deviceUID))
                    {
                        if (dbTaskCacheStatus.Updated == false)
                        {
                            // Marking the entry while still under the lock keeps two concurrent
                            // callers from getting the same entry; for example, UpdatedCount 0
                            // becomes 1. Within this class, only a replacement through
                            // AppendTaskCacheStatus brings back an entry for that key with Updated
                            // false.
                            dbTaskCacheStatus.UpdatedCount++;
                            dbTaskCacheStatus.Updated = true;
                            dbTaskCacheStatus.UpdatedDate = System.DateTime.Now;

                            // Report UpdatedData
                            this.FireUpdatedDataEvent(dbTaskCacheStatus);

                            // The updated event has already fired while the lock is held, so
                            // handlers run under it. A handler on this thread can call back into
                            // this class, while other threads wait.
                            return dbTaskCacheStatus;
                        }
                    }
                }
            }

            // Null means deviceUID is empty or the device has no entry left with Updated false.
            return null;
        }

        /// <summary>
        /// The GetTaskCacheStatus method gets taskCacheStatus.
        /// </summary>
        ///
        /// <param name="task">task (IN)</param>
        /// <param name="deviceUID">deviceUID (IN)</param>
        ///
        /// <returns>result TaskCacheStatusList (out)</returns>
        private TaskCacheStatus GetTaskCacheStatus(Task task, string deviceUID)
        {
            // Check
            if (task == null)
            {
                log.Warn("No task is on GetTaskCacheStatus(task=" + task + ", deviceUID=" + deviceUID + ")");
                return null;
            }

            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                log.Warn("No deviceUID is on GetTaskCacheStatus(task=" + task + ", deviceUID=" + deviceUID + ")");
                return null;
            }

            List<TaskCacheStatus> taskCacheStatusList = this.GetTaskCacheStatusList();
            if (taskCacheStatusList == null)
            {
                return null;
            }

            TaskType taskType = task.GetTaskType();
            string taskUID = task.TaskUID;

            lock (this)
            {
                foreach (TaskCacheStatus taskCacheStatus in taskCacheStatusList)
                {
                    // An entry matches only when task type, task UID and device UID all agree, and
                    // the first such entry in list order is returned.
                    if ((taskCacheStatus.TaskType == taskType)
                        && taskCacheStatus.EqualsTaskUID(taskUID)
                        && taskCacheStatus.EqualsDeviceUID(deviceUID)
                    )
                    {
                        return taskCacheStatus;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The AddTaskCacheStatus method adds TaskCacheStatus to database.
        /// </summary>
        ///
        /// <param name="taskCacheStatus">taskCacheStatus (IN)</param>
        ///
        /// <returns>result (out)</returns>
        private bool AddTaskCacheStatus(TaskCacheStatus taskCacheStatus)
        {
            if (taskCacheStatus == null)
            {
                return false;
            }

            // add TaskCacheStatus
            lock (this)
            {
                // GetTaskCacheStatusList takes the same lock again, which is allowed because
                // Monitor locks are reentrant. Save is called inside the lock, after the entry is
                // added.
                this.GetTaskCacheStatusList().Add(taskCacheStatus);
                WMDSCacheData.GetInstance().Save(false);
            }

            // Report AddedData
            this.FireAddedDataEvent(taskCacheStatus);

            // The added event fires after the lock is released, for every non-null entry, since no
            // duplicate check happens here.
            return true;
        }

        /// <summary>
        /// The DeleteTaskCacheStatus method deletes TaskCacheStatus from database.
        /// </summary>
        ///
        /// <param name="taskCacheStatus">taskCacheStatus (IN)</param>
        /// <param name="bFireEvent">bFireEvent (IN)</param>
        ///
        /// <returns>result (out)</returns>
        private bool DeleteTaskCacheStatus(TaskCacheStatus taskCacheStatus, bool bFireEvent)
        {
            if (taskCacheStatus == null)
            {
                return false;
            }

            // Variables
            Task task = taskCacheStatus.GetTask();
            string deviceUID = taskCacheStatus.DeviceUID;
            // Deletes by key rather than by reference: the stored entry with the same task and
            // device UID is removed, and it may be a different object from the argument.
            TaskCacheStatus dbTaskCacheStatus = this.GetTaskCacheStatus(task, deviceUID);

            // delete TaskCacheStatus
            if (dbTaskCacheStatus != null)
            {
                lock (this)
                {
                    // Save and the deleted event happen only when Remove actually took the entry
                    // out, and with bFireEvent false no deleted event fires.
                    if (this.GetTaskCacheStatusList().Remove(dbTaskCacheStatus))
                    {
                        WMDSCacheData.GetInstance().Save(false);

                        // Report DeletedData Event
                        if (bFireEvent)
                        {
                            this.FireDeletedDataEvent(dbTaskCacheStatus);
                        }
                    }
                }

                // True is returned once the lookup, which runs before the lock is taken, found a
                // matching entry.
                return true;
            }

            return false;
        }
        #endregion
    }
}
