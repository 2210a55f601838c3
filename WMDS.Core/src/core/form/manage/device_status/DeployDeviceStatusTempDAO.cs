/*
 * Keeps one shared in-memory queue of deployment status records built from tasks, and hands the
 * records out one at a time. AddTask turns a task and its devices into a record and appends it
 * only when the task may run now. GetNextDeployDeviceStatusTemp moves the head of the list into
 * the current slot. ClearCurrentDeployDeviceStatusTemp must be called before another record can be
 * taken. A record is removed from the list before it becomes current.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using WMDS.core.data.obj.task;
using WMDS.core.form.manage.device_status.data;
using log4net;
using WMDS.core.manage;
using WMDS.core.data.obj.task.type;

namespace WMDS.core.form.manage.device_status
{
    public class DeployDeviceStatusTempDAO
    {
        private static ILog log = LogManager.GetLogger(typeof(DeployDeviceStatusTempDAO));

        private static DeployDeviceStatusTempDAO _Instance;
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static DeployDeviceStatusTempDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new DeployDeviceStatusTempDAO();
            }
            return _Instance;
        }
        // m_DeployDeviceStatusTempList 是一个队列， 
        // m_CurrentDeployDeviceStatusTemp 是当前要执行的TASK，如果 m_CurrentDeployDeviceStatusTemp 为 null，并 m_DeployDeviceStatusTempList.Count >0， 则 m_CurrentDeployDeviceStatusTemp = m_DeployDeviceStatusTempList.first.
        private List<DeployDeviceStatusTemp> m_DeployDeviceStatusTempList = new List<DeployDeviceStatusTemp>();
        /// <summary>
        /// Holds the record taken by GetNextDeployDeviceStatusTemp. That record has already left
        /// the list, so the list count does not include it.
        /// </summary>
        private DeployDeviceStatusTemp m_CurrentDeployDeviceStatusTemp = null;

        public DeployDeviceStatusTempDAO()
        {
        }

        // 将任务加到队列尾
        public Boolean AddTask(Task task)
        {
            if (task == null)
            {
                return false;
            }
            // Uses the task's own device list. If that list is null or empty, the overload below
            // returns false.
            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            return AddTask(task, taskDeviceList);
        }

        public Boolean AddTask(Task task, List<TaskDevice> taskDeviceList)
        {
            if (task == null)
            {
                log.Warn("No task is on AddTask(task=" + task + ",taskDeviceList=" + taskDeviceList + ")");
                return false;
            }
            if (taskDeviceList == null || taskDeviceList.Count == 0)
            {
                log.Warn("No taskDeviceList is on AddTask(task=" + task + ",taskDeviceList=" + taskDeviceList + ")");
                return false;
            }

            //只有当前时刻可执行的任务才加到队列里边
            if (task.TaskSchedule.GetTaskScheduleType() == TaskScheduleType.NoSchedule || task.TaskScheduleDate < DateTime.Now)
            {
                // Reached only when the task has no schedule or its scheduled date is already
                // past. A task scheduled for later is not queued, yet the method still returns
                // true.
                DeployDeviceStatusTemp deployDeviceStatusTemp = DeployDeviceStatusTemp.NewDeployDeviceStatusTemp(task, taskDeviceList);
                m_DeployDeviceStatusTempList.Add(deployDeviceStatusTemp);
            }

            return true;
        }       

        public int GetDeployDeviceStatusTempCount()
        {
            // Counts only records still waiting in the list. The current record was removed when
            // it was taken.
            return m_DeployDeviceStatusTempList.Count;
        }

        public DeployDeviceStatusTemp GetCurrentDeployDeviceStatusTemp() 
        {
            return m_CurrentDeployDeviceStatusTemp;
        }
        public DeployDeviceStatusTemp GetNextDeployDeviceStatusTemp()
        {
            if (m_DeployDeviceStatusTempList == null || m_DeployDeviceStatusTempList.Count == 0)
            {
                return null;
            }
            // Only one record can be current at a time. While one is set, nothing is taken until
            // ClearCurrentDeployDeviceStatusTemp runs.
            if (m_CurrentDeployDeviceStatusTemp != null)
            {
                return null;
            }
            DeployDeviceStatusTemp deployDeviceStatusTemp = m_DeployDeviceStatusTempList[0];
          
            if (deployDeviceStatusTemp == null)
            {
                return null;
            }

            // Removes the head record by its UID, which matches the first entry in the list. If
            // nothing was removed, the head does not become current and null is returned.
            if(this.RemoveDeployDeviceStatusTemp(deployDeviceStatusTemp.DeployDeviceStatusTempUID) == 0)
            {
                return null;
            }

            m_CurrentDeployDeviceStatusTemp = deployDeviceStatusTemp;
            return deployDeviceStatusTemp;
        }

        public DeployDeviceStatusTemp GetDeployDeviceStatusTemp(String deployDeviceStatusTempUID)
        {
            if (String.IsNullOrEmpty(deployDeviceStatusTempUID))
            {
                return null;
            }

            // Scans the list in order and skips null entries. The UID comparison is exact and
            // case-sensitive, and with duplicate UIDs the first match is returned.
            foreach (DeployDeviceStatusTemp deployDeviceStatusTemp in this.m_DeployDeviceStatusTempList)
            {
                if (deployDeviceStatusTemp != null && deployDeviceStatusTemp.DeployDeviceStatusTempUID == deployDeviceStatusTempUID)
                {
                    return deployDeviceStatusTemp;
                }
            }
            return null;
        }

        public void ClearCurrentDeployDeviceStatusTemp()
        {
            this.m_CurrentDeployDeviceStatusTemp = null;
        }

        /// <summary>
        /// Returns 1 when a matching record was removed. Returns 0 for an empty UID or when there
        /// is no match. With duplicate UIDs, only the first match is removed.
        /// </summary>
        int RemoveDeployDeviceStatusTemp(String deployDeviceStatusTempUID)
        {
            if (String.IsNullOrEmpty(deployDeviceStatusTempUID))
            {
                log.Warn("No deployDeviceStatusTempUID is on RemoveDeployDeviceStatusTemp(deployDeviceStatusTempUID=" + deployDeviceStatusTempUID + ")");
                return 0;
            }

            DeployDeviceStatusTemp deployDeviceStatusTemp = this.GetDeployDeviceStatusTemp(deployDeviceStatusTempUID);
            if (deployDeviceStatusTemp != null)
            {
                this.m_DeployDeviceStatusTempList.Remove(deployDeviceStatusTemp);   
                return 1;
            }
            return 0;
        }
    }
}
