using System.Collections.Generic;
using WMDS.core.data.obj;
using DorriLor.commons.help;
using DorriLor.commons.help.@file.setting;

namespace WMDS.core.data.dao.manager
{
    /// <summary>
    /// TaskDeviceInfoManagerDAO is a class for database access object class of TaskDeviceInfo.
    /// </summary>
    public class TaskDeviceInfoManagerDAO : BaseDAO
    {
        #region [Defines]
        /// <summary>
        /// Lazily created without a lock, so concurrent first calls can create more than one
        /// instance.
        /// </summary>
        private static TaskDeviceInfoManagerDAO _Instance;
        #endregion

        #region [GetInstance]

        /// <summary>
        /// The GetInstance method get this singleton object.
        /// </summary>
        public static TaskDeviceInfoManagerDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskDeviceInfoManagerDAO();
            }

            return _Instance;
        }
        #endregion

        #region [Methods]

        /// <summary>
        /// The GetTaskDeviceInfoList method gets TaskDeviceInfoList.
        /// </summary>
        ///
        /// <returns>result TaskDeviceInfoList (out)</returns>
        public List<TaskDeviceInfo> GetTaskDeviceInfoList()
        {
            // The lock only covers creating the list. The shared list itself is returned and
            // changed outside it.
            lock (this)
            {
                WMDSData wmdsData = WMDSData.GetInstance();

                if (wmdsData.TaskDeviceInfoList == null)
                {
                    wmdsData.TaskDeviceInfoList = new List<TaskDeviceInfo>();
                }

                return wmdsData.TaskDeviceInfoList;
            }
        }

        /// <summary>
        /// The GetTaskDeviceInfo method gets taskDeviceInfo.
        /// </summary>
        ///
        /// <param name="deviceUID">deviceUID (IN)</param>
        ///
        /// <returns>result TaskDeviceInfo (out)</returns>
        public TaskDeviceInfo GetTaskDeviceInfo(string deviceUID)
        {
            // Check
            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                return null;
            }

            List<TaskDeviceInfo> taskDeviceInfoList = this.GetTaskDeviceInfoList();
            foreach (TaskDeviceInfo taskDeviceInfo in taskDeviceInfoList)
            {

                if (taskDeviceInfo == null)
                {
                    continue;
                }

                // Returns the first match. Duplicates for one device can exist because
                // AddTaskDeviceInfo does no duplicate check.
                if (taskDeviceInfo.EqualsDeviceUID(deviceUID))
                {
                    return taskDeviceInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// The AddTaskDeviceInfo method adds TaskDeviceInfo.
        /// </summary>
        ///
        /// <param name="taskDeviceInfo">taskDeviceInfo (IN)</param>
        public void AddTaskDeviceInfo(TaskDeviceInfo taskDeviceInfo)
        {
            if (taskDeviceInfo == null)
            {
                return;
            }

            // Appended without checking for an existing entry for the same device, and not saved
            // here.
            this.GetTaskDeviceInfoList().Add(taskDeviceInfo);
        }

        /// <summary>
        /// The DeleteTaskDeviceInfo method deletes taskDeviceInfo.
        /// </summary>
        ///
        /// <param name="deviceUID">deviceUID (IN)</param>
        ///
        /// <returns>result TaskDeviceInfo (out)</returns>
        public int DeleteTaskDeviceInfo(string deviceUID)
        {
            if (StringHelper.IsNullOrEmpty(deviceUID))
            {
                return 0;
            }

            List<TaskDeviceInfo> taskDeviceInfoList = this.GetTaskDeviceInfoList();
            if (taskDeviceInfoList == null)
            {
                return 0;
            }

            foreach (TaskDeviceInfo taskDeviceInfo in taskDeviceInfoList)
            {
                if (taskDeviceInfo == null)
                {
                    continue;
                }

                // Only the first match is removed. Returning straight after Remove is what keeps
                // the foreach from failing on the changed list.
                if (taskDeviceInfo.EqualsDeviceUID(deviceUID))
                {
                    taskDeviceInfoList.Remove(taskDeviceInfo);
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// The ClearTaskDeviceInfoList method clears TaskDeviceInfoList.
        /// </summary>
        public void ClearTaskDeviceInfoList()
        {
            this.GetTaskDeviceInfoList().Clear();
        }
        #endregion
    }
}
