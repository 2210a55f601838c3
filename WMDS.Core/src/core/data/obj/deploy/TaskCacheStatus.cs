/*
 * Links a task type and task UID to one device UID, with creation and update info, and is
 * serialized to XML apart from the members marked XmlIgnore. Only identifiers are stored. The
 * task, its device entry, the live device and the pending device info are looked up through the
 * DAOs on each call, so results follow the current stored data. Equality uses the type and both
 * identifiers, and Update copies everything but the record's UID and creation date.
 */
using System;
using System.Xml.Serialization;
using log4net;
using DorriLor.commons.help;
using WMDS.core.data.obj.task.type;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.data;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;

namespace WMDS.core.data.obj.deploy
{
	public class TaskCacheStatus
	{
        public static TaskCacheStatus NewTaskCacheStatus(TaskType taskType, Task task, TaskDevice taskDevice)
        {
            // Returns null unless the type, task, task device and both UIDs are set, so every
            // record made here has them; the record UID is a new GUID and the creation time is
            // local time.
            if (taskType == TaskType.Unknown)
                return null;
            if (task == null)
                return null;
            if (taskDevice == null)
                return null;

            String taskUID = task.TaskUID;
            String deviceUID = taskDevice.DeviceUID;

            if (String.IsNullOrEmpty(taskUID))
                return null;
            if (String.IsNullOrEmpty(deviceUID))
                return null;

            TaskCacheStatus taskCacheStatus = new TaskCacheStatus()
            {
                TaskCacheStatusUID = KeyHelper.GetNewGuid(),
                TaskType = taskType,
                TaskUID = taskUID,
                DeviceUID = deviceUID,
                CreatedDate = DateTime.Now,
            };

            return taskCacheStatus;
        }

        /// <summary>
        /// Selection state for display; XmlIgnore keeps it out of the serialized data.
        /// </summary>
        [XmlIgnore]
        public bool UI_Selected
        {
            get;
            set;
        }

        //-----------------------------------------------
		//Define
		//-----------------------------------------------
        public String TaskCacheStatusUID { get; set; }

        public TaskType TaskType { get; set; }
        public String TaskUID { get; set; }
        public String DeviceUID { get; set; }
        public DateTime CreatedDate { get; set; }
        public int UpdatedCount { get; set; }
        /// <summary>
        /// Like UI_Selected this is not serialized, while UpdatedCount and UpdatedDate are.
        /// </summary>
        [XmlIgnore]
        public bool Updated { get; set; }
        public DateTime UpdatedDate { get; set; }

        //-----------------------------------------------
		//Method
		//-----------------------------------------------
        public Task GetTask()
        {
            Task task = null;
            switch (TaskType)
            {
                // User tasks are found by their UID; the system task types below are found by type
                // alone, so TaskUID plays no part for them.
                case TaskType.Message:
                case TaskType.MDS:
                case TaskType.ADC:
                    task = TaskDAO.GetInstance().GetTask(TaskUID);
                    break;

                case TaskType.UpdateMDSAgent:
                case TaskType.UpdateADCAgent:
                case TaskType.UpdateDeviceInfo:
                case TaskType.FindMyDevice:
                    task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType);
                    break;

                case TaskType.RebootDevice:
                    task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType);
                    break;

                case TaskType.RemoteDesktop:
                    task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType);
                    break;

                case TaskType.CloseRemoteDesktop:
                    task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType);
                    break;

                // Unknown and any unlisted type give null, which GetTaskDevice and TaskName pass
                // on as null.
                default:
                    break;
            }

            return task;
        }

        public String TaskName
        {
            get
            {
                Task task = this.GetTask();
                if (task == null)
                    return null;

                return task.TaskName;
            }
        }

        public TaskDevice GetTaskDevice()
        {
            Task task = this.GetTask();
            if (task == null)
                return null;

            // The device entry is taken from the resolved task by this record's device UID; if
            // either lookup fails the result is null.
            return task.GetTaskDevice(this.DeviceUID);
        }

        public TransDevice GetTransDevice()
        {
            return TransDeviceDAO.GetInstance().GetTransDevice(this.DeviceUID);
        }

        public TaskDeviceInfo GetTaskDeviceInfo()
        {
            // Looked up by device UID only, so the result does not depend on which task this
            // record points to.
            return TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(this.DeviceUID);
        }

        public String GetEditDeviceCustomName()
        {
            TaskDeviceInfo taskDeviceInfo = this.GetTaskDeviceInfo();
            // Returns an empty string, not null, when no device info is stored.
            if (taskDeviceInfo == null)
                return "";
            return taskDeviceInfo.EditDeviceCustomName;
        }

        public bool Update(TaskCacheStatus taskCacheStatus)
        {
            if (taskCacheStatus == null)
                return false;

            // Copies everything except TaskCacheStatusUID, CreatedDate and UI_Selected, so the
            // record keeps its identity and creation time.
            this.TaskType = taskCacheStatus.TaskType;
            this.TaskUID = taskCacheStatus.TaskUID;
            this.DeviceUID = taskCacheStatus.DeviceUID;
            this.UpdatedCount = taskCacheStatus.UpdatedCount;
            this.Updated = taskCacheStatus.Updated;
            this.UpdatedDate = taskCacheStatus.UpdatedDate;

            return true;
        }

        /// <summary>
        /// Two records are equal when type, task UID and device UID match. The record UID and dates
        /// are ignored, so two separately created records for the same task and device compare
        /// equal.
        /// </summary>
        public bool Equals(TaskCacheStatus taskCacheStatus)
        {
            if (taskCacheStatus == null)
                return false;

            if (this.TaskType != taskCacheStatus.TaskType)
                return false;
            if (!this.EqualsTaskUID(taskCacheStatus.TaskUID))
                return false;
            if (!this.EqualsDeviceUID(taskCacheStatus.DeviceUID))
                return false;

            return true;
        }

        public bool EqualsTaskUID(String aTaskUID)
        {
            // Null on either side is treated as an empty string, and a null TaskUID on this record
            // is replaced by an empty string as a side effect; the comparison is ordinal and
            // case-sensitive.
            if (aTaskUID == null)
                aTaskUID = "";
            if (this.TaskUID == null)
                this.TaskUID = "";

            if (this.TaskUID.Equals(aTaskUID))
                return true;

            return false;
        }

        public bool EqualsDeviceUID(String aDeviceUID)
        {
            // Same null handling as EqualsTaskUID, including writing an empty string into a null
            // DeviceUID.
            if (aDeviceUID == null)
                aDeviceUID = "";
            if (this.DeviceUID == null)
                this.DeviceUID = "";

            if (this.DeviceUID.Equals(aDeviceUID))
                return true;

            return false;
        }
    }
}
