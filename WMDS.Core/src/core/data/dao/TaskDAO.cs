/*
 * Keeps the user-defined tasks in the TaskList of the shared WMDSData setting and raises BaseDAO
 * data events after each add, delete and update. Tasks are keyed by TaskUID: AddTask refuses a UID
 * that is already present, while DeleteTask and UpdateTask act on the stored object found by UID
 * rather than on the argument. Every read goes through GetTaskList, which re-syncs each task's
 * device list from the current trans devices before returning the live list.
 */
using System.Collections.Generic;
using DorriLor.commons.help;
using WMDS.core.system.trans.data;
using DorriLor.commons.help.file.setting;
using log4net;
using WMDS.core.data.obj.task;

namespace WMDS.core.data.dao
{
    public class TaskDAO : BaseDAO
    {
        private static TaskDAO _Instance;

        /// <summary>
        /// Created lazily on the first call; unlike SystemTaskDAO, no initialisation step runs.
        /// </summary>
        public static TaskDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskDAO();
            }
            return _Instance;
        }

        public bool AddTask(Task task)
        {
            if (task == null)
            {
                return false;
            }

            // A task with a null or empty TaskUID always passes this check, because GetTask
            // returns null for such UIDs, so several such tasks can be stored.
            if (GetTask(task.TaskUID) != null)
            {
                return false;
            }

            //add 
            task.TaskCreatedDate = System.DateTime.Now;
            GetTaskList().Add(task);

            // create a event
            FireAddedDataEvent(task);

            return true;
        }

        public bool DeleteTask(Task task)
        {
            if (task == null)
            {
                return false;
            }

            // Removal uses the stored instance found by UID, so a separate copy with the same UID
            // still removes the right entry; the deleted event carries that stored instance.
            Task mDeleteTask = GetTask(task.TaskUID);
            if (mDeleteTask == null)
            {
                return false;
            }

            List<Task> list = GetTaskList();
            if (list == null)
            {
                return false;
            }

            list.Remove(mDeleteTask);

            // delete
            FireDeletedDataEvent(mDeleteTask);

            return true;
        }

        //update
        public bool UpdateTask(Task task)
        {
            if (task == null)
            {
                return false;
            }

            // The stored task is updated from the argument through Task.UpdateTask and gets a new
            // TaskUpdatedDate; the event below is raised with the argument, not with the stored
            // object.
            Task mTask = GetTask(task.TaskUID);
            if (mTask == null)
            {
                return false;
            }

            //전체 update하는 방식
            mTask.UpdateTask(task);

            mTask.TaskUpdatedDate = System.DateTime.Now;

            // event
            FireUpdatedDataEvent(task);

            return true;
        }

        public void DeleteTaskDeviceOnAllTask(List<TransDevice> transDeviceList)
        {
            if (transDeviceList == null)
            {
                return;
            }
            foreach (TransDevice mTransDevice in transDeviceList)
            {
                DeleteTaskDeviceOnAllTask(mTransDevice);
            }
        }

        public void DeleteTaskDeviceOnAllTask(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                return;
            }

            List<Task> mTLList = GetTaskList();
            if (mTLList == null)
            {
                return;
            }

            // Each task is passed to UpdateTask after the removal, whether or not it held the
            // device, so one updated event is raised per task; here the argument and the stored
            // object are the same instance.
            foreach (Task task in mTLList)
            {
                task.RemoveTaskDevice(transDevice);
                UpdateTask(task);
            }
        }

        //update task device 's deployment progress
        //   - (0-100) 진행률 표시용
        //   - need update, -1 : 초기값
        public bool UpdateTaskDeploymentProgress(Task task, TransDevice transDevice, int progress, int totalProgress)
        {
            // Returns false without any change when the task, its UID, the device or its DeviceUID
            // is missing, or when the task has no device with that DeviceUID.
            if (task == null)
            {
                return false;
            }
            if (StringHelper.IsNullOrEmpty(task.TaskUID))
            {
                return false;
            }
            if (transDevice == null)
            {
                return false;
            }
            if (StringHelper.IsNullOrEmpty(transDevice.DeviceUID))
            {
                return false;
            }
            if (task.GetTaskDeviceCount() == 0)
            {
                return false;
            }

            string deviceUID = transDevice.DeviceUID;
            TaskDevice mTaskDevice = task.GetTaskDevice(deviceUID);
            if (mTaskDevice == null)
            {
                return false;
            }

            // Both values are stored as given, with no range check, no event and no change to
            // TaskUpdatedDate.
            mTaskDevice.DeploymentProgress = progress;
            mTaskDevice.DeploymentTotalProgress = totalProgress;

            return true;
        }

        /// <summary>
        /// Returns a new list of the tasks whose TaskScheduleEnabled is true, in stored order;
        /// changing that list leaves TaskList as it is.
        /// </summary>
        public List<Task> GetTaskForSchedule()
        {
            List<Task> mTaskList = GetTaskList();
            List<Task> mList = new List<Task>();
            foreach (Task mTask in mTaskList)
            {
                //disable task
                if (mTask.TaskScheduleEnabled == false)
                {
                    continue;
                }
                mList.Add(mTask);
            }

            return mList;
        }

        public List<Task> GetTaskList()
        {
            // The lock covers creating the list and the device sync below; callers use the
            // returned live list outside it.
            lock (this)
            {
                WMDSData wMDSData = AbstractXMLSetting<WMDSData>.GetInstance();
                if (wMDSData.TaskList == null)
                {
                    wMDSData.TaskList = new List<Task>();
                }

                //task 의 dummytransdevicelist 의 uid로 실제 transdevice를 가져온다.
                if (wMDSData.TaskList != null)
                {
                    foreach (Task mTask in wMDSData.TaskList)
                    {
                        if (mTask == null)
                        {
                            continue;
                        }
                        // This sync runs on every call, so each GetTask, GetTaskListCount or name
                        // check also re-syncs every task.
                        mTask.SyncTaskDeviceListFromTransDevice();
                    }
                }

                return wMDSData.TaskList;
            }
        }

        public int GetTaskListCount()
        {
            List<Task> mTaskList = GetTaskList();
            if (mTaskList == null)
            {
                return 0;
            }
            return mTaskList.Count;
        }

        public Task GetTask(string taskUID)
        {
            if (string.IsNullOrEmpty(taskUID))
            {
                return null;
            }

            List<Task> mTaskList = GetTaskList();
            if (mTaskList != null && mTaskList.Count > 0)
            {
                foreach (Task mTask in mTaskList)
                {
                    // The comparison uses C# string equality, which is ordinal and case-sensitive,
                    // and the first match wins.
                    if (mTask.TaskUID == taskUID)
                    {
                        return mTask;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when the new name is null or empty, the same answer as for a name clash.
        /// Otherwise it returns true only if a task that EqualsTaskUID does not match to
        /// whitoutTask already has that name.
        /// </summary>
        public bool EqualsTaskName(Task whitoutTask, string aNewTaskName)
        {
            if (StringHelper.IsNullOrEmpty(aNewTaskName))
            {
                return true;
            }

            foreach (Task mTask in GetTaskList())
            {
                if (mTask == null)
                {
                    continue;
                }

                if (mTask.EqualsTaskUID(whitoutTask))
                {
                    continue;
                }

                if (mTask.EqualsTaskName(aNewTaskName))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
