/*
 * Keeps TaskDeviceVer records in the list held by the WMDSData singleton, through one lazily made
 * DAO instance. Every method goes through GetTaskDeviceVerList, which creates the list on first
 * use, so callers get a list even when none was loaded. Lookup, add and delete work on that shared
 * list directly. The lock covers only fetching the list, not the enumeration or changes that
 * follow.
 */
using System.Collections.Generic;
using MidaNor.core.data.obj.task;
using WMDS.core.data;

namespace MidaNor.core.data.dao
{
    /// <summary>
    /// Access to WMDSData.TaskDeviceVerList. Nothing here saves; the callers save WMDSData.
    /// </summary>
    public class TaskDeviceVerDAO
    {
        private static TaskDeviceVerDAO _Instance;

        public static TaskDeviceVerDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskDeviceVerDAO();
            }

            return _Instance;
        }

        public List<TaskDeviceVer> GetTaskDeviceVerList()
        {
            lock (this)
            {
                WMDSData wmdsData = WMDSData.GetInstance();

                if (wmdsData.TaskDeviceVerList == null)
                {
                    wmdsData.TaskDeviceVerList = new List<TaskDeviceVer>();
                }

                return wmdsData.TaskDeviceVerList;
            }
        }

        /// <summary>
        /// The first record of the TaskDevice, or null.
        /// </summary>
        public TaskDeviceVer GetTaskDeviceVer(string taskDeviceUID)
        {
            foreach (TaskDeviceVer taskDeviceVer in this.GetTaskDeviceVerList())
            {
                // Null entries are skipped, and when a TaskDevice has several records only the
                // first match is returned.
                if (taskDeviceVer != null && taskDeviceVer.TaskDeviceUID == taskDeviceUID)
                {
                    return taskDeviceVer;
                }
            }

            return null;
        }

        public void AddTaskDeviceVer(TaskDeviceVer taskDeviceVer)
        {
            if (taskDeviceVer == null)
            {
                return;
            }

            this.GetTaskDeviceVerList().Add(taskDeviceVer);
        }

        public void DeleteTaskDeviceVer(TaskDeviceVer taskDeviceVer)
        {
            // Remove finds the record by reference, since TaskDeviceVer does not override Equals,
            // and takes out only its first occurrence.
            this.GetTaskDeviceVerList().Remove(taskDeviceVer);
        }
    }
}
