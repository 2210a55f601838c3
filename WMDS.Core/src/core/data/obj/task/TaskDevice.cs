/*
 * Holds one device's part in a deployment task: the task it belongs to, the device's identity and
 * hardware details, and the progress, timing and status of deploying to it. NewTaskDevice builds
 * entries from a device record, the Update overloads fill them from another TaskDevice, a device
 * record or a Task, and SyncFromTransDevice, GetTask and GetTransDevice reach the DAO singletons
 * on demand. Enum-valued fields sit in private properties and reach XML only through string Key
 * properties, while display strings and elapsed-time values are recomputed from the stored fields
 * on every read.
 */
using DorriLor.commons.help;
using System;
using System.Collections.Generic;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using MidaNor.core.data.dao;

namespace WMDS.core.data.obj.task
{
    public class TaskDevice
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TaskDevice));

        /// <summary>
        /// Only TaskDeviceUID is set, from KeyHelper.GetNewGuid; every other field keeps its type
        /// default, so the deployment dates start at DateTime.MinValue, which
        /// DeploymentUsedTimeSpan treats as not set.
        /// </summary>
        public static TaskDevice NewTaskDevice()
        {
            TaskDevice taskDevice = new TaskDevice
            {
                TaskDeviceUID = DorriLor.commons.help.KeyHelper.GetNewGuid()
            };

            return taskDevice;
        }

        /// <summary>
        /// A null device record gives null. Otherwise a new keyed entry is filled with the device
        /// fields and its error flag is cleared, and one TaskDeviceVer row is added through the
        /// DAO, so every successful call writes one version record.
        /// </summary>
        public static TaskDevice NewTaskDevice(WMDS.core.system.trans.data.TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return null;
            }

            TaskDevice taskDevice = NewTaskDevice();
            taskDevice.Update(aTransDevice);

            log.Debug("[" + taskDevice.TaskDeviceUID + "]Set DeploymentError to false");
            taskDevice.DeploymentError = false;

            //save to TaskDeviceVer
            MidaNor.core.data.obj.task.TaskDeviceVer anTaskDeviceVer = new MidaNor.core.data.obj.task.TaskDeviceVer();
            anTaskDeviceVer.DeviceUID = taskDevice.DeviceUID;
            anTaskDeviceVer.TaskDeviceUID = taskDevice.TaskDeviceUID;
            // DateTime.Now is local time, not UTC.
            anTaskDeviceVer.CreatedDate = DateTime.Now;
            anTaskDeviceVer.TaskName = taskDevice.TaskName;
            TaskDeviceVerDAO.GetInstance().AddTaskDeviceVer(anTaskDeviceVer);

            return taskDevice;
        }

        #region empty protperty
        [System.Xml.Serialization.XmlIgnore]
        public bool UI_Selected { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool UI_Stopped { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int UI_RowID { get; set; }

        /// <summary>
        /// Recomputed on each read from the device fields, so it follows any change made by Update
        /// or SyncFromTransDevice; XmlIgnore keeps it out of serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DeviceDisplayName
        {
            get
            {
                return DeviceOSTypeHelper.getDeviceDisplayString(this.DeviceUID, this.DeviceName, this.DeviceCustomName, this.DeviceOSType, this.DeviceOSVerion);
            }
        }
        /// <summary>
        /// Same inputs as DeviceDisplayName, passed to the helper's report variant; being a method,
        /// it is never serialized.
        /// </summary>
        public string GetDeviceDisplayName()
        {
            return DeviceOSTypeHelper.getDeviceDisplayStringForReport(this.DeviceUID, this.DeviceName, this.DeviceCustomName, this.DeviceOSType, this.DeviceOSVerion);
        }
        [System.Xml.Serialization.XmlIgnore]
        public string DeviceOSTypeString
        {
            get
            {
                return DeviceOSTypeHelper.getDeviceOSNameWithVersion(this.DeviceOSType, this.DeviceOSVerion);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string DeviceReaderModuleString
        {
            get
            {
                // The product check runs on every read, so the name follows whatever the factory
                // reports at that moment.
                bool isValderiaProduct = info.WMDSProductFactory.IsValderiaProduct();

                return ReaderModuleHelper.GetName(this.DeviceReaderModule, isValderiaProduct);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string DeviceKeypadTypeString
        {
            get
            {
                return KeypadTypeHelper.GetName(this.DeviceModel, this.DeviceKeypadType);
            }
        }

        /// <summary>
        /// These two are runtime-only. Update(TaskDevice) copies DeploymentExceptionMessage but not
        /// Deployed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Deployed { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public string DeploymentExceptionMessage { get; set; }
        #endregion


        #region Calculate used time and deployed performance
        public string TaskDeviceUID { get; set; }
        public bool DeploymentSchedule { get; set; }
        public bool DeploymentActionStopped { get; set; }
        public bool DeploymentError { get; set; }
        public string DeploymentMessage { get; set; }//for storing UI Deployment Message
        public int DeploymentProgress { get; set; }
        public int DeploymentTotalProgress { get; set; }
        public string DeploymentProgressText { get; set; }

        //timer
        public DateTime TaskActivatedDate { get; set; }
        public DateTime DeploymentStartedDate { get; set; }
        public DateTime DeploymentEndedDate { get; set; }
        public DateTime DeploymentDeployStatusDate { get; set; }

        /// <summary>
        /// TimeSpan.MinValue means no time is available. It is returned while either date still
        /// holds its DateTime.MinValue default or no progress has been recorded, and
        /// DeploymentUsedTime tests for it.
        /// </summary>
        public TimeSpan DeploymentUsedTimeSpan
        {
            get
            {
                if (DeploymentStartedDate <= DateTime.MinValue)
                {
                    return TimeSpan.MinValue;
                }
                if (DeploymentEndedDate <= DateTime.MinValue)
                {
                    return TimeSpan.MinValue;
                }

                if (DeploymentProgress <= 0)
                {
                    return TimeSpan.MinValue;
                }

                try
                {
                    TimeSpan dUsedtime = DeploymentEndedDate.Subtract(this.DeploymentStartedDate);

                    // An elapsed time under one whole minute gets one second added. For example,
                    // start 10:00:00 and end 10:00:20 give 20 s; TotalMinutes 0.33 truncates to 0,
                    // so the result is 21 s. From one minute upward, the difference is returned
                    // unchanged.
                    if ((int)dUsedtime.TotalMinutes == 0)
                    {
                        return dUsedtime.Add(new TimeSpan(0, 0, 1));
                    }

                    return dUsedtime;
                }
                catch
                {
                }

                return TimeSpan.MinValue;
            }
        }
        /// <summary>
        /// Gives "0" when DeploymentUsedTimeSpan reports no time. Otherwise the pattern pads hours,
        /// minutes and seconds to two digits each. Only the Hours component is used, so whole days
        /// drop out: 1 day 2 h 3 min 4 s shows as 02:03:04.
        /// </summary>
        public string DeploymentUsedTime
        {
            get
            {
                TimeSpan timespan = this.DeploymentUsedTimeSpan;
                if (timespan <= TimeSpan.MinValue)
                {
                    return "0";
                }

                string sTime = StringHelper.Format("{0:00}:{1:00}:{2:00}", timespan.Hours, timespan.Minutes, timespan.Seconds);
                if (sTime.Equals("0:0:0"))
                {
                    sTime = "0:0:1";
                }

                return sTime;
            }
        }

        #endregion

        [System.Xml.Serialization.XmlIgnore]
        public bool IsSupportedCacheDeploying { get; set; }

        /// <summary>
        /// Decided from the device model ID alone, which is set through DeviceModelIDKey,
        /// SetDeviceModelID or the Update overloads; an ID never set is the enum's default.
        /// </summary>
        public bool IsSupportedGeneralProject()
        {
            DeviceModelID modelID = this.GetDeviceModelID();

            return DeviceModelIDHelper.IsSupportedGeneralProject(modelID);
        }

        public int DeploymentCount { get; set; }
        public int DeploymentSentValue { get; set; }
        public int DeploymentReceivedValue { get; set; }

        #region Server Version Info

        public string ServerLastUpdatedDate { get; set; }

        #endregion

        #region Device Version Info
        public string DeviceLastUpdatedDate { get; set; }
        public string DeviceFilePath { get; set; }
        #endregion


        #region Task
        public string TaskUID { get; set; }
        public string TaskName { get; set; }
        public string ProjectName { get; set; }

        private int TaskTypeValue { get; set; }

        /// <summary>
        /// Private, so XmlSerializer skips it. Code reads and writes it through GetTaskType and
        /// SetTaskType, and SetTaskType changes only this property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private TaskType TaskType
        {
            get;
            set;
        }

        /// <summary>
        /// Writes the enum name under the TaskType element. On read, it parses the name back
        /// through TaskTypeHelper and also sets TaskTypeValue.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TaskType")]
        public string TaskTypeKey
        {
            get { return TaskType.ToString(); }
            set
            {
                TaskType = TaskTypeHelper.GetType(value);
                TaskTypeValue = TaskTypeHelper.GetValue(value);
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
        #endregion Task

        #region Device
        public string DeviceUID { get; set; }

        public string DeviceIP { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public string DeviceCustomName { get; set; }

        public string DeviceModel { get; set; }

        /// <summary>
        /// Follows the same pattern as TaskType: the enum stays private and travels in XML as its
        /// name through DeviceModelIDKey, mapped back by DeviceModelIDHelper.GetType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private DeviceModelID DeviceModelID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("DeviceModelID")]
        public string DeviceModelIDKey
        {
            get { return DeviceModelID.ToString(); }
            set { DeviceModelID = DeviceModelIDHelper.GetType(value); }
        }

        public DeviceModelID GetDeviceModelID()
        {
            return this.DeviceModelID;
        }

        public void SetDeviceModelID(DeviceModelID type)
        {
            this.DeviceModelID = type;
        }

        /// <summary>
        /// Same pattern again: serialized as its name through DeviceOSTypeKey and mapped back by
        /// DeviceOSTypeHelper.GetType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private DeviceOSType DeviceOSType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("DeviceOSType")]
        public string DeviceOSTypeKey
        {
            get { return DeviceOSType.ToString(); }
            set { DeviceOSType = DeviceOSTypeHelper.GetType(value); }
        }

        public DeviceOSType GetDeviceOSType()
        {
            return this.DeviceOSType;
        }

        public void SetDeviceOSType(DeviceOSType type)
        {
            this.DeviceOSType = type;
        }

        public string DeviceOSVerion { get; set; }
        public int DeviceReaderModule { get; set; }
        public int DeviceKeypadType { get; set; }
        #endregion Device

        #region Filter

        /// <summary>
        /// Null on either side counts as an empty string, so two null UIDs match. A null DeviceUID
        /// on this object is replaced with "" as a side effect that later reads will see.
        /// string.Equals here is ordinal and case-sensitive.
        /// </summary>
        public bool EqualsDeviceUID(String aDeviceUID)
        {
            if (aDeviceUID == null)
            {
                aDeviceUID = "";
            }

            if (this.DeviceUID == null)
            {
                this.DeviceUID = "";
            }

            if (this.DeviceUID.Equals(aDeviceUID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Follows the same rules as EqualsDeviceUID, including writing "" into a null TaskUID.
        /// </summary>
        public bool EqualsTaskUID(String aTaskUID)
        {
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
        /// <summary>
        /// A null entry never matches; otherwise only the TaskUID values are compared.
        /// </summary>
        public bool EqualsTaskUID(TaskDevice aTaskDevice)
        {
            if (aTaskDevice == null)
            {
                return false;
            }

            return this.EqualsTaskUID(aTaskDevice.TaskUID);
        }
        public bool EqualsTaskName(String aTaskName)
        {
            return StringHelper.Equals(this.TaskName, aTaskName);
        }
        #endregion

        #region Method
        /// <summary>
        /// Looks the task up by TaskUID through the DAO on every call; nothing is cached here.
        /// </summary>
        public Task GetTask()
        {
            return TaskDAO.GetInstance().GetTask(this.TaskUID);
        }
        /// <summary>
        /// Returns null without a DAO lookup when DeviceUID is null or empty.
        /// </summary>
        public system.trans.data.TransDevice GetTransDevice()
        {
            if (string.IsNullOrEmpty(this.DeviceUID))
            {
                return null;
            }

            return TransDeviceDAO.GetInstance().GetTransDevice(this.DeviceUID);
        }
        #endregion

        #region Update
        /// <summary>
        /// Copies task, device, status, progress and timing fields from another entry, which must
        /// not be null. Among others, TaskDeviceUID, the task type, the UI_ flags, Deployed,
        /// IsSupportedCacheDeploying, the deployment counters and the date strings are left as they
        /// are, so the entry keeps its own key.
        /// </summary>
        public void Update(TaskDevice aTaskDevice)
        {
            this.TaskUID = aTaskDevice.TaskUID;
            this.DeviceUID = aTaskDevice.DeviceUID;
            this.TaskName = aTaskDevice.TaskName;
            this.TaskActivatedDate = aTaskDevice.TaskActivatedDate;
            this.ProjectName = aTaskDevice.ProjectName;

            this.DeviceIP = aTaskDevice.DeviceIP;
            this.SerialNumber = aTaskDevice.SerialNumber;

            this.DeviceName = aTaskDevice.DeviceName;
            this.DeviceCustomName = aTaskDevice.DeviceCustomName;
            this.DeviceModel = aTaskDevice.DeviceModel;

            this.SetDeviceModelID(aTaskDevice.GetDeviceModelID());
            this.SetDeviceOSType(aTaskDevice.GetDeviceOSType());

            this.DeviceOSVerion = aTaskDevice.DeviceOSVerion;
            this.DeviceReaderModule = aTaskDevice.DeviceReaderModule;
            this.DeviceKeypadType = aTaskDevice.DeviceKeypadType;

            // Logged before the assignment, so the lines show the incoming values.
            log.Debug("[" + this.DeviceUID + "]Update DeploymentStopped to " + aTaskDevice.DeploymentActionStopped);
            log.Debug("[" + this.DeviceUID + "]Update DeploymentError to " + aTaskDevice.DeploymentError);

            this.DeploymentActionStopped = aTaskDevice.DeploymentActionStopped;
            this.DeploymentError = aTaskDevice.DeploymentError;

            this.TaskStatusMessageID = aTaskDevice.TaskStatusMessageID;
            this.DeploymentMessage = aTaskDevice.DeploymentMessage;

            this.DeploymentSchedule = aTaskDevice.DeploymentSchedule;
            this.DeploymentExceptionMessage = aTaskDevice.DeploymentExceptionMessage;

            this.DeploymentProgress = aTaskDevice.DeploymentProgress;
            this.DeploymentTotalProgress = aTaskDevice.DeploymentTotalProgress;
            this.DeploymentStartedDate = aTaskDevice.DeploymentStartedDate;
            this.DeploymentEndedDate = aTaskDevice.DeploymentEndedDate;
            this.DeploymentDeployStatusDate = aTaskDevice.DeploymentDeployStatusDate;
        }

        /// <summary>
        /// Copies the first entry whose DeviceUID matches, then stops, so later duplicates are
        /// ignored. A null or empty list, or no match, changes nothing. A null DeviceUID here
        /// becomes "" through EqualsDeviceUID and then matches an entry whose DeviceUID is null or
        /// empty.
        /// </summary>
        public void Update(List<TaskDevice> aTaskDeviceList)
        {
            if (aTaskDeviceList == null) { return; }
            if (aTaskDeviceList.Count == 0) { return; }

            foreach (TaskDevice taskDevice in aTaskDeviceList)
            {
                if (this.EqualsDeviceUID(taskDevice.DeviceUID))
                {
                    this.Update(taskDevice);
                    break;
                }
            }
        }

        /// <summary>
        /// Copies only device fields from the record, which must not be null; its IPAddress becomes
        /// DeviceIP. Task, status and progress fields are untouched.
        /// </summary>
        public void Update(WMDS.core.system.trans.data.TransDevice aTransDevice)
        {
            this.DeviceUID = aTransDevice.DeviceUID;
            this.DeviceIP = aTransDevice.IPAddress;

            this.DeviceName = aTransDevice.DeviceName;
            this.DeviceCustomName = aTransDevice.DeviceCustomName;
            this.SerialNumber = aTransDevice.SerialNumber;
            this.DeviceModel = aTransDevice.DeviceModel;

            this.SetDeviceModelID(aTransDevice.GetDeviceModelID());
            this.SetDeviceOSType(aTransDevice.GetDeviceOSType());

            this.DeviceOSVerion = aTransDevice.DeviceOSVerion;
            this.DeviceReaderModule = aTransDevice.DeviceReaderModule;
            this.DeviceKeypadType = aTransDevice.DeviceKeypadType;
        }

        /// <summary>
        /// Copies the task's UID, type, name and project name. A null task returns false and
        /// changes nothing.
        /// </summary>
        public bool Update(WMDS.core.data.obj.task.Task aTask)
        {
            if (aTask == null)
            {
                return false;
            }

            this.TaskUID = aTask.TaskUID;

            //save enum into this ex TaskType
            this.SetTaskType(aTask.GetTaskType());

            //save string, int UID into this
            this.TaskName = aTask.TaskName;
            this.ProjectName = aTask.ProjectName;

            return true;
        }
        #endregion

        #region progress
        /// <summary>
        /// Stores both values as given, with no range check and no check that progress stays within
        /// the total.
        /// </summary>
        public void UpdateProgress(int nProgress, int nTotalProgress)
        {
            this.DeploymentProgress = nProgress;
            this.DeploymentTotalProgress = nTotalProgress;
        }
        #endregion progress

        #region Sync
        /// <summary>
        /// Reloads the device record by DeviceUID and copies it in through Update(TransDevice). It
        /// returns false and changes nothing when there is no UID or no record is found.
        /// </summary>
        public bool SyncFromTransDevice()
        {
            if (string.IsNullOrEmpty(this.DeviceUID))
            {
                return false;
            }

            system.trans.data.TransDevice aTransDevice = TransDeviceDAO.GetInstance().GetTransDevice(this.DeviceUID);
            if (aTransDevice == null)
            {
                return false;
            }

            this.Update(aTransDevice);
            return true;
        }
        #endregion Sync

        #region StatusMessageID
        public int TaskStatusMessageID { get; set; }

        /// <summary>
        /// Casts the stored number straight to the enum; a number matching no member still casts
        /// and yields an unnamed value.
        /// </summary>
        public type.TaskStatusMessageIDType GetTaskStatusMessageID()
        {
            return (type.TaskStatusMessageIDType)this.TaskStatusMessageID;
        }

        /// <summary>
        /// Copies only the status message ID and the deployment message, a subset of what
        /// Update(TaskDevice) copies; a null entry is ignored.
        /// </summary>
        public void UpdateTaskStatus(TaskDevice aTaskDevice)
        {
            if (aTaskDevice == null)
            {
                return;
            }

            this.TaskStatusMessageID = aTaskDevice.TaskStatusMessageID;
            this.DeploymentMessage = aTaskDevice.DeploymentMessage;
        }
        #endregion
    }
}
