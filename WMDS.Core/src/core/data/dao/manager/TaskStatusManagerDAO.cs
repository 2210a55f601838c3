using System.Collections.Generic;
using WMDS.core.data.obj;
using DorriLor.commons.help.@file.setting;
using WMDS.core.data.obj.task;

namespace WMDS.core.data.dao.manager
{
    /// <summary>
    /// TaskStatusManagerDAO is a class for database access object class of TaskDevice.
    /// </summary>
    public class TaskStatusManagerDAO : BaseDAO
    {
        #region [Defines]
        /// <summary>
        /// Lazily created without a lock, so concurrent first calls can create more than one
        /// instance.
        /// </summary>
        private static TaskStatusManagerDAO _Instance;
        #endregion

        #region [GetInstance]

        /// <summary>
        /// The GetInstance method get this singleton object.
        /// </summary>
        public static TaskStatusManagerDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskStatusManagerDAO();
            }

            return _Instance;
        }
        #endregion

        #region [Methods]

        /// <summary>
        /// The GetTaskStatusList method gets TaskStatusList.
        /// </summary>
        ///
        /// <returns>result TaskStatusList (out)</returns>
        public List<TaskDevice> GetTaskStatusList()
        {
            // The lock only covers creating the list. Callers change the returned shared list
            // outside it.
            lock (this)
            {
                WMDSData wmdsData = WMDSData.GetInstance();

                if (wmdsData.TaskStatusList == null)
                {
                    wmdsData.TaskStatusList = new List<TaskDevice>();
                }

                return wmdsData.TaskStatusList;
            }
        }

        /// <summary>
        /// The GetTaskStatusCount method gets TaskStatusCount.
        /// </summary>
        ///
        /// <returns>result TaskStatusCount (out)</returns>
        public int GetTaskStatusCount()
        {
            List<TaskDevice> taskStatusList = this.GetTaskStatusList();
            if (taskStatusList == null)
            {
                return 0;
            }

            return taskStatusList.Count;
        }

        /// <summary>
        /// The AddTaskStatusList method adds TaskStatusList.
        /// </summary>
        ///
        /// <param name="taskDeviceList">taskDeviceList (IN)</param>
        ///
        /// <returns>result TaskStatusList (out)</returns>
        public int AddTaskStatusList(List<TaskDevice> taskDeviceList)
        {
            if (taskDeviceList == null)
            {
                return 0;
            }

            List<TaskDevice> taskStatusList = this.GetTaskStatusList();
            int count = 0;

            // Null items are skipped and not counted. The rest are appended after any existing
            // entries, with no duplicate check.
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                if (taskDevice == null)
                {
                    continue;
                }

                taskStatusList.Add(taskDevice);

                ++count;
            }

            return count;
        }

        /// <summary>
        /// The InsertTaskStatus method inserts a TaskDevice.
        /// </summary>
        ///
        /// <param name="taskDevice">taskDevice (IN)</param>
        ///
        /// <returns>result count (out)</returns>
        public int InsertTaskStatus(TaskDevice taskDevice)
        {
            if (taskDevice == null)
            {
                return 0;
            }

            // Inserted at the front, so the newest status comes first, unlike AddTaskStatusList
            // which appends.
            this.GetTaskStatusList().Insert(0, taskDevice);

            return 1;
        }

        /// <summary>
        /// The SyncTaskStatusList method syncs the taskStatus list.
        /// </summary>
        ///
        /// <param name="taskDeviceList">>TaskDevice List (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public bool SyncTaskStatusList(List<TaskDevice> taskDeviceList)
        {
            // A null list still empties the status list and reports success.
            if (taskDeviceList == null)
            {
                this.ClearTaskStatus();
                return true;
            }

            // Clears the list and refills it, so the result holds exactly the non-null items of
            // the given list.
            this.ClearTaskStatus();

            this.AddTaskStatusList(taskDeviceList);

            return true;
        }

        /// <summary>
        /// The ClearTaskStatus method clears TaskStatusList.
        /// </summary>
        public void ClearTaskStatus()
        {
            this.GetTaskStatusList().Clear();
        }

        #endregion
    }
}
