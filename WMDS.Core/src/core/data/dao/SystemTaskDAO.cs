/*
 * Maintains a fixed set of built-in tasks (agent updates, device info update, find device, reboot,
 * remote desktop open and close, status check), at most one per task type, inside the
 * SystemTaskList of the shared WMDSData XML setting. GetInstance creates the single instance on
 * its first call and runs InitSystemTask, which first tries to empty that list and then calls
 * every Get...SystemTask method so that each type exists. Each getter looks its task up by type
 * through GetSystemTask. It builds the task and stores it with a fixed UID through AddSystemTask
 * only when the task is missing. It then reapplies some options and blanks the status message
 * before returning the stored object. When the clear is skipped, the tasks already in the list are
 * reused with the names and messages they were built with.
 */
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using System.Collections.Generic;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.data.dao
{
    public class SystemTaskDAO
    {
        private static SystemTaskDAO _Instance;
        private static ILog log = LogManager.GetLogger(typeof(SystemTaskDAO));

        public static SystemTaskDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new SystemTaskDAO();
                // InitSystemTask runs only on the call that creates the instance; later calls
                // return the instance as it is, so afterwards system tasks are rebuilt only
                // through ClearSystemTaskDevice and the public getters.
                _Instance.InitSystemTask();
            }
            return _Instance;
        }

        /// <summary>
        /// These UIDs are assigned only when a getter creates a missing task, so a task rebuilt
        /// after a clear gets the same TaskUID it had before; the strings are used exactly as
        /// written.
        /// </summary>
        private static string SYS_UID_UpdateADCAgent = "e4d57c48-24ef-4831-826a-542e4ae69e4b";
        private static string SYS_UID_UpdateMDSAgent = "f1c1d81d-89cd-4d03-a80a-62f5d0cd7ce5";
        private static string SYS_UID_UpdateDeviceInfo = "a7c13303-37e1-4992-bada-1fd94aef2aea";
        private static string SYS_UID_FindMyDevice = "2e91cdca-9134-458d-9fa7-8fe5fedf6afb";
        private static string SYS_UID_RebootDevice = "3C186408-51EE-441F-9C7C-A9B29DAEB3FD";
        private static string SYS_UID_CheckStatus = "270bf372-854f-11eb-8dcd-0242ac130003";

        // remotedesktop
        private static string SYS_UID_RemoteDesktop = "f9504193-f789-4ba5-a73c-f984b1402abe";
        private static string SYS_UID_CloseRemoteDesktop = "e907038c-aabb-4106-91f6-6c30ac2f3b61";

        // init system task
        private void InitSystemTask()
        {
            // 시작하면 task deivce 를 초기화한다.
            ClearSystemTaskDevice();

            // After a successful clear, the order of these calls sets the order of entries in
            // SystemTaskList, because each getter appends its new task at the end.
            GetUpdateADCAgentSystemTask();
            GetUpdateMDSAgentSystemTask();
            GetUpdateDeviceInfoSystemTask();

            // Four of the tasks take a display text from the current language: FindMyDevice,
            // RebootDevice, RemoteDesktop and CloseRemoteDesktop. That text is stored only when
            // the task is created, so an existing task keeps the text it was built with.
            WMDSLanguage wMDSLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            string sFindMyDeviceName = StringHelper.ToString(wMDSLanguage.Features_FindMyDevice);
            GetFindMyDeviceSystemTask(sFindMyDeviceName);

            string sRebootDeviceName = StringHelper.ToString(wMDSLanguage.Features_RebootDevice);
            GetRebootDeviceSystemTask(sRebootDeviceName);

            string sRemoteDesktopName = StringHelper.ToString(wMDSLanguage.Features_RemoteDesktop);
            GetRemoteDesktopSystemTask(sRemoteDesktopName);

            string sCloseRemoteDesktopName = StringHelper.ToString(wMDSLanguage.Features_CloseRemoteDesktop);
            GetCloseRemoteDesktopSystemTask(sCloseRemoteDesktopName);


            // CheckStatus is created last and is the only system task created disabled.
            GetCheckStatusTask();
        }

        // Add system task
        private bool AddSystemTask(Task task)
        {
            // Returns false for null or for a type already present, leaving the list unchanged;
            // GetSystemTask returns null for types that TaskTypeHelper does not count as system
            // tasks, so such tasks pass this duplicate check.
            if (task == null)
            {
                return false;
            }

            if (GetSystemTask(task.GetTaskType()) != null)
            {
                return false;
            }

            //add 
            task.TaskCreatedDate = System.DateTime.Now;
            // Appends to the list object held by WMDSData, so the new task is found by every later
            // lookup; the creation date set just above replaces the one the getter had already
            // set.
            GetSystemTaskList().Add(task);

            return true;
        }


        // system device list init
        public void ClearSystemTaskDevice()
        {
            // The clear is skipped, with a debug log, while the device-info cache manager or the
            // task status manager still holds any entry; the existing system tasks then stay, and
            // the getters in InitSystemTask only reset their options and messages.
            if (WMDS.core.data.dao.manager.TaskCacheStatusManagerDAO.GetInstance().GetTaskCacheStatusForUpdatingDeviceInfoCount() > 0)
            {
                log.Debug("Stop ClearSystemTask() for CacheTask()");
                return;
            }
            if (WMDS.core.data.dao.manager.TaskStatusManagerDAO.GetInstance().GetTaskStatusCount() > 0)
            {
                log.Debug("Stop ClearSystemTask() for TaskStatusManager()");
                return;
            }

            List<Task> mSystemTaskList = GetSystemTaskList();
            if (mSystemTaskList != null)
            {
                // Clearing empties the shared list in place, so the getters that follow find no
                // task and build each one anew with a fresh creation date.
                mSystemTaskList.Clear();
            }

            log.Debug("Clear System Task Device");
        }

        /// <summary>
        /// Returns the live list stored in WMDSData and creates it when it is null; the lock covers
        /// only that lookup and creation, not the reads and changes that callers later make through
        /// the returned reference.
        /// </summary>
        public List<Task> GetSystemTaskList()
        {
            lock (this)
            {
                WMDSData mWMDSData = AbstractXMLSetting<WMDSData>.GetInstance();
                if (mWMDSData.SystemTaskList == null)
                {
                    mWMDSData.SystemTaskList = new List<Task>();
                }
                return mWMDSData.SystemTaskList;
            }
        }

        /// <summary>
        /// Returns the first non-null entry whose task type matches; a type that TaskTypeHelper
        /// does not treat as a system task logs a warning and yields null without scanning.
        /// </summary>
        public Task GetSystemTask(TaskType taskType)
        {
            if (TaskTypeHelper.IsSystemTask(taskType) == false)
            {
                log.Warn("Not system task is on GetSystemTask(taskType=" + taskType + ")");
                return null;
            }

            foreach (Task mTask in GetSystemTaskList())
            {
                if (mTask == null)
                {
                    continue;
                }

                if (mTask.GetTaskType() == taskType)
                {
                    return mTask;
                }
            }
            return null;
        }

        /// <summary>
        /// The creation block runs only when no task of this type is stored, while the resets below
        /// run on every call, so each call returns the stored task with Synchronize transmission,
        /// TaskDeployOnceMaxDeviceCount 10 and an empty status message.
        /// </summary>
        public Task GetUpdateADCAgentSystemTask()
        {
            Task task = GetSystemTask(TaskType.UpdateADCAgent);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_UpdateADCAgent;
                task.SetTaskType(TaskType.UpdateADCAgent);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());
                // Only the two agent-update tasks get a ProjectName here; the other system tasks
                // keep whatever Task.NewTask gave them.
                task.ProjectName = "Update_" + WMDSAgentInfo.KEY_WMDS_AGENT_NAME + "_adc";

                // The result of AddSystemTask is not checked; the new task is returned either way.
                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            // Both message fields are blanked on every call, so status text left from earlier use
            // is dropped whenever this getter runs, not only at startup.
            task.TaskStatusMessageID = 0;


            return task;
        }

        /// <summary>
        /// Same get-or-create pattern as the ADC update task; only the type, the UID and the "_mds"
        /// ProjectName suffix differ.
        /// </summary>
        public Task GetUpdateMDSAgentSystemTask()
        {
            Task task = GetSystemTask(TaskType.UpdateMDSAgent);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_UpdateMDSAgent;
                task.SetTaskType(TaskType.UpdateMDSAgent);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());
                task.ProjectName = "Update_" + WMDSAgentInfo.KEY_WMDS_AGENT_NAME + "_mds";

                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;

            return task;
        }

        /// <summary>
        /// Unlike the other getters, this one uses Serial transmission and sets no deploy limit. On
        /// later calls it resets only the message fields, so its transmission type is not
        /// reapplied.
        /// </summary>
        public Task GetUpdateDeviceInfoSystemTask()
        {
            Task task = GetSystemTask(TaskType.UpdateDeviceInfo);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_UpdateDeviceInfo;
                task.SetTaskType(TaskType.UpdateDeviceInfo);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Serial);
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());

                AddSystemTask(task);
            }

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;


            return task;
        }

        /// <summary>
        /// The name passed in is used only when the task is created; later calls ignore it.
        /// </summary>
        public Task GetFindMyDeviceSystemTask(string findMyDeviceName)
        {
            Task task = GetSystemTask(TaskType.FindMyDevice);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_FindMyDevice;
                task.SetTaskType(TaskType.FindMyDevice);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.Message = findMyDeviceName;
                // TaskName is built from the message rather than from TaskTypeHelper; for example,
                // a name "Find" gives the TaskName "Message-Find".
                task.TaskName = "Message-" + task.Message;
                // Among the system tasks, only this one sets BeepCount.
                task.BeepCount = 15;

                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;


            return task;
        }

        /// <summary>
        /// The given name goes into Message only at creation, while TaskName still comes from
        /// TaskTypeHelper.
        /// </summary>
        public Task GetRebootDeviceSystemTask(string RebootDeviceName)
        {
            Task task = GetSystemTask(TaskType.RebootDevice);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_RebootDevice;
                task.SetTaskType(TaskType.RebootDevice);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.Message = RebootDeviceName;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());

                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;

            return task;
        }

        //remote desktop
        public Task GetRemoteDesktopSystemTask(string RemoteDesktopName)
        {
            // Built like the reboot task, with its own UID and the language text as Message.
            Task task = GetSystemTask(TaskType.RemoteDesktop);

            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_RemoteDesktop;
                task.SetTaskType(TaskType.RemoteDesktop);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.Message = RemoteDesktopName;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());

                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;

            return task;
        }

        //close remote desktop
        public Task GetCloseRemoteDesktopSystemTask(string CloseRemoteDesktopName)
        {
            // Mirrors the remote desktop task with a separate UID and type, so the two are looked
            // up and reset independently.
            Task task = GetSystemTask(TaskType.CloseRemoteDesktop);

            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_CloseRemoteDesktop;
                task.SetTaskType(TaskType.CloseRemoteDesktop);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;
                task.TaskEnabled = true;
                task.TaskCreatedDate = System.DateTime.Now;
                task.Message = CloseRemoteDesktopName;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());

                AddSystemTask(task);
            }

            // update 할때마다 올바른 값으로 설정되도록
            task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
            task.TaskOption.TaskDeployOnceMaxDeviceCount = 10;

            // 초기화 할때마다 메세지 초기화
            task.TaskMessage = "";
            task.TaskStatusMessageID = 0;

            return task;
        }

        /// <summary>
        /// Created disabled with Synchronize transmission and no deploy limit. Unlike the other
        /// getters, it applies no option or message reset, so an existing task is returned
        /// untouched.
        /// </summary>
        public Task GetCheckStatusTask()
        {
            Task task = GetSystemTask(TaskType.CheckStatus);
            //dont have
            if (task == null)
            {
                task = Task.NewTask();
                task.TaskUID = SYS_UID_CheckStatus;
                task.SetTaskType(TaskType.CheckStatus);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.NoSchedule);
                task.TaskOption.SetTransmissionTye(core.data.obj.task.type.TransmissionTye.Synchronize);
                task.TaskEnabled = false;
                task.TaskCreatedDate = System.DateTime.Now;
                task.TaskName = TaskTypeHelper.GetSystemTaskName(task.GetTaskType());

                AddSystemTask(task);
            }

            return task;
        }
    }
}
