/*
 * Represents a deployment task persisted with XmlSerializer. It holds the task type, a message or
 * project name, a schedule, a transmission option, the list of TaskDevice targets and the status
 * of the last send. The type and schedule-status values are kept in private properties and written
 * to XML through the string properties TaskTypeKey and TaskScheduleStatusTypeKey, which convert
 * through the type helpers. UI_ properties are XmlIgnore display state. The Append and Remove
 * methods keep TaskDeviceList keyed by DeviceUID, taking data from TransDevice objects.
 * ClearDeployValues resets status before a send, and UpdateTaskDeviceList merges per-device
 * results afterwards.
 */
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.mds_adc;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
using WMDS.info;

namespace WMDS.core.data.obj.task
{
    public class Task
    {
        /// <summary>
        /// Used by ClearDeployValues to log each device it resets.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(Task));

        /*
         * 初期化
         */

        public static Task NewTask()
        {
            // Defaults are no schedule, serial transmission, enabled, a new GUID and the current
            // time as creation date.
            TaskSchedule lTaskSchedule = new TaskSchedule();
            lTaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);

            TaskOption lTaskOption = new TaskOption();
            lTaskOption.SetTransmissionTye(TransmissionTye.Serial);

            TaskDeviceInfo lTaskDeviceInfo = TaskDeviceInfo.NewTaskDeviceInfo("", "");

            return new Task()
            {
                TaskUID = KeyHelper.GetNewGuid(),
                TaskDeviceList  = new List<TaskDevice>(),
                TaskSchedule = lTaskSchedule,
                TaskOption = lTaskOption,

                TaskEnabled = true,

                TaskCreatedDate = DateTime.Now,
            };
        }

        /*
         * 画面表示用
         */

        [XmlIgnore]
        public bool UI_Selected { get; set; }
        /// <summary>
        /// A read-only alias of TaskName with no setter, marked XmlIgnore so it is not written to
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public string UI_TaskName
        {
            get
            {
                return this.TaskName;
            }
        }
        [XmlIgnore]
        public bool UI_Deploying { get; set; }
        [XmlIgnore]
        public bool UI_Deployed { get; set; }
        [XmlIgnore]
        public bool UI_Synchronizing { get; set; }// Syncする前に再度同期する場合に利用。
        [XmlIgnore]
        public int UI_LoseFileCount { get; set; }// 欠損ファイルのタイル数
        [XmlIgnore]
        public bool UI_LoseFiles
        {
            get
            {
                // Any count above zero reports missing files. For example, 0 gives false and 3
                // gives true.
                if (this.UI_LoseFileCount > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /*
         * Member
         */

        public string TaskUID { get; set; }
        public string TaskName { get; set; }

        /* XMLSerializer */
        private int TaskTypeValue { get; set; }
        /* XMLSerializer */
        [XmlIgnore]
        private TaskType TaskType { get; set; }
        /* XMLSerializer */
        [XmlElement("TaskType")]
        public String TaskTypeKey
        {
            // On save the type's ToString text is written. On load the helper maps the string back
            // to both the type and its integer value.
            get { return this.TaskType.ToString(); }

            set
            {
                this.TaskType = TaskTypeHelper.GetType(value);
                this.TaskTypeValue = TaskTypeHelper.GetValue(value);
            }
        }
        public TaskType GetTaskType()
        {
            return this.TaskType;
        }
        public void SetTaskType(TaskType type)
        {
            this.TaskType = type;
        }

        /* XMLSerializer */
        private int TaskScheduleStatusTypeValue { get; set; }
        /* XMLSerializer */
        [XmlIgnore]
        private TaskScheduleStatusType TaskScheduleStatusType { get; set; }
        /* XMLSerializer */
        [XmlElement("TaskScheduleStatusType")]
        public String TaskScheduleStatusTypeKey
        {
            // Same pattern as TaskTypeKey: the status is saved as text and converted back by
            // TaskScheduleStatusTypeHelper on load.
            get { return this.TaskScheduleStatusType.ToString(); }

            set
            {
                this.TaskScheduleStatusType = TaskScheduleStatusTypeHelper.GetType(value);
                this.TaskScheduleStatusTypeValue = TaskScheduleStatusTypeHelper.GetValue(value);
            }
        }
        public TaskScheduleStatusType GetTaskScheduleStatusType()
        {
            return this.TaskScheduleStatusType;
        }
        public void SetTaskScheduleStatusType(TaskScheduleStatusType status)
        {
            this.TaskScheduleStatusType = status;
        }

        public string Message { get; set; }
        public int BeepCount { get; set; }

        public string ProjectName { get; set; }

        /// <summary>
        /// 現在 登録されているトランス数.
        /// </summary>
        public int TaskDeviceCount
        {
            get
            {
                // Unlike GetTaskDeviceCount, this does not create the list when it is null. It
                // just reports 0.
                if (this.TaskDeviceList == null)
                {
                    return 0;
                }
                else
                {
                    return this.TaskDeviceList.Count;
                }
            }
        }

        public List<TaskDevice> TaskDeviceList { get; set; }

        /// <summary>
        /// 予約実行
        /// </summary>
        public bool TaskScheduleEnabled { get; set; }
        public TaskSchedule TaskSchedule { get; set; }

        public bool OptionTransmissionSerial
        {
            get
            {
                // A missing option counts as serial, which matches the default that NewTask sets.
                if (this.TaskOption == null)
                {
                    return true;
                }

                if (this.TaskOption.GetTransmissionTye() == TransmissionTye.Serial)
                {
                    return true;
                }

                return false;
            }
        }
        public TaskOption TaskOption { get; set; }

        /// <summary>
        /// 最終のSend Deploy実行時の状態記録
        /// </summary>

        public bool TaskError { get; set; } //送信時、何らかのエラーが発生した場合、TaskErrorがtrue。

        public string TaskMessage { get; set; } //送信結果のメッセージ

        public DateTime TaskActivatedDate { get; set; }  // 実行した時間
        public DateTime TaskStartedDate { get; set; } // 操作のした時間
        public DateTime TaskEndedDate { get; set; }   // 操作の終了した時間

        /// <summary>
        /// 予約日付
        /// </summary>
        public DateTime TaskScheduleDate { get; set; }

        public bool TaskEnabled { get; set; }

        public DateTime TaskCreatedDate { get; set; }
        public DateTime TaskUpdatedDate { get; set; }

        public long TaskZipFileSizeKB { get; set; }

        /// <summary>
        /// システム・タスクである場合 true。
        /// 編集不可
        /// </summary>
        public bool IsSystemTask()
        {
            // Which types count as system tasks is decided by TaskTypeHelper.
            bool isSystemTask = TaskTypeHelper.IsSystemTask(this.TaskType);
            return isSystemTask;
        }

        public List<TaskDevice> GetTaskDeviceList()
        {
            // Creates the list when it is null and stores it, so callers can add to the returned
            // reference.
            if (this.TaskDeviceList == null)
            {
                this.TaskDeviceList = new List<TaskDevice>();
            }
            return this.TaskDeviceList;
        }

        public int GetTaskDeviceCount()
        {
            return this.GetTaskDeviceList().Count;
        }

        public TaskDevice GetFirstTaskDevice()
        {
            if (this.TaskDeviceList == null)
            {
                return null;
            }
            // Indexing an empty list throws, and the catch turns that into null.
            try
            {
                return this.TaskDeviceList[0];
            }
            catch
            {
                return null;
            }
        }

        public TaskDevice GetTaskDevice(String aDeviceUID)
        {
            // A linear search that returns the first device whose UID matches. A null or empty UID
            // returns null without searching.
            if (StringHelper.IsNullOrEmpty(aDeviceUID))
            {
                return null;
            }
            if (this.TaskDeviceList == null)
            {
                return null;
            }

            foreach (TaskDevice aTaskDevice in this.TaskDeviceList)
            {
                if (aTaskDevice.EqualsDeviceUID(aDeviceUID))
                {
                    return aTaskDevice;
                }
            }
            return null;
        }

        public void RemoveTaskDevice(List<TransDevice> aTransDeviceList)
        {
            if (aTransDeviceList == null)
            {
                return;
            }
            if (aTransDeviceList.Count <= 0)
            {
                return;
            }
            if (this.TaskDeviceList == null)
            {
                return;
            }

            // Each entry goes through the single-device overload, which removes at most one
            // TaskDevice per UID.
            foreach (TransDevice aTransDevice in aTransDeviceList)
            {
                this.RemoveTaskDevice(aTransDevice);
            }
        }

        public void RemoveTaskDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return;
            }
            if (this.TaskDeviceList == null)
            {
                return;
            }

            // Only the first matching entry is removed. Returning right after Remove ends the
            // loop, so the changed list is not enumerated further.
            foreach (TaskDevice aTaskDevice in this.TaskDeviceList)
            {
                if (aTaskDevice.EqualsDeviceUID(aTransDevice.DeviceUID))
                {
                    this.TaskDeviceList.Remove(aTaskDevice);
                    return;
                }
            }
        }

        public void RemoveTaskDevice(List<TaskDevice> aTaskDeviceList)
        {
            if (aTaskDeviceList == null)
            {
                return;
            }
            if (aTaskDeviceList.Count <= 0)
            {
                return;
            }
            if (this.TaskDeviceList == null)
            {
                return;
            }

            // Each entry is passed to the single-device overload, which matches stored entries by
            // UID, not by reference.
            foreach (TaskDevice aTaskDevice in aTaskDeviceList)
            {
                this.RemoveTaskDevice(aTaskDevice);
            }
        }

        public void RemoveTaskDevice(TaskDevice aTaskDevice)
        {
            if (aTaskDevice == null)
            {
                return;
            }
            if (this.TaskDeviceList == null)
            {
                return;
            }

            foreach (TaskDevice rowTaskDevice in this.TaskDeviceList)
            {
                // The removed item is the stored entry with the same UID, which may be a different
                // object than the argument.
                if (aTaskDevice.EqualsDeviceUID(rowTaskDevice.DeviceUID))
                {
                    this.TaskDeviceList.Remove(rowTaskDevice);
                    return;
                }
            }
        }

        public List<TaskDevice> AppendTaskDevice(List<TransDevice> aTransDeviceList)
        {
            // Null or empty input returns null rather than an empty list.
            if (aTransDeviceList == null)
            {
                return null;
            }
            if (aTransDeviceList.Count <= 0)
            {
                return null;
            }

            if (this.TaskDeviceList == null)
            {
                this.TaskDeviceList = new List<TaskDevice>();
            }

            List<TaskDevice> resultList = new List<TaskDevice>();
            foreach (TransDevice aTransDevice in aTransDeviceList)
            {
                // Null entries are skipped. Each other device either refreshes its existing
                // TaskDevice or gets a new one, and both kinds are returned. For example, with A
                // already stored and input A, B: A is updated, B is added, and the result is A, B.
                if (aTransDevice != null)
                {
                    String aDeviceUID = aTransDevice.DeviceUID;
                    TaskDevice aTmpTaskDevice = this.GetTaskDevice(aDeviceUID);
                    if (aTmpTaskDevice != null)
                    {
                        aTmpTaskDevice.Update(aTransDevice);
                        resultList.Add(aTmpTaskDevice);
                    }
                    else
                    {
                        TaskDevice aTaskDevice = TaskDevice.NewTaskDevice();
                        aTaskDevice.Update(aTransDevice);
                        // A new entry is filled first from the transmitter and then from this task
                        // before it is added to the list.
                        aTaskDevice.Update(this);

                        this.TaskDeviceList.Add(aTaskDevice);
                        resultList.Add(aTaskDevice);
                    }
                }
            }
            return resultList;
        }

        public TaskDevice AppendTaskDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return null;
            }
            // Unlike the list overload, this one rejects a device with an empty UID.
            if (StringHelper.IsNullOrEmpty(aTransDevice.DeviceUID))
            {
                return null;
            }
            if (this.TaskDeviceList == null)
            {
                this.TaskDeviceList = new List<TaskDevice>();
            }
            String aDeviceUID = aTransDevice.DeviceUID;
            TaskDevice aTmpTaskDevice = this.GetTaskDevice(aDeviceUID);
            if (aTmpTaskDevice != null)
            {
                aTmpTaskDevice.Update(aTransDevice);
                return aTmpTaskDevice;
            }
            else {
                TaskDevice aTaskDevice = TaskDevice.NewTaskDevice();
                aTaskDevice.Update(aTransDevice);
                aTaskDevice.Update(this);

                this.TaskDeviceList.Add(aTaskDevice);
                return aTaskDevice;
            }
        }

        public TaskDevice AppendTaskDevice(TaskDevice aTaskDevice)
        {
            if (aTaskDevice == null)
            {
                return null;
            }
            if (this.TaskDeviceList == null)
            {
                this.TaskDeviceList = new List<TaskDevice>();
            }
            String aDeviceUID = aTaskDevice.DeviceUID;
            TaskDevice aTmpTaskDevice = this.GetTaskDevice(aDeviceUID);
            // An existing entry with the same UID is replaced, not merged. It is removed, and the
            // given object is appended at the end after this task's data is applied to it.
            if (aTmpTaskDevice != null)
            {
                this.RemoveTaskDevice(aTmpTaskDevice);
            }

            aTaskDevice.Update(this);
            this.TaskDeviceList.Add(aTaskDevice);
            return aTaskDevice;
        }

        public void ClearTaskDeviceList()
        {
            if (this.TaskDeviceList == null)
            {
                return;
            }
            this.TaskDeviceList.Clear();
        }

        /// <summary>
        /// TaskDeviceの状態を更新します。
        /// </summary>
        /// <param name="aWorkedTaskDeviceList">送信終了後のTaskDeviceリスト</param>
        /// <returns>更新したデバイス数</returns>
        public int UpdateTaskDeviceList(List<TaskDevice> aWorkedTaskDeviceList)
        {
            // Returns 0 without any change when either list is null or empty.
            if (aWorkedTaskDeviceList == null || aWorkedTaskDeviceList.Count <= 0)
            {
                return 0;
            }
            if (this.TaskDeviceList == null || this.TaskDeviceList.Count <= 0)
            {
                return 0;
            }
            int updateCount = 0;
            TaskDevice StopedTask = null;
            // Every stored device is compared with every worked device using TaskDevice.Equals,
            // and each matching pair is copied and counted. For example, 3 stored and 2 worked
            // devices that each match one stored device return 2.
            foreach (TaskDevice ldesTaskDevice in this.TaskDeviceList)
            {
                foreach (TaskDevice lscrTaskDevice in aWorkedTaskDeviceList)
                {
                    if (ldesTaskDevice.Equals(lscrTaskDevice))
                    {
                        ldesTaskDevice.Update(lscrTaskDevice);
                        StopedTask = lscrTaskDevice;
                        updateCount++;
                    }
                }
            }
            // The task's status ID and message are taken from the last matching worked device in
            // iteration order.
            if (StopedTask != null)
            {
                this.TaskStatusMessageID = StopedTask.TaskStatusMessageID;
                this.TaskMessage = StopedTask.DeploymentMessage;
            }
            return updateCount;
        }

        public bool EqualsTaskUID(String aTaskUID)
        {
            // Null on either side is treated as empty, and a null TaskUID is overwritten with an
            // empty string.
            if (aTaskUID == null)
            {
                aTaskUID = "";
            }
            if (this.TaskUID == null)
            {
                this.TaskUID = "";
            }
            if (this.TaskUID.Equals(aTaskUID))
            {
                return true;
            }
            return false;
        }

        public bool EqualsTaskUID(Task aTask)
        {
            if (aTask == null)
            {
                // A null task never matches, unlike a null UID string.
                return false;
            }
            return this.EqualsTaskUID(aTask.TaskUID);
        }

        public bool EqualsTaskName(string aTaskName)
        {
            // Name equality, including null handling, is decided by StringHelper.Equals.
            return StringHelper.Equals(this.TaskName, aTaskName); ;
        }

        /// <summary>
        /// Mainの情報のみを更新する
        /// </summary>
        /// <param name="aTask"></param>
        public void UpdateTask(Task aTask)
        {
            // aTask must not be null, since it is dereferenced immediately. TaskUID,
            // TaskDeviceList, TaskZipFileSizeKB, the integer Value fields and the UI_ flags are
            // not copied.
            this.TaskName = aTask.TaskName;
            this.TaskType = aTask.TaskType;
            this.Message = aTask.Message;
            this.BeepCount = aTask.BeepCount;
            this.ProjectName = aTask.ProjectName;

            this.TaskScheduleEnabled = aTask.TaskScheduleEnabled;
            this.TaskScheduleStatusType = aTask.TaskScheduleStatusType;
            this.TaskSchedule = aTask.TaskSchedule;
            this.TaskOption = aTask.TaskOption;

            // 状態を更新
            this.TaskError = aTask.TaskError;
            this.TaskStatusMessageID = aTask.TaskStatusMessageID;
            this.TaskMessage = aTask.TaskMessage;

            this.TaskActivatedDate = aTask.TaskActivatedDate;
            this.TaskStartedDate = aTask.TaskStartedDate;
            this.TaskEndedDate = aTask.TaskEndedDate;
            this.TaskScheduleDate = aTask.TaskScheduleDate;

            this.TaskEnabled = aTask.TaskEnabled;

            this.TaskCreatedDate = aTask.TaskCreatedDate;
            this.TaskUpdatedDate = aTask.TaskUpdatedDate;
        }


        public override string ToString()
        {
            return this.TaskName;
        }

        /// <summary>
        /// タスク・タイプの名前
        /// </summary>
        public string TaskTypeString
        {
            get
            {
                // The display name for the current type comes from TaskTypeHelper.
                return TaskTypeHelper.GetName(this.TaskType);
            }
        }
        public string TaskStatusTypeName
        {
            get
            {
                // Shows the localized start text only while UI_Deploying is set. Every other state
                // shows the wait text.
                if (this.UI_Deploying)
                {
                    return WMDSLanguageHelper.GetWMDSLanguage().Task_Start;
                }
                return WMDSLanguageHelper.GetWMDSLanguage().Task_Wait;
            }
        }

        /// <summary>
        /// 状態
        /// </summary>
        // COMMENT: TaskNameは、名がないため。
        // COMMENT: TaskTypeで判断する。
        public string TaskContent
        {
            get
            {
                // Message tasks show the message text, and MDS or ADC tasks show the project name,
                // in brackets after a localized label. Any other type gives an empty string.
                switch (this.TaskType)
                {
                    case TaskType.Message:
                        return WMDSLanguageHelper.GetWMDSLanguage().Project_Message + " [" + this.Message + "]";
                    case TaskType.MDS:
                        return WMDSLanguageHelper.GetWMDSLanguage().Project_MDSProject + " [" + this.ProjectName + "]";
                    case TaskType.ADC:
                        return WMDSLanguageHelper.GetWMDSLanguage().Project_ADCProject + " [" + this.ProjectName + "]";
                }
                return "";
            }
        }
        public bool IsUsedProjectDescription()
        {
            return TaskTypeHelper.IsUsedProjectDescription(this.TaskType);
        }
        /// <summary>
        /// 対象タスクのProjectDescriptionを返す。
        /// </summary>
        /// <returns></returns>
        public ProjectDescription GetProjectDescription()
        {
            // Only MDS and ADC tasks get a project root. For any other type aTypePath stays null
            // and the NoPath error below is recorded.
            ProjectDescriptionType aProjectSystemType = ProjectDescriptionType.Unknows;
            string aTypePath = null;
            // ProjectのDirectoryを取得
            WMDSLanguage lang = AbstractXMLSetting<WMDSLanguage>.GetInstance();
            if (this.TaskType == TaskType.MDS)
            {
                aProjectSystemType = ProjectDescriptionType.MDS;
                aTypePath = WMDSFilePath.GetMDSPath();
            }
            else if (this.TaskType == TaskType.ADC)
            {
                aProjectSystemType = ProjectDescriptionType.ADC;
                aTypePath = WMDSFilePath.GetADCPath();
            }

            // Status is cleared first, so a successful call leaves TaskError false, the status ID
            // 0 and an empty message.
            this.TaskError = false;
            this.TaskStatusMessageID = 0;
            this.TaskMessage = "";

            // Each failure below sets TaskError, status ID 901 and a localized message formatted
            // with the project type (and the path where used), then returns null.
            if (StringHelper.IsNullOrEmpty(aTypePath))
            {
                this.TaskError = true;
                this.TaskStatusMessageID = 901;
                this.TaskMessage = String.Format(lang.Description_NoPath, aProjectSystemType);
                return null;
            }
            if (!Directory.Exists(aTypePath))
            {
                this.TaskError = true;
                this.TaskStatusMessageID = 901;
                this.TaskMessage = String.Format(lang.Description_CannotFindFrom, aProjectSystemType, aTypePath);
                return null;
            }
            // The project folder is ProjectName under the type root, joined with a backslash.
            string aProjectPath = aTypePath + "\\" + this.ProjectName;
            if (!Directory.Exists(aProjectPath))
            {
                this.TaskError = true;
                this.TaskStatusMessageID = 901;
                this.TaskMessage = String.Format(lang.Description_CannotFindFrom, aProjectSystemType, aProjectPath);
                return null;
            }

            ProjectDescription lResultProjectDescription = new ProjectDescription(aProjectSystemType);
            // Loading is left to ProjectDescription. A false result is reported as a load failure
            // for that folder.
            if (!lResultProjectDescription.LoadDescription(aProjectPath))
            {
                this.TaskError = true;
                this.TaskStatusMessageID = 901;
                this.TaskMessage = String.Format(lang.Description_CannotLoadFrom, aProjectSystemType, aProjectPath);
                return null;
            }
            return lResultProjectDescription;
        }

        /// <summary>
        /// 送信前の初期化
        /// </summary>
        public void ClearDeployValues()
        {
            // Before a new send, the activation time is reset to MinValue and the task's status,
            // plus each device's stop flag, error, message, progress and exception text, is
            // cleared.
            this.TaskActivatedDate = DateTime.MinValue;

            this.TaskError = false;
            this.TaskStatusMessageID = 0;
            this.TaskMessage = "";

            if (this.TaskDeviceList != null && this.TaskDeviceList.Count > 0)
            {
                foreach (TaskDevice aTaskDevice in this.TaskDeviceList)
                {
                    String aDeviceUID = aTaskDevice.DeviceUID;
                    log.Debug("[" + aDeviceUID + "]Set DeploymentError to false on ClearDeployValues()");

                    aTaskDevice.DeploymentActionStopped = false;
                    aTaskDevice.DeploymentError = false;
                    aTaskDevice.TaskStatusMessageID = 0;
                    aTaskDevice.DeploymentMessage = "";
                    aTaskDevice.DeploymentProgress = 0;
                    aTaskDevice.DeploymentTotalProgress = 0;
                    aTaskDevice.DeploymentExceptionMessage = "";
                }
            }
            // Raises the DAO's updated-data event with this task once the reset is done.
            TaskDAO.GetInstance().FireUpdatedDataEvent(this);
        }

        /// <summary>
        /// TransDeviceからTaskTransDeviceを同期
        /// </summary>
        public void SyncTaskDeviceListFromTransDevice()
        {
            List<TaskDevice> lTaskDeviceList = this.GetTaskDeviceList();
            if (lTaskDeviceList == null)
            {
                return;
            }

            // Each non-null entry refreshes itself through SyncFromTransDevice.
            foreach (TaskDevice lfromTaskDevice in lTaskDeviceList)
            {
                if (lfromTaskDevice == null)
                {
                    continue;
                }
                lfromTaskDevice.SyncFromTransDevice();
            }
        }

        /// <summary>
        /// TransDeviceからTaskTransDeviceのDeviceCustomNameのみ更新
        /// 最終転送時の表示用
        /// </summary>
        public int UpdateDeviceCustomName()
        {
            if (this.TaskDeviceList == null)
            {
                return 0;
            }

            int updateCount = 0;

            // Only the custom name is copied. Devices the DAO cannot find keep their old name and
            // are not counted. For example, 4 entries with 1 unknown return 3.
            TransDeviceDAO lTransDeviceDAO = TransDeviceDAO.GetInstance();
            foreach (TaskDevice lTaskDevice in this.TaskDeviceList)
            {
                if (lTaskDevice == null)
                {
                    continue;
                }

                TransDevice lTransDevice = lTransDeviceDAO.GetTransDevice(lTaskDevice.DeviceUID);
                if (lTransDevice == null)
                {
                    continue;
                }
                lTaskDevice.DeviceCustomName = lTransDevice.DeviceCustomName;
                updateCount++;
            }
            return updateCount;
        }

        public int TaskStatusMessageID { get; set; }

        public TaskStatusMessageIDType GetTaskStatusMessageID()
        {
            // Casts the stored integer directly to TaskStatusMessageIDType, so a value set
            // elsewhere, such as 901 in GetProjectDescription, is returned as that type without a
            // check.
            return (TaskStatusMessageIDType)this.TaskStatusMessageID;
        }
    }
}
