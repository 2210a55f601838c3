/*
 * Shows one grid row per task and device pair with its deployment status, and keeps those rows
 * current as reports arrive. Every row is a TaskDevice held in bsTaskManagerData: LoadDataFromFile
 * fills it from TaskStatusManagerDAO, InsertTaskDevice and the two UpdateDivice methods add or
 * refresh rows, the Remove methods drop rows together with their TaskDeviceVer records, and
 * UpdateToTaskStatusManagerDAO pushes the list back. UpdateDiviceDeploymentStatus turns incoming
 * flags into a status ID plus a localized message cached by language_SettingUpdated. A header
 * checkbox and the selection column keep each row's UI_Selected in step, with a guard flag so that
 * changes made by code do not echo back.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DorriLor.commons.help;
using DorriLor.help.ui.datagrid;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.dao.type;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.help;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.register;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
using DorriLor.commons.help.file.setting;
using MidaNor.core.data.dao;
using CheckBoxX = DevComponents.DotNetBar.Controls.CheckBoxX;
using TaskDeviceVer = MidaNor.core.data.obj.task.TaskDeviceVer;
using WMDSDataBase = WMDS.core.data.WMDSData;

namespace WMDS.core.form.manage.device_status
{
    /// <summary>
    /// UserControl that hosts the grid. GetInstance hands out one shared instance, but the
    /// constructor is public, so other instances can exist and each keeps its own rows.
    /// </summary>
    public class TaskStatusManagerTable : UserControl
    {
        /// <summary>
        /// Shared by all instances and used only for debug and warning traces of row updates.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(TaskStatusManagerTable));

        /// <summary>
        /// Holds the instance created on the first GetInstance call.
        /// </summary>
        private static TaskStatusManagerTable _Instance;

        /// <summary>
        /// Raised after a selection change, with true when at least two selected rows share a
        /// device UID, as checkSameSelectedDevice decides.
        /// </summary>
        public event SelectedSameDeviceEventHandler SelectedSameDeviceEvent;

        /// <summary>
        /// The localized status texts below stay empty until language_SettingUpdated runs from
        /// Load. UpdateDiviceDeploymentStatus copies them into rows, so a status set before Load
        /// shows an empty message.
        /// </summary>
        private string m_Language_TaskStatusMessage_TransferStopped = "";
        private string m_Language_TaskStatusMessage_TransferSucceeded = "";
        private string m_Language_TaskStatusMessage_TransferFailed = "";

        private string m_Language_TaskStatusMessage_TaskDeploySucceeded = "";
        private string m_Language_TaskStatusMessage_TaskDeployFailed = "";

        private string m_Language_TaskStatusMessage_TaskDeployReboot = "";

        private string m_Language_TaskStatusMessage_TaskDeployUpdateOS = "";

        private string m_Language_TaskStatusMessage_TaskDeploySucceededReboot = "";

        private string m_Language_TaskStatusMessage_TaskDeployFailedReboot = "";

        private string m_Language_TaskStatusMessage_TaskDeploySucceededUpdateOS = "";
        private string m_Language_TaskStatusMessage_TaskDeployFailedUpdateOS = "";
        private string m_Language_TaskStatusMessage_TaskADCDeployStatus = "";

        private string m_Language_TaskStatusMessage_TaskADCDeployStatusUpdateOSFail = "";

        private string m_Language_TaskStatusMessage_TaskDeployFailedRebootUpdateOSFail = "";

        private string m_Language_TaskStatusMessage_TaskDeploymentNoResponse = "";

        /// <summary>
        /// Checkbox drawn over the header of column 0. It selects or clears all rows and shows the
        /// checked, unchecked or indeterminate state of the selection.
        /// </summary>
        private CheckBoxX m_chkSelectedHeader = new CheckBoxX();
        /// <summary>
        /// True means a change to the header checkbox should spread to the rows. It is cleared
        /// while code sets the header itself, so that setting does not loop back into
        /// chkSelectedHeader_CheckValueChanged.
        /// </summary>
        private bool m_chkSelectedHeader_CheckValueChanged = true;

        public TaskStatusManagerTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the shared instance on first call with no locking, so the first call is expected
        /// on the UI thread.
        /// </summary>
        public static TaskStatusManagerTable GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskStatusManagerTable();
            }

            return _Instance;
        }

        public DevComponents.DotNetBar.SuperTabItem TabItem { get; set; }

        /// <summary>
        /// Wiring runs only on Load, so handlers and the header checkbox exist once the control is
        /// shown, not after construction.
        /// </summary>
        private void TaskListPanel_Load(object sender, EventArgs e)
        {
            // In the designer there is no language setting or DAO to attach to, so all runtime
            // wiring is skipped.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            // Called once by hand so the headers and messages get text now, not only after the
            // next language change.
            language_SettingUpdated(language, null);

            dataGridViewX1.BackgroundColor = Color.White;
            // Must run only once: a second call would add the header checkbox again and attach the
            // click and paint handlers twice.
            InitializeDataGridView();

            // From here on, task updates from TaskDAO repaint the rows of the task involved; see
            // TaskChanged.
            TaskDAO.GetInstance().DataChanged += TaskChanged;
        } //end TaskListPanel_Load

        /// <summary>
        /// The sender is cast to WMDSLanguage, so this handler only works for events raised by the
        /// language object. It sets column headers and refreshes the cached status texts that later
        /// updates write into rows.
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage) sender;

            FormStringHelper.SetUIText(colDeviceUID, language.DeviceTable_DeviceUID);
            FormStringHelper.SetUIText(colDeviceName, language.DeviceTable_DeviceName);

            FormStringHelper.SetUIText(colTaskName, language.Task_TaskName);

            FormStringHelper.SetUIText(colDeploymentProgress, language.DeviceTable_Progress);
            FormStringHelper.SetUIText(colDeploymentProgressValue, language.DeviceTable_Transferring);
            FormStringHelper.SetUIText(colDeploymentProgressMax, language.DeviceTable_TotalDataTrfr);

            FormStringHelper.SetUIText(colDeploymentMessage, language.TaskDeviceMessage_TheStatusOfDeviceDeployment);
            FormStringHelper.SetUIText(colTaskActivatedDate, language.TaskDevice_TaskActivatedDate);
            FormStringHelper.SetUIText(colDeploymentStartedDate, language.TaskDevice_DeploymentStartedDate);
            FormStringHelper.SetUIText(colDeploymentEndedDate, language.TaskDevice_DeploymentEndedDate);
            FormStringHelper.SetUIText(colDeploymentUsedTime, language.TaskDevice_DeploymentUsedTime);           

            // Cached, not read at use time, because UpdateDiviceDeploymentStatus copies the text
            // into each row's DeploymentMessage. Rows already updated keep their old-language text
            // until their next update.
            m_Language_TaskStatusMessage_TransferStopped = language.TaskStatusMessage_TransferStopped;
            m_Language_TaskStatusMessage_TransferSucceeded = language.TaskStatusMessage_TransferSucceeded;
            m_Language_TaskStatusMessage_TransferFailed = language.TaskStatusMessage_TransferFailed;

            m_Language_TaskStatusMessage_TaskDeploySucceeded = language.TaskStatusMessage_TaskDeploySucceeded;
            m_Language_TaskStatusMessage_TaskDeployFailed = language.TaskStatusMessage_TaskDeployFailed;

            m_Language_TaskStatusMessage_TaskDeployReboot = language.TaskStatusMessage_TaskDeployReboot;

            m_Language_TaskStatusMessage_TaskDeployUpdateOS = language.TaskStatusMessage_TaskDeployUpdateOS;        

            m_Language_TaskStatusMessage_TaskDeploySucceededReboot = language.TaskStatusMessage_TaskDeploySucceededReboot;

            m_Language_TaskStatusMessage_TaskDeployFailedReboot = language.TaskStatusMessage_TaskDeployFailedReboot;            

            m_Language_TaskStatusMessage_TaskDeploySucceededUpdateOS =
                language.TaskStatusMessage_TaskDeploySucceededUpdateOS;

            m_Language_TaskStatusMessage_TaskDeployFailedUpdateOS = language.TaskStatusMessage_TaskDeployFailedUpdateOS;
            m_Language_TaskStatusMessage_TaskADCDeployStatus = language.TaskStatusMessage_TaskADCDeployStatus;

            m_Language_TaskStatusMessage_TaskADCDeployStatusUpdateOSFail =
                language.TaskStatusMessage_TaskDeployStatusUpdateOSFail;

            m_Language_TaskStatusMessage_TaskDeployFailedRebootUpdateOSFail =
                language.TaskStatusMessage_TaskDeployFailedRebootUpdateOSFail;

            m_Language_TaskStatusMessage_TaskDeploymentNoResponse =
                language.TaskStatusMessage_TaskDeploymentNoResponse;
        }

        /// <summary>
        /// Repaints every row that belongs to an updated task. Row data is not changed here; the
        /// grid redraws from the TaskDevice objects, which other code has already changed.
        /// </summary>
        public void TaskChanged(DataChangedEventType type, object obj)
        {
            // Null payloads are ignored, which also guards the cast below.
            if (obj == null)
            {
                return;
            }


            // Only Updated events matter here; other event types leave the grid untouched.
            if (type != DataChangedEventType.Updated)
            {
                return;
            }

            // Assumes every non-null payload from TaskDAO is a Task; anything else throws an
            // InvalidCastException here.
            Task vNowTask = (Task) obj;


            string nowTskUID = vNowTask.TaskUID;

            // Counts positions in bsTaskManagerData. Since the grid is bound to it, position i is
            // grid row i, and several rows can match one task, one per device.
            int rIndex = 0;

            foreach (TaskDevice taskDeivice in bsTaskManagerData)
            {
                if (taskDeivice.TaskUID == nowTskUID)
                {
                    log.Debug("[UI-1]Load.DeviceUID=" + taskDeivice.DeviceUID);
                    log.Debug("[UI-1]Load.DeploymentMessageID=" + taskDeivice.TaskStatusMessageID + "," +
                              TaskStatusMessageIDTypeHelper.GetName(taskDeivice.TaskStatusMessageID));
                    log.Debug("[UI-1]Load.DeploymentMessage=" + taskDeivice.DeploymentMessage);
                    log.Debug("[UI-1]Load.TaskActivatedDate=" + taskDeivice.TaskActivatedDate);
                    log.Debug("[UI-1]Load.Deployed=" + taskDeivice.Deployed);
                    log.Debug("[UI-1]InvalidateRow(index=" + rIndex + ")");
                    // Invalidating only the matching rows repaints them, including the progress
                    // cell through BeforeCellPaint, without redrawing the whole grid.
                    dataGridViewX1.InvalidateRow(rIndex);                  
                }
                rIndex++;
            } //end foreach
        } //end TaskChanged

        /// <summary>
        /// Shift plus wheel scrolls sideways. Without Shift the method does nothing here and the
        /// grid keeps its own vertical scrolling.
        /// </summary>
        private void dataGridViewX1_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // A negative Delta, the wheel turned toward the user, scrolls right; a positive
                // one scrolls left.
                if (e.Delta < 0)
                {
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Right(dataGridViewX1);
                }
                else
                {
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Left(dataGridViewX1);
                }

                return;
            }
        }

        /// <summary>
        /// Rebuilds the table from the stored status list. It clears first, so a null list from the
        /// DAO leaves an empty table, not stale rows.
        /// </summary>
        public void LoadDataFromFile()
        {
            bsTaskManagerData.Clear();

            List<TaskDevice> taskDevices = TaskStatusManagerDAO.GetInstance().GetTaskStatusList();
            if (taskDevices == null)
            {
                return;
            }

            // Read once before the loop, since the answer is the same for every row.
            bool dbCloseRemoteDesktop = WMDSCustomerKeyHelper.IsExpired(WMDSCustomerKey.DateType.RemoteResktop);
            foreach (TaskDevice taskDevice in taskDevices)
            {
                if (taskDevice == null)
                {
                    continue;
                }


                //remove rd
                if (taskDevice.GetTaskType() == TaskType.RemoteDesktop)
                {
                    TransDevice transDevice = taskDevice.GetTransDevice();

                    // A remote desktop row is dropped, and its TaskDeviceVer record deleted, when
                    // the remote desktop key has expired or when the device's time is more than 48
                    // hours ahead of now. For example, DeviceDatetime three days ahead gives about
                    // 72 hours, so the row is removed.
                    if (dbCloseRemoteDesktop ||
                        (transDevice != null && (transDevice.DeviceDatetime - DateTime.Now).TotalHours > 48))
                    {
                        RemoveDeployedTaskDevice(taskDevice);
                        continue;
                    }
                } //end remote desktop

                if (taskDevice.DeploymentProgress > 0)
                {
                    // Repairs a total that is missing or too small, so the bar never has value
                    // above maximum. For example, progress 50 with total 0 sets total to 50, and
                    // the row then paints as 100% (50/50).
                    if (taskDevice.DeploymentTotalProgress <= 0 ||
                        taskDevice.DeploymentTotalProgress <= taskDevice.DeploymentProgress)
                    {
                        taskDevice.DeploymentTotalProgress = taskDevice.DeploymentProgress;
                    }
                }

                bsTaskManagerData.Add(taskDevice);
            } //end foreach
        } //end LoadDataFromFile

        /// <summary>
        /// Sends a snapshot of all rows, including unselected ones, to
        /// TaskStatusManagerDAO.SyncTaskStatusList.
        /// </summary>
        public void UpdateToTaskStatusManagerDAO()
        {
            List<TaskDevice> dataList = GetTaskDeviceList();

            TaskStatusManagerDAO.GetInstance().SyncTaskStatusList(dataList);

            log.Debug("Update data to DAO");
        }

        /// <summary>
        /// Selection lives on each row's UI_Selected, which the selection column is bound to, so
        /// this reads the model rather than grid cells. Rows come back in table order.
        /// </summary>
        public List<TaskDevice> GetSelectedTaskDeviceList()
        {
            List<TaskDevice> taskDeviceList = new List<TaskDevice>();

            foreach (TaskDevice taskDevice in bsTaskManagerData)
            {
                if (taskDevice.UI_Selected)
                {
                    taskDeviceList.Add(taskDevice);
                }
            } //end foreach

            return taskDeviceList;
        } //end GetSelectedTaskDeviceList

        /// <summary>
        /// GetSelectedTaskDeviceList always returns a list, so the zero fallback only covers a null
        /// that cannot occur with the shown code.
        /// </summary>
        public int GetSelectedTaskDeviceCount()
        {
            List<TaskDevice> taskDeviceList = GetSelectedTaskDeviceList();
            if (taskDeviceList != null)
            {
                return taskDeviceList.Count;
            }

            return 0;
        } //end GetSelectedTaskDeviceCount

        /// <summary>
        /// Returns a separate List, so callers can remove rows from the table while iterating the
        /// copy; RemoveDeployedTaskDeviceAll relies on this.
        /// </summary>
        public List<TaskDevice> GetTaskDeviceList()
        {
            List<TaskDevice> taskDeviceList = new List<TaskDevice>();

            foreach (TaskDevice taskDevice in bsTaskManagerData)
            {
                taskDeviceList.Add(taskDevice);
            } //end foreach

            return taskDeviceList;
        } //end GetTaskDeviceList

        /// <summary>
        /// Empty tables return early. Otherwise every row, selected or not, is removed along with
        /// its TaskDeviceVer record.
        /// </summary>
        public void RemoveDeployedTaskDeviceAll()
        {
            if (bsTaskManagerData.Count <= 0)
            {
                return;
            }

            List<TaskDevice> taskDeviceList = GetTaskDeviceList();
            RemoveDeployedTaskDeviceList(taskDeviceList);
        } //end RemoveDeployedTaskDeviceAll

        /// <summary>
        /// Removes each listed row from the table, clears its selection flag, and deletes its
        /// TaskDeviceVer record. Null and empty lists are ignored, and null entries are skipped.
        /// </summary>
        public void RemoveDeployedTaskDeviceList(List<TaskDevice> taskDeviceList)
        {
            if (taskDeviceList == null)
            {
                return;
            }

            if (taskDeviceList.Count <= 0)
            {
                return;
            }


            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                if (taskDevice == null)
                {
                    continue;
                }

                // Cleared before removal so the object no longer reads as selected if callers keep
                // it.
                taskDevice.UI_Selected = false;
                bsTaskManagerData.Remove(taskDevice);

                //Remove TaskDeviceVer Data
                TaskDeviceVerDAO tdvDao = TaskDeviceVerDAO.GetInstance();
                // Looked up by TaskDeviceUID; rows without a version record only leave the table.
                TaskDeviceVer tdv = tdvDao.GetTaskDeviceVer(taskDevice.TaskDeviceUID);
                if (tdv != null)
                {
                    tdvDao.DeleteTaskDeviceVer(tdv);
                    // Saves right after each delete, so one save happens per deleted record, not
                    // one per call.
                    WMDSDataBase.GetInstance().SaveEx(false);
                }
            }

            // Done once after the loop, so the header matches the remaining rows, or shows
            // unchecked when none are left.
            SetSelectedHeardCheckState();
        } //end RemoveDeployedTaskDeviceList
        
        /// <summary>
        /// Single-row version of RemoveDeployedTaskDeviceList. It does not clear UI_Selected on the
        /// removed object, and the header checkbox is reset afterward.
        /// </summary>
        public void RemoveDeployedTaskDevice(TaskDevice taskDevice)
        {
            if (taskDevice == null)
            {
                return;
            }

            bsTaskManagerData.Remove(taskDevice);

            //Remove TaskDeviceVer Data
            TaskDeviceVerDAO tdvDao = TaskDeviceVerDAO.GetInstance();
            TaskDeviceVer tdv = tdvDao.GetTaskDeviceVer(taskDevice.TaskDeviceUID);
            if (tdv != null)
            {
                tdvDao.DeleteTaskDeviceVer(tdv);
                WMDSDataBase.GetInstance().SaveEx(false);
            }

            SetSelectedHeardCheckState();
        } //end RemoveDeployedTaskDevice

        /// <summary>
        /// Removes at most one row per call: the first row that has no trans device, or whose trans
        /// device is not deploying. Rows still deploying are skipped.
        /// </summary>
        public void RemoveDeployed()
        {
            foreach (TaskDevice taskDevice in bsTaskManagerData)
            {
                TransDevice dTrDevice = taskDevice.GetTransDevice();

                if (dTrDevice == null)
                {
                    // Returning right after Remove keeps the foreach from going on over a list
                    // that has just changed.
                    bsTaskManagerData.Remove(taskDevice);
                    return;
                }

                if (dTrDevice.Deploying == true)
                {
                    continue;
                }

                // Any exception from Remove is logged as a warning and the call still ends.
                try
                {
                    bsTaskManagerData.Remove(taskDevice);
                    return;
                }
                catch (Exception ex)
                {
                    log.Warn("Remove " + taskDevice, ex);
                    return;
                }
            }
        } //end RemoveDeployed

        /// <summary>
        /// Removes the first table row whose TaskUID equals the TaskUID of any of the task's
        /// devices, and reports whether one was removed. At most one row goes, even when the task
        /// has several rows.
        /// </summary>
        public bool ExistInList_delete(Task task)
        {
            if (task == null)
            {
                return false;
            }

            List<TaskDevice> taskDevices = task.GetTaskDeviceList();
            if (taskDevices == null)
            {
                return false;
            }

            if (taskDevices.Count <= 0)
            {
                return false;
            }

            // Each loop pair compares only TaskUID; DeviceUID plays no part.
            foreach (TaskDevice taskDevice in taskDevices)
            {
                foreach (TaskDevice tdisp in bsTaskManagerData)
                {
                    if (taskDevice.TaskUID == tdisp.TaskUID)
                    {
                        bsTaskManagerData.Remove(tdisp);
                        return true;
                    }
                }
            }

            return false;
        } //end ExistInList_delete

        /// <summary>
        /// True when any table row has the TaskUID of one of the task's devices. Null tasks and
        /// tasks with no devices give false.
        /// </summary>
        public bool ExistInList(Task task)
        {
            if (task == null)
            {
                return false;
            }

            List<TaskDevice> taskDevices = task.GetTaskDeviceList();
            if (taskDevices == null)
            {
                return false;
            }

            if (taskDevices.Count <= 0)
            {
                return false;
            }

            foreach (TaskDevice taskDevice in taskDevices)
            {
                foreach (TaskDevice tdisp in bsTaskManagerData)
                {
                    if (taskDevice.TaskUID == tdisp.TaskUID)
                    {
                        return true;
                    }
                }
            }

            return false;
        } //end ExistInList

        /// <summary>
        /// Returns the number of rows in the table; the task argument is not used.
        /// </summary>
        public int ExistInListCount(Task task)
        {
            return bsTaskManagerData.Count;
        }

        /// <summary>
        /// True when a device of this task also appears in a row of a different task whose status
        /// ID is 410. Rows of the same task are skipped by the TaskUID check.
        /// </summary>
        public bool GetOtherTaskScheduleOn(Task task)
        {
            if (task == null)
            {
                return false;
            }

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
            {
                return false;
            }

            if (taskDeviceList.Count <= 0)
            {
                return false;
            }

            foreach (TaskDevice newTaskDevice in taskDeviceList)
            {
                foreach (TaskDevice tdisp in bsTaskManagerData)
                {
                    if (newTaskDevice.TaskUID == tdisp.TaskUID)
                    {
                        continue;
                    }

                    if (newTaskDevice.DeviceUID != tdisp.DeviceUID)
                    {
                        continue;
                    }

                    // Only the exact ID 410 counts; rows with any other status are passed over.
                    if (tdisp.TaskStatusMessageID != 410)
                    {
                        continue;
                    }

                    return true;
                }
            }

            return false;
        } //end GetOtherTaskScheduleOn

        /// <summary>
        /// Collects the tasks of rows on the same device but a different task whose status ID is
        /// 410. Rows without a resolvable Task are skipped.
        /// </summary>
        public List<Task> GetTaskScheduleOnForDevice(TaskDevice taskdevice)
        {
            List<Task> result = new List<Task>();

            // The null check comes after the list is built, so a null argument gives null while no
            // matches give an empty list; callers must handle both.
            if (taskdevice == null)
            {
                return null;
            }

            foreach (TaskDevice tdisp in bsTaskManagerData)
            {
                if (taskdevice.TaskUID == tdisp.TaskUID)
                {
                    continue;
                }

                if (taskdevice.DeviceUID != tdisp.DeviceUID)
                {
                    continue;
                }

                if (tdisp.TaskStatusMessageID != 410)
                {
                    continue;
                }

                if (tdisp.GetTask() == null)
                {
                    continue;
                }

                result.Add(tdisp.GetTask());
            } //end foreach


            return result;
        } //end GetTaskScheduleOnForDevice

        /// <summary>
        /// Returns the DeploymentSchedule flag of the matching table row, or false when either
        /// argument is null or no row matches. No match and a stored false look the same to the
        /// caller.
        /// </summary>
        public bool GetTaskDeviceDeploymentSchedule(Task task, TaskDevice taskDevice)
        {
            if (task == null)
            {
                return false;
            }

            if (taskDevice == null)
            {
                return false;
            }

            string taskUID = task.TaskUID;
            string taskDeviceUID = taskDevice.TaskDeviceUID;
            string deviceUID = taskDevice.DeviceUID;

            // The match is by TaskUID and DeviceUID; see GetDBTaskDevice.
            TaskDevice td = GetDBTaskDevice(taskUID, taskDeviceUID, deviceUID);
            if (td == null)
            {
                return false;
            }

            bool result = td.DeploymentSchedule;
            log.Debug("[" + taskDevice.DeviceUID + "]GetTaskDeviceDeploymentSchedule(taskUID=" + taskUID +
                      ",taskDevice=" + taskDeviceUID + ",DeploymentSchedule=" + result + ")");

            return result;
        } //end GetTaskDeviceDeploymentSchedule

        /// <summary>
        /// Only reports whether a row exists for this task and device; the row itself is not
        /// returned.
        /// </summary>
        public bool GetTaskDevice(Task task, TaskDevice taskDevice)
        {
            if (task == null)
            {
                return false;
            }

            if (taskDevice == null)
            {
                return false;
            }

            string taskUID = task.TaskUID;
            string taskDeviceUID = taskDevice.TaskDeviceUID;
            string deviceUID = taskDevice.DeviceUID;

            TaskDevice td = GetDBTaskDevice(taskUID, taskDeviceUID, deviceUID);
            if (td == null)
            {
                return false;
            }

            log.Debug("[" + taskDevice.DeviceUID + "]GetTaskDevice(taskUID=" + taskUID + ",taskDevice=" + taskDeviceUID +
                      ")");

            return true;
        } //end GetTaskDevice

        /// <summary>
        /// Adds or resets the row for this task and device before a new deployment. A new row goes
        /// to the top of the table; an existing row is reused with its progress, errors, dates and
        /// status cleared and the task's status and message applied.
        /// </summary>
        public bool InsertTaskDevice(Task task, TaskDevice taskDevice, bool Schedule_on)
        {
            if (task == null)
            {
                return false;
            }

            if (taskDevice == null)
            {
                return false;
            }

            string taskUID = task.TaskUID;
            string taskDeviceUID = taskDevice.TaskDeviceUID;
            string deviceUID = taskDevice.DeviceUID;
            log.Debug("[" + taskDevice.DeviceUID + "]AddTaskDevice(taskUID=" + taskUID + ",taskDevice=" +
                      taskDeviceUID + ")");


            // An existing row is reset in place, so its position and its UI_Selected state are
            // kept.
            TaskDevice td = GetDBTaskDevice(taskUID, taskDeviceUID, deviceUID);
            if (td == null)
            {
                td = taskDevice;
                // Inserted at index 0, unlike the update methods, which append at the end.
                bsTaskManagerData.Insert(0, td);
            }

            try
            {
                // DateTime.MinValue stands for "not set" for the three deployment dates.
                td.DeploymentStartedDate = DateTime.MinValue;
                td.DeploymentEndedDate = DateTime.MinValue;
                td.DeploymentDeployStatusDate = DateTime.MinValue;
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on AddTask()");
                td.DeploymentActionStopped = false;
                td.DeploymentError = false;
                //deploy message id
                td.TaskStatusMessageID = task.TaskStatusMessageID;
                //deploy message
                td.DeploymentMessage = task.TaskMessage;
                //deploy schedule
                td.DeploymentSchedule = Schedule_on;
                //exception
                td.DeploymentExceptionMessage = "";
                //progress
                td.DeploymentProgress = 0;
                //progress max
                td.DeploymentTotalProgress = 0;
                // Name and activation date come from the incoming taskDevice, not from the task,
                // and are copied even when td is that same object.
                td.TaskName = taskDevice.TaskName;
                td.TaskActivatedDate = taskDevice.TaskActivatedDate;
                return true;
            }
            catch (Exception e)
            {
                log.Warn("AddTaskDevice(taskDevice=" + taskDevice + ") error", e);
                return false;
            }
        } //end InsertTaskDevice

        /**
		 * @param taskUID		UID of Task
		 * @param taskDeviceUID	UID of TaskDevice
		 * @param deviceUID		UID of Device
		 */
        public TaskDevice GetDBTaskDevice(string taskUID, string taskDeviceUID, string deviceUID)
        {
            // Finds the table row for a task on a device. All three UIDs must be non-empty, or the
            // call logs a warning and returns null. The match uses TaskUID and DeviceUID only;
            // taskDeviceUID is checked and logged but not compared. The first match in table order
            // wins, and the lock covers only this lookup.
            lock (this)
            {
                if (StringHelper.IsNullOrEmpty(taskUID))
                {
                    log.Warn("NO taskUID is on GetDBTaskDevice(taskUID=" + taskUID + ",taskDeviceUID=" + taskDeviceUID +
                             ",deviceUID=" + deviceUID + ")");
                    return null;
                }

                if (StringHelper.IsNullOrEmpty(taskDeviceUID))
                {
                    log.Warn("NO taskDeviceUID is on GetDBTaskDevice(taskUID=" + taskUID + ",taskDeviceUID=" +
                             (taskDeviceUID) + ",deviceUID=" + deviceUID + ")");
                    return null;
                }

                if (StringHelper.IsNullOrEmpty(deviceUID))
                {
                    log.Warn("NO deviceUID is on GetDBTaskDevice(taskUID=" + taskUID + ",taskDeviceUID=" + taskDeviceUID +
                             ",deviceUID=" + deviceUID + ")");
                    return null;
                }

                // Null entries in the binding source are skipped rather than stopping the lookup.
                foreach (TaskDevice obj in bsTaskManagerData)
                {
                    if (obj == null)
                    {
                        continue;
                    }

                    if (obj.TaskUID != taskUID)
                    {
                        continue;
                    }

                    if (obj.DeviceUID != deviceUID)
                    {
                        continue;
                    }

                    return obj;
                }

                return null;
            } //end lock
        } //end GetDBTaskDevice

        /// <summary>
        /// Applies only the message part of a report: stop and error flags, status ID, message and
        /// exception text. Progress, dates and Deployed stay as they were. An unknown task and
        /// device pair is added as a new row at the end.
        /// </summary>
        public void UpdateDiviceDeploymentMessage(Task task, TaskDevice taskDevice)
        {
            if (task == null)
            {
                return;
            }

            if (taskDevice == null)
            {
                return;
            }


            string taskUID = task.TaskUID;
            string taskDeviceUID = taskDevice.TaskDeviceUID;
            string deviceUID = taskDevice.DeviceUID;
            log.Debug("[" + taskDevice.DeviceUID + "]UpdateDiviceDeploymentMessage(taskUID=" + taskUID + ",taskDevice=" +
                      taskDeviceUID + ")");

            TaskDevice td = GetDBTaskDevice(taskUID, taskDeviceUID, deviceUID);
            if (td == null)
            {
                log.Debug("[" + deviceUID + "]New TaskDevice on UpdateDiviceDeploymentMessage(task, taskDevice)");
                td = taskDevice;
                // The incoming object itself becomes the row, so later changes the caller makes to
                // it show in the grid.
                bsTaskManagerData.Add(td);
            }

            log.Debug("[" + td.DeviceUID + "]Set DeploymentError to " + taskDevice.DeploymentError +
                      " on UpdateDiviceDeploymentMessage()");
            td.DeploymentActionStopped = taskDevice.DeploymentActionStopped;
            td.DeploymentError = taskDevice.DeploymentError;

            td.TaskStatusMessageID = taskDevice.TaskStatusMessageID;
            td.DeploymentMessage = taskDevice.DeploymentMessage;

            td.DeploymentExceptionMessage = taskDevice.DeploymentExceptionMessage;

            // Repaints the whole grid rather than one row, because the row index is not tracked
            // here.
            dataGridViewX1.Invalidate();
        } //end UpdateDiviceDeploymentMessage

        /// <summary>
        /// Merges a full status report into the row for this task and device, creating it at the
        /// end when missing. Progress, flags, activation date, exception text and dates are always
        /// copied from the report. The status ID and message are copied as they are while Deployed
        /// is false, and derived in the branches below once it is true.
        /// </summary>
        public void UpdateDiviceDeploymentStatus(Task task, TaskDevice taskDevice)
        {
            log.Debug("[UI-2]UpdateDiviceDeploymentStatus()");
            if (task == null)
            {
                log.Warn("No task is on UpdateDiviceDeploymentStatus(task=" + task + ",taskDevice=" + taskDevice + ")");
                return;
            }

            if (taskDevice == null)
            {
                log.Warn("No taskDevice is on UpdateDiviceDeploymentStatus(task=" + task + ",taskDevice=" + taskDevice +
                         ")");
                return;
            }


            log.Debug("[UI-2]InTaskUID=" + task.TaskUID);
            log.Debug("[UI-2]InTaskDeviceUID=" + taskDevice.TaskDeviceUID);
            log.Debug("[UI-2]InDeviceUID=" + taskDevice.DeviceUID);
            log.Debug("[UI-2][" + taskDevice.DeviceUID + "]In.TaskName=" + task.TaskName);
            log.Debug("[UI-2][" + taskDevice.DeviceUID + "]In.DeploymentMessageID=" + taskDevice.TaskStatusMessageID + "," +
                      TaskStatusMessageIDTypeHelper.GetName(taskDevice.TaskStatusMessageID));
            log.Debug("[UI-2][" + taskDevice.DeviceUID + "]In.DeploymentMessage=" + taskDevice.DeploymentMessage);
            log.Debug("[UI-2][" + taskDevice.DeviceUID + "]In.Deployed=" + taskDevice.Deployed);

            log.Debug("[UI-2][" + taskDevice.DeviceUID + "]In.TaskActivatedDate=" + taskDevice.TaskActivatedDate);


            string taskUID = task.TaskUID;
            string taskDeviceUID = taskDevice.TaskDeviceUID;
            string deviceUID = taskDevice.DeviceUID;
            log.Debug("[" + taskDevice.DeviceUID + "]UpdateDiviceDeploymentStatus(taskUID=" + taskUID + ",taskDevice=" +
                      taskDeviceUID + ")");

            // When no row exists, td is the incoming object, so the copies below assign its fields
            // to themselves and only the derived status changes anything.
            TaskDevice td = GetDBTaskDevice(taskUID, taskDeviceUID, deviceUID);
            if (td == null)
            {
                log.Debug("[UI-2][" + taskDevice.DeviceUID + "]No dbTaskDevice");
                log.Debug("[" + deviceUID + "]New TaskDevice on UpdateDiviceDeploymentStatus(task, taskDevice)");
                td = taskDevice;
                bsTaskManagerData.Add(td);
            }
            else
            {
                log.Debug("[UI-3][" + td.DeviceUID + "]db.TaskDevice=" + td);
                log.Debug("[UI-3][" + td.DeviceUID + "]db.Deployed=" + td.Deployed);
                log.Debug("[UI-3][" + td.DeviceUID + "]db.DeploymentError=" + td.DeploymentError);
                log.Debug("[UI-3][" + td.DeviceUID + "]db.DeploymentMessageID=" + td.TaskStatusMessageID + "," +
                          TaskStatusMessageIDTypeHelper.GetName(taskDevice.TaskStatusMessageID));
                log.Debug("[UI-3][" + td.DeviceUID + "]db.DeploymentMessage=" + td.DeploymentMessage);

                log.Debug("[UI-3][" + td.DeviceUID + "]db.Deployed=" + td.Deployed);
                log.Debug("[UI-3][" + td.DeviceUID + "]db.TaskActivatedDate=" + td.TaskActivatedDate);
            }

            //progress
            td.DeploymentProgress = taskDevice.DeploymentProgress;
            //progress max
            td.DeploymentTotalProgress = taskDevice.DeploymentTotalProgress;

            // Kept only for the log lines below.
            string deviceUID2 = td.DeviceUID;

            td.DeploymentActionStopped = taskDevice.DeploymentActionStopped;
            td.DeploymentError = taskDevice.DeploymentError;
            td.Deployed = taskDevice.Deployed;

            td.TaskActivatedDate = taskDevice.TaskActivatedDate;

            td.DeploymentExceptionMessage = taskDevice.DeploymentExceptionMessage;

            // While not deployed, the reporter's own status ID and message are shown unchanged.
            if (td.Deployed == false)
            {
                log.Debug("[" + deviceUID2 + "]DoDeployed==false");

                //deploy message id
                td.TaskStatusMessageID = taskDevice.TaskStatusMessageID;
                //deploy message
                td.DeploymentMessage = taskDevice.DeploymentMessage;
            }
            else
            {
                // A deployed report with an error ends as stopped or failed; the stop flag decides
                // which.
                if (td.DeploymentError)
                {
                    if (td.DeploymentActionStopped)
                    {
                        log.Debug("[" + deviceUID2 + "]" + "DeploymentActionStopped is " +
                                  taskDevice.DeploymentActionStopped + " on UpdateDiviceDeploymentStatus()");
                        // ID 103 pairs with the transfer-stopped text and is chosen whenever the
                        // error comes with DeploymentActionStopped.
                        td.TaskStatusMessageID = 103;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TransferStopped;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else
                    {
                        log.Debug("[" + deviceUID2 + "]" + "DeploymentError is " + taskDevice.DeploymentError +
                                  " on UpdateDiviceDeploymentStatus()");
                        // Any other deployed error ends as 102 with the transfer-failed text.
                        td.TaskStatusMessageID = 102;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TransferFailed;
                        taskDevice.UpdateTaskStatus(td);
                    }
                }
                else
                {
                    log.Debug("[" + deviceUID2 + "]" + "DeploymentError is " + taskDevice.DeploymentError +
                              " on UpdateDiviceDeploymentStatus()");
                    log.Debug("[" + deviceUID2 + "]" + "DeploymentTotalProgress is " +
                              taskDevice.DeploymentTotalProgress + " on UpdateDiviceDeploymentStatus()");
                    log.Debug("[" + deviceUID2 + "]" + "DeploymentProgress is " + taskDevice.DeploymentProgress +
                              " on UpdateDiviceDeploymentStatus()");

                    //adc status

                    TaskDeviceVer tdv =
                        TaskDeviceVerDAO.GetInstance().GetTaskDeviceVer(td.TaskDeviceUID);


                    // The status checks below are tried in order and the first match wins, so
                    // moving one changes which status a report showing several conditions gets.
                    // Most checks apply only to ADC tasks; only the transfer-succeeded check
                    // applies to every task type.
                    if (TaskDeviceStatusHelper.IsADCDeploymentSucceeded(taskDevice) == true &&
                        taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        // Reads the stored trans device of this row's device to compare deploy
                        // versions.
                        TransDevice dbTransDevice = TransDeviceDAO.GetInstance()
                            .GetTransDevice(td.GetTransDevice().DeviceUID);

                        //Is Deploye Version equal device version (transdevice -> deploye version)
                        if (tdv != null && tdv.DeployeVersion == dbTransDevice.DeviceDeployTaskDeviceDeployeVersion)
                        {
                            // The succeeded status 106 is set only when the stored version record
                            // matches the device's deployed version; otherwise the row keeps its
                            // previous status ID and message.
                            td.TaskStatusMessageID = 106;
                            td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeploySucceeded;
                        }

                        // The row is handed back to the incoming object's UpdateTaskStatus after
                        // each derived status is set.
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentFailed(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 107;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployFailed;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsTransferSucceeded(taskDevice) == true)
                    {
                        // Transfer succeeded gives 101 for any task type. For ADC tasks the device
                        // may also be moved into waiting-for-deploy below.
                        td.TaskStatusMessageID = 101;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TransferSucceeded;

                        //update status to doployng (test agent and ui version check)
                        //1.transfer succeeded
                        //2.adc task response succeeded
                        TransDevice trDevice = td.GetTransDevice();
                        // A row with no trans device gives a null device, which the two version
                        // reads below turn into version 0.
                        TransDevice dbTransDevice = trDevice == null ? null : TransDeviceDAO.GetInstance()
                            .GetTransDevice(trDevice.DeviceUID);

                        // Version strings become comparable integers; a missing device gives 0 and
                        // so fails the threshold test.
                        long WMDSAgentVersion = dbTransDevice == null ? 0 :
                            VersionInfoHelper.ToVersionInt(dbTransDevice.WMDSAgentVersion);
                        long MDSClientVersion = dbTransDevice == null ? 0 :
                            VersionInfoHelper.ToVersionInt(dbTransDevice.MDSClientVersion);

                        //version judge
                        if (WMDSAgentVersion > 1001030000 && MDSClientVersion > 1002068000 &&
                            dbTransDevice.WaitDeploying == false &&
                            td.GetTaskType() == TaskType.ADC)
                        {
                            // Marks the device as waiting for the deploy result and resets its
                            // status to 0. The WaitDeploying == false condition makes this happen
                            // once per wait, not on every report.
                            dbTransDevice.WaitDeploying = true;
                            dbTransDevice.DeviceStatus = 0;
                            // Stamped on the incoming report, not on td, because the copy of
                            // DeploymentDeployStatusDate at the end of this method moves it into
                            // the row.
                            taskDevice.DeploymentDeployStatusDate = DateTime.Now;
                            TransDeviceDAO.GetInstance().UpdateTransDevice(dbTransDevice);
                            WMDSDataBase.GetInstance().SaveEx(false);
                        }

                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeployReboot(taskDevice) == true && taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        // Statuses 108 to 117 below each pair one ADC condition from
                        // TaskDeviceStatusHelper with the matching cached text; all require an ADC
                        // task.
                        td.TaskStatusMessageID = 108;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployReboot;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeployUpdateOS(taskDevice) == true && taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 109;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployUpdateOS;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentSucceededReboot(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 110;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeploySucceededReboot;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentFailededReboot(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 111;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployFailedReboot;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentFailed_Reboot_UpdateOSFail(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 116;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployFailedRebootUpdateOSFail;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentFailed_NoResponse(taskDevice) &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 117;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeploymentNoResponse;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentSucceededUpdateOS(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 112;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeploySucceededUpdateOS;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeploymentFailedUpdateOS(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 113;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskDeployFailedUpdateOS;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeployStatus(taskDevice) == true && taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 114;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskADCDeployStatus;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else if (TaskDeviceStatusHelper.IsADCDeployStatus_UpdateOSFail(taskDevice) == true &&
                             taskDevice.GetTaskType() == TaskType.ADC)
                    {
                        td.TaskStatusMessageID = 115;
                        td.DeploymentMessage = m_Language_TaskStatusMessage_TaskADCDeployStatusUpdateOSFail;
                        taskDevice.UpdateTaskStatus(td);
                    }
                    else
                    {
                        // No condition matched, so the reporter's own status ID and message are
                        // kept, as in the not-deployed case.
                        td.TaskStatusMessageID = taskDevice.TaskStatusMessageID;
                        td.DeploymentMessage = taskDevice.DeploymentMessage;
                    }


                    // Once the ADC wait has ended, the bar is forced to a full 100/100, whatever
                    // the transfer counts were.
                    if (TaskDeviceStatusHelper.IsADCDeploymentWaitEnd(taskDevice) == true)
                    {
                        td.DeploymentProgress = 100;
                        td.DeploymentTotalProgress = 100;

                        if (td.GetTaskType() == TaskType.ADC)
                        {
                            // The waiting flag is cleared only when the device is waiting on this
                            // very row, checked through DeviceDeployTaskDeviceUID, so another
                            // task's wait on the same device is left alone.
                            TransDevice dbTransDevice = TransDeviceDAO.GetInstance()
                                .GetTransDevice(td.GetTransDevice().DeviceUID);

                            //check batch update ok or fail
                            if (dbTransDevice.WaitDeploying && dbTransDevice.DeviceDeployTaskDeviceUID == td.TaskDeviceUID)
                            {
                                dbTransDevice.WaitDeploying = false;
                                TransDeviceDAO.GetInstance().UpdateTransDevice(dbTransDevice);
                                WMDSDataBase.GetInstance().SaveEx(false);
                            }
                        }
                    }
                }
            } //end if

            // Dates are copied last, after any DeploymentDeployStatusDate stamp made in the
            // transfer-succeeded branch.
            td.DeploymentStartedDate = taskDevice.DeploymentStartedDate;
            td.DeploymentEndedDate = taskDevice.DeploymentEndedDate;
            td.DeploymentDeployStatusDate = taskDevice.DeploymentDeployStatusDate;

            // Repaint failures are logged as warnings so the data update still counts as done.
            try
            {
                dataGridViewX1.Invalidate();
            }
            catch (Exception e)
            {
                log.Warn("Update progress error", e);
            }
        } //end UpdateDiviceDeploymentStatus


        /// <summary>
        /// Adds the header checkbox and hooks the selection-click and progress-paint handlers. Load
        /// calls it once; see the note there.
        /// </summary>
        public void InitializeDataGridView()
        {
            //checkbox header

            m_chkSelectedHeader.Name = "chkSelectedHeader";
            // 16 by 16 fits the checkbox inside the 25-pixel selection column header.
            m_chkSelectedHeader.Size = new Size(16, 16);
            m_chkSelectedHeader.CheckValueChanged += chkSelectedHeader_CheckValueChanged;

            // Added as a child of the grid so it sits over the header, positioned over column 0 by
            // the helper call below.
            dataGridViewX1.Controls.Add(m_chkSelectedHeader);
            DataGridViewHelper.SetTitleImageLocation(m_chkSelectedHeader, dataGridViewX1, 0);

            //checkbox cell click
            if (colSelected != null)
            {
                // Clicks on selection cells go to colSelected_Click, which writes UI_Selected and
                // refreshes the header state.
                colSelected.Click += colSelected_Click;
            }

            //progressbar x
            if (colDeploymentProgress != null)
            {
                // The progress cell's value and text are set per row just before painting; see
                // pgsDeviceProgress_BeforeCellPaint.
                colDeploymentProgress.BeforeCellPaint += pgsDeviceProgress_BeforeCellPaint;
            }
        } //end InitializeDataGridView

        /// <summary>
        /// Spreads a user click on the header checkbox to every row's UI_Selected. It does nothing
        /// while the guard flag is false, which is how changes made by code are kept from
        /// spreading.
        /// </summary>
        private void chkSelectedHeader_CheckValueChanged(object sender, EventArgs e)
        {
            //it can't used when is updating
            if (m_chkSelectedHeader_CheckValueChanged == false)
            {
                return;
            }

            //lock header control
            m_chkSelectedHeader.Enabled = false;

            // The sender is always m_chkSelectedHeader, the only control this handler is attached
            // to.
            CheckBoxX chkbox = (CheckBoxX) sender;

            // With no rows there is nothing to select, so the header is forced back to unchecked
            // with the guard flag down, so that assignment does not come back into this handler.
            int data_row_count_max2 = bsTaskManagerData.Count; //get data
            if (data_row_count_max2 == 0)
            {
                //lock the change value event
                m_chkSelectedHeader_CheckValueChanged = false;
                chkbox.Checked = false;
                //do change content test
                Refresh();
                //unlock the change value event
                m_chkSelectedHeader_CheckValueChanged = true;
                //unlock header control
                m_chkSelectedHeader.Enabled = true;
                return;
            }

            Refresh();

            // Every row takes the header's new value: checked selects all rows, unchecked clears
            // all.
            foreach (TaskDevice task in bsTaskManagerData)
            {
                bool bValue = chkbox.Checked;
                task.UI_Selected = bValue;
            }

            Refresh();


            // Column 0 is the selection column; repainting it shows the new UI_Selected values.
            dataGridViewX1.InvalidateColumn(0);

            //check same deploye
            if (SelectedSameDeviceEvent != null)
            {
                // Listeners learn whether the new selection holds two rows on one device.
                bool isSame = checkSameSelectedDevice();
                SelectedSameDeviceEvent(this, isSame);
            }

            m_chkSelectedHeader.Enabled = true;
        }

        /// <summary>
        /// Copies the clicked selection cell's state into the bound row, then refreshes the header
        /// and tells listeners whether selected rows share a device.
        /// </summary>
        private void colSelected_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentCell is DataGridViewCheckBoxXCell)
            {
                DataGridViewCheckBoxXCell chk = (DataGridViewCheckBoxXCell) dataGridViewX1.CurrentCell;

                // The grid row index is used as the index into bsTaskManagerData, which holds
                // because the grid is bound to it.
                TaskDevice transDevice = (TaskDevice) bsTaskManagerData[chk.OwningRow.Index];
                // The new checked state is read from the sender through the helper, not from the
                // cell value.
                bool vChecked = DataGridViewXRowHelper.Checked(sender);
                transDevice.UI_Selected = vChecked;
            }

            //reset top checkbox status
            SetSelectedHeardCheckState();

            //check same
            if (SelectedSameDeviceEvent != null)
            {
                bool isSame = checkSameSelectedDevice();
                SelectedSameDeviceEvent(this, isSame);
            }
        }

        /// <summary>
        /// Sets the header checkbox to match the rows' selection. Several steps can end the call
        /// early: an empty table gives unchecked, and a call made while the guard flag is down
        /// leaves the header as it is. Each path turns the header checkbox back on before
        /// returning.
        /// </summary>
        public void SetSelectedHeardCheckState()
        {
            //lock header control
            m_chkSelectedHeader.Enabled = false;

            // Refreshing first makes the grid show pending UI_Selected changes before the count is
            // taken.
            dataGridViewX1.Refresh();
            int data_row_count_max2 = bsTaskManagerData.Count; //get data
            if (data_row_count_max2 == 0)
            {
                m_chkSelectedHeader.CheckState = CheckState.Unchecked;
                //unlock header control
                m_chkSelectedHeader.Enabled = true;
                return;
            }

            //it can't used when is updating
            if (m_chkSelectedHeader_CheckValueChanged == false)
            {
                //unlock header control
                m_chkSelectedHeader.Enabled = true;
                return;
            }


            //lock the change value event
            m_chkSelectedHeader_CheckValueChanged = false;

            //reset top checkbox status
            int data_selected_count6 = GetSelectedTaskDeviceCount();

            // The helper picks the state from selected and total counts. The guard flag is down
            // here, so assigning CheckState does not select or clear rows.
            m_chkSelectedHeader.CheckState =
                DataGridViewXRowHelper.GetCheckState(data_selected_count6, data_row_count_max2);

            //unlock the change value event
            m_chkSelectedHeader_CheckValueChanged = true;
            //unlock header control
            m_chkSelectedHeader.Enabled = true;
        } //end SetSelectedHeardCheckState

        /// <summary>
        /// True as soon as a selected row has the same device UID as an earlier selected row,
        /// compared through EqualsDeviceUID. For example, selecting task A and task B on one device
        /// gives true.
        /// </summary>
        private bool checkSameSelectedDevice()
        {
            List<TaskDevice> checkList = new List<TaskDevice>();

            List<TaskDevice> l = GetSelectedTaskDeviceList();
            if (l != null)
            {
                foreach (TaskDevice tDevice in l)
                {
                    // The list already holds only selected rows, so this test passes for every
                    // entry.
                    if (tDevice.UI_Selected == true)
                    {
                        foreach (TaskDevice tDevice2 in checkList)
                        {
                            // Each row is compared with all earlier selected rows, so the cost
                            // grows with the square of the selection size.
                            if (tDevice2.EqualsDeviceUID(tDevice.DeviceUID) == true)
                            {
                                return true;
                            }
                        }

                        checkList.Add(tDevice);
                    }
                }
            }

            return false;
        } //end checkSameSelectedDevice

        /// <summary>
        /// Sets the progress bar's minimum, maximum, value and text for each progress cell just
        /// before it paints, and saves the text back into the row's DeploymentProgressText.
        /// </summary>
        private void pgsDeviceProgress_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            // Header cells have a negative row index and are left to default painting.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Only the progress column gets custom values; the handler ignores other columns.
            if (e.ColumnIndex != colDeploymentProgress.Index)
            {
                return;
            }


            // Values are written on the column object, which serves as the template for the cell
            // being painted, so they must be set anew for every row.
            DataGridViewProgressBarXColumn pBarColumn = sender as DataGridViewProgressBarXColumn;
            if (pBarColumn == null)
            {
                return;
            }

            // Indexes the binding source with the grid row index, which matches because the grid
            // is bound to it.
            TaskDevice device = (TaskDevice) bsTaskManagerData[e.RowIndex];

            if (device == null)
            {
                pBarColumn.Value = 0;
                pBarColumn.Text = "";
                return;
            }

            String deviceUID = "";
            int deploymentProgress_value = 0;
            String progressMessage = "0%";

            // No progress yet shows 0%, with the maximum still set from the row's total, which may
            // be 0.
            if (device.DeploymentProgress <= 0)
            {
                pBarColumn.Minimum = 0;
                pBarColumn.Maximum = device.DeploymentTotalProgress;
                pBarColumn.Value = 0;
                pBarColumn.Text = "0%";
                device.DeploymentProgressText = pBarColumn.Text;
                return;
            }

            // Equal counts show 100% with the raw numbers; for example, 500 of 500 gives "100%
            // (500/500)".
            if (device.DeploymentProgress == device.DeploymentTotalProgress)
            {
                pBarColumn.Minimum = 0;
                pBarColumn.Maximum = device.DeploymentTotalProgress;
                pBarColumn.Value = device.DeploymentProgress;
                pBarColumn.Text = "100%" + " (" + pBarColumn.Value + "/" + pBarColumn.Maximum + ")";
                device.DeploymentProgressText = pBarColumn.Text;
                return;
            }

            try
            {
                deviceUID = device.DeviceUID;
                deploymentProgress_value = device.DeploymentProgress;
                // The ratio is shown as a whole percentage. For example, 250 of 1000 gives 0.25,
                // which formats as "25%".
                progressMessage =
                    StringHelper.Format("{0:0%}",
                        ((float) deploymentProgress_value/(float) device.DeploymentTotalProgress));

                // Rounding can show 100% before the end: 999 of 1000 gives 0.999, which formats as
                // "100%". It is lowered to 99%, so the bar reads "99% (999/1000)" until the counts
                // are equal.
                if (progressMessage.Equals("100%") && deploymentProgress_value < device.DeploymentTotalProgress)
                {
                    log.Debug("[" + deviceUID + "]Update progress value to 99%[value(" + deploymentProgress_value +
                              ")<DeploymentTotalProgress(" + device.DeploymentTotalProgress + ")]");
                    progressMessage = "99%";
                }
            }
            catch (Exception ex)
            {
                log.Warn("[" + deviceUID + "]Update progress error", ex);
            }

            // After a formatting error, the defaults "0%" and value 0 are painted.
            pBarColumn.Minimum = 0;
            pBarColumn.Maximum = device.DeploymentTotalProgress;
            pBarColumn.Value = deploymentProgress_value;
            pBarColumn.Text = progressMessage + " (" + pBarColumn.Value + "/" + pBarColumn.Maximum + ")";
            device.DeploymentProgressText = pBarColumn.Text;
        } //end pgsDeviceProgress_BeforeCellPaint

        /// <summary>
        /// Header clicks sort through the helper, which gets the clicked column, the binding source
        /// and "DeviceUID". Columns use programmatic sort mode, so sorting only happens here.
        /// </summary>
        private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn vCol = dataGridViewX1.Columns[e.ColumnIndex];
            DataGridViewSortingHelper.SortRows("DeviceUID", vCol, bsTaskManagerData);
        }

        /// <summary>
        /// Marks every row not judged succeeded as selected and returns how many were marked. Rows
        /// judged succeeded keep whatever selection they had, so the count may differ from the
        /// number of selected rows afterward.
        /// </summary>
        public int GetFailTaskDevice()
        {
            int result = 0;

            foreach (TaskDevice tDevice in bsTaskManagerData)
            {
                // The stored integer ID is cast to the enum, so IDs without a named member fall
                // through to false, meaning not succeeded.
                if (IsDeploymentSucceeded((TaskStatusMessageIDType) tDevice.TaskStatusMessageID, tDevice))
                {
                    continue;
                }

                tDevice.UI_Selected = true;
                result++;
            } //end foreach

            return result;
        } //end GetFailTaskDevice

        /// <summary>
        /// Decides whether a row counts as succeeded. The four ADC success statuses listed below
        /// count, and a plain transfer success counts unless the task is ADC, ended within the last
        /// 30 minutes, and runs on a device whose versions are above the thresholds. Any other
        /// status counts as not succeeded.
        /// </summary>
        private bool IsDeploymentSucceeded(TaskStatusMessageIDType taskStatusMessageID, TaskDevice tDevice)
        {
            switch (taskStatusMessageID)
            {
                case TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded:
                    // An ended date of DateTime.MinValue gives a very long span, so a row without
                    // an end date passes the 30-minute check as succeeded.
                    DateTime dEndedDate = tDevice.DeploymentEndedDate;
                    TimeSpan spendTimeSpan = DateTime.Now.Subtract(dEndedDate);

                    // Only ADC tasks have a deploy stage after transfer, so for any other type a
                    // finished transfer is already success.
                    if (tDevice.GetTaskType() != TaskType.ADC)
                    {
                        return true;
                    }

                    // More than 30 minutes after the end, the row counts as succeeded even without
                    // an ADC result; for example, 45 minutes gives true.
                    if (spendTimeSpan.TotalMinutes > 30)
                    {
                        log.Info("Task ended before 30 minutes (TransDevice=" + tDevice + ")");
                        return true;
                    }

                    // Looked up by DeviceUID to read the agent and client versions.
                    TransDevice dbTransDevice = TransDeviceDAO.GetInstance()
                        .GetTransDevice(tDevice.DeviceUID);

                    long WMDSAgentVersion = VersionInfoHelper.ToVersionInt(dbTransDevice.WMDSAgentVersion);
                    long MDSClientVersion = VersionInfoHelper.ToVersionInt(dbTransDevice.MDSClientVersion);
                    // A device at or below either version threshold gives true, so its transfer
                    // alone counts as success.
                    if (WMDSAgentVersion <= 1001030000 || MDSClientVersion <= 1002068000)
                    {
                        log.Info("Not support deploy ADC status (TransDevice=" + dbTransDevice + ")");
                        return true;
                    }

                    // An ADC transfer that is recent on a device above the thresholds is still
                    // waiting for a deploy result, so it counts as not succeeded.
                    return false;

                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                    return true;
            }

            // Every status not handled above, including the stopped and failed ones, counts as not
            // succeeded.
            return false;
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding source, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its columns. AutoGenerateColumns is off, so only the listed columns
        /// appear, each bound to a TaskDevice property through DataPropertyName. colSelected is
        /// bound to UI_Selected, colCurrentID, TaskUID and the two progress number columns are
        /// hidden, and the progress bar column gets its shown values in BeforeCellPaint. Setting
        /// the binding source's DataSource to typeof(TaskDevice) gives the grid its schema before
        /// rows exist, and the Load handler that does the runtime wiring is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle progressValueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle progressMaxCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startedDateCellStyle = new DataGridViewCellStyle();
            this.dataGridViewX1 = new DataGridViewX();
            this.bsTaskManagerData = new BindingSource(this.components);
            this.colSelected = new DataGridViewCheckBoxXColumn();
            this.colCurrentID = new DataGridViewTextBoxColumn();
            this.TaskUID = new DataGridViewTextBoxColumn();
            this.colDeviceUID = new DataGridViewTextBoxColumn();
            this.colDeviceName = new DataGridViewTextBoxColumn();
            this.colTaskName = new DataGridViewTextBoxColumn();
            this.colDeploymentProgress = new DataGridViewProgressBarXColumn();
            this.colDeploymentProgressValue = new DataGridViewTextBoxColumn();
            this.colDeploymentProgressMax = new DataGridViewTextBoxColumn();
            this.colDeploymentMessage = new DataGridViewTextBoxColumn();
            this.colTaskActivatedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentStartedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentEndedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentUsedTime = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) (this.dataGridViewX1)).BeginInit();
            ((ISupportInitialize) (this.bsTaskManagerData)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("PMingLiU", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (136)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colSelected,
                this.colCurrentID,
                this.TaskUID,
                this.colDeviceUID,
                this.colDeviceName,
                this.colTaskName,
                this.colDeploymentProgress,
                this.colDeploymentProgressValue,
                this.colDeploymentProgressMax,
                this.colDeploymentMessage,
                this.colTaskActivatedDate,
                this.colDeploymentStartedDate,
                this.colDeploymentEndedDate,
                this.colDeploymentUsedTime
            });
            this.dataGridViewX1.DataSource = this.bsTaskManagerData;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("PMingLiU", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (136)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewX1.Dock = DockStyle.Fill;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new Point(0, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowHeadersWidth = 28;
            this.dataGridViewX1.RowTemplate.Height = 24;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.ShowEditingIcon = false;
            this.dataGridViewX1.Size = new Size(1251, 452);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
            this.dataGridViewX1.MouseWheel += new MouseEventHandler(this.dataGridViewX1_MouseWheel);
            // 
            // bsTaskManagerData
            // 
            this.bsTaskManagerData.DataSource = typeof(TaskDevice);
            // 
            // colSelected
            // 
            this.colSelected.Checked = true;
            this.colSelected.CheckState = CheckState.Indeterminate;
            this.colSelected.CheckValue = "N";
            this.colSelected.DataPropertyName = "UI_Selected";
            this.colSelected.FillWeight = 25F;
            this.colSelected.HeaderText = "";
            this.colSelected.MinimumWidth = 25;
            this.colSelected.Name = "colSelected";
            this.colSelected.Resizable = DataGridViewTriState.False;
            this.colSelected.Width = 25;
            // 
            // colCurrentID
            // 
            this.colCurrentID.DataPropertyName = "CurrentID";
            this.colCurrentID.HeaderText = "Current ID";
            this.colCurrentID.MinimumWidth = 50;
            this.colCurrentID.Name = "colCurrentID";
            this.colCurrentID.ReadOnly = true;
            this.colCurrentID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colCurrentID.Visible = false;
            // 
            // TaskUID
            // 
            this.TaskUID.DataPropertyName = "TaskUID";
            this.TaskUID.HeaderText = "TaskUID";
            this.TaskUID.MinimumWidth = 50;
            this.TaskUID.Name = "TaskUID";
            this.TaskUID.ReadOnly = true;
            this.TaskUID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.TaskUID.Visible = false;
            // 
            // colDeviceUID
            // 
            this.colDeviceUID.DataPropertyName = "DeviceUID";
            this.colDeviceUID.FillWeight = 120F;
            this.colDeviceUID.HeaderText = "Device UID";
            this.colDeviceUID.MinimumWidth = 100;
            this.colDeviceUID.Name = "colDeviceUID";
            this.colDeviceUID.ReadOnly = true;
            this.colDeviceUID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceUID.Width = 120;
            // 
            // colDeviceName
            // 
            this.colDeviceName.DataPropertyName = "DeviceDisplayName";
            this.colDeviceName.FillWeight = 180F;
            this.colDeviceName.HeaderText = "Device Name";
            this.colDeviceName.MinimumWidth = 50;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceName.Width = 180;
            // 
            // colTaskName
            // 
            this.colTaskName.DataPropertyName = "TaskName";
            this.colTaskName.FillWeight = 160F;
            this.colTaskName.HeaderText = "Task Name";
            this.colTaskName.MinimumWidth = 50;
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.ReadOnly = true;
            this.colTaskName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colTaskName.Width = 160;
            // 
            // colDeploymentProgress
            // 
            this.colDeploymentProgress.DataPropertyName = "DeploymentProgress";
            this.colDeploymentProgress.FillWeight = 200F;
            this.colDeploymentProgress.HeaderText = "Progress";
            this.colDeploymentProgress.MinimumWidth = 100;
            this.colDeploymentProgress.Name = "colDeploymentProgress";
            this.colDeploymentProgress.ReadOnly = true;
            this.colDeploymentProgress.Text = null;
            this.colDeploymentProgress.TextVisible = true;
            this.colDeploymentProgress.Width = 200;
            this.colDeploymentProgress.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // colDeploymentProgressValue
            // 
            this.colDeploymentProgressValue.DataPropertyName = "DeploymentProgress";
            progressValueCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colDeploymentProgressValue.DefaultCellStyle = progressValueCellStyle;
            this.colDeploymentProgressValue.FillWeight = 120F;
            this.colDeploymentProgressValue.HeaderText = "ProgressVales";
            this.colDeploymentProgressValue.MinimumWidth = 50;
            this.colDeploymentProgressValue.Name = "colDeploymentProgressValue";
            this.colDeploymentProgressValue.ReadOnly = true;
            this.colDeploymentProgressValue.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentProgressValue.Visible = false;
            this.colDeploymentProgressValue.Width = 120;
            // 
            // colDeploymentProgressMax
            // 
            this.colDeploymentProgressMax.DataPropertyName = "DeploymentProgressMax";
            progressMaxCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colDeploymentProgressMax.DefaultCellStyle = progressMaxCellStyle;
            this.colDeploymentProgressMax.FillWeight = 160F;
            this.colDeploymentProgressMax.HeaderText = "ProgressMax";
            this.colDeploymentProgressMax.MinimumWidth = 50;
            this.colDeploymentProgressMax.Name = "colDeploymentProgressMax";
            this.colDeploymentProgressMax.ReadOnly = true;
            this.colDeploymentProgressMax.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentProgressMax.Visible = false;
            this.colDeploymentProgressMax.Width = 160;
            // 
            // colDeploymentMessage
            // 
            this.colDeploymentMessage.DataPropertyName = "DeploymentMessage";
            this.colDeploymentMessage.FillWeight = 300F;
            this.colDeploymentMessage.HeaderText = "Message";
            this.colDeploymentMessage.MinimumWidth = 100;
            this.colDeploymentMessage.Name = "colDeploymentMessage";
            this.colDeploymentMessage.ReadOnly = true;
            this.colDeploymentMessage.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentMessage.Width = 300;
            // 
            // colTaskActivatedDate
            // 
            this.colTaskActivatedDate.DataPropertyName = "TaskActivatedDate";
            this.colTaskActivatedDate.FillWeight = 150F;
            this.colTaskActivatedDate.HeaderText = "Activated Date";
            this.colTaskActivatedDate.MinimumWidth = 120;
            this.colTaskActivatedDate.Name = "colTaskActivatedDate";
            this.colTaskActivatedDate.ReadOnly = true;
            this.colTaskActivatedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colTaskActivatedDate.Width = 150;
            // 
            // colDeploymentStartedDate
            // 
            this.colDeploymentStartedDate.DataPropertyName = "DeploymentStartedDate";
            startedDateCellStyle.NullValue = null;
            this.colDeploymentStartedDate.DefaultCellStyle = startedDateCellStyle;
            this.colDeploymentStartedDate.FillWeight = 150F;
            this.colDeploymentStartedDate.HeaderText = "Started Date";
            this.colDeploymentStartedDate.MinimumWidth = 120;
            this.colDeploymentStartedDate.Name = "colDeploymentStartedDate";
            this.colDeploymentStartedDate.ReadOnly = true;
            this.colDeploymentStartedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentStartedDate.Width = 150;
            // 
            // colDeploymentEndedDate
            // 
            this.colDeploymentEndedDate.DataPropertyName = "DeploymentEndedDate";
            this.colDeploymentEndedDate.FillWeight = 150F;
            this.colDeploymentEndedDate.HeaderText = "Ended Date";
            this.colDeploymentEndedDate.MinimumWidth = 120;
            this.colDeploymentEndedDate.Name = "colDeploymentEndedDate";
            this.colDeploymentEndedDate.ReadOnly = true;
            this.colDeploymentEndedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentEndedDate.Width = 150;
            // 
            // colDeploymentUsedTime
            // 
            this.colDeploymentUsedTime.DataPropertyName = "DeploymentUsedTime";
            this.colDeploymentUsedTime.HeaderText = "Used Time";
            this.colDeploymentUsedTime.MinimumWidth = 50;
            this.colDeploymentUsedTime.Name = "colDeploymentUsedTime";
            this.colDeploymentUsedTime.ReadOnly = true;
            this.colDeploymentUsedTime.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // TaskStatusManagerTable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewX1);
            this.Name = "TaskStatusManagerTable";
            this.Size = new Size(1251, 452);
            this.Load += new EventHandler(this.TaskListPanel_Load);
            ((ISupportInitialize) (this.dataGridViewX1)).EndInit();
            ((ISupportInitialize) (this.bsTaskManagerData)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private DataGridViewX dataGridViewX1;
        /// <summary>
        /// Every method reads and changes this one list of TaskDevice rows, and grid row i always
        /// shows item i, which the index lookups in the handlers depend on.
        /// </summary>
        private BindingSource bsTaskManagerData;
        /// <summary>
        /// Bound to UI_Selected, which the header checkbox, GetFailTaskDevice and the selection
        /// queries all read or write.
        /// </summary>
        private DataGridViewCheckBoxXColumn colSelected;
        private DataGridViewTextBoxColumn colCurrentID;
        private DataGridViewTextBoxColumn TaskUID;
        private DataGridViewTextBoxColumn colDeviceUID;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colTaskName;
        /// <summary>
        /// Its cell values come from pgsDeviceProgress_BeforeCellPaint, not only from the bound
        /// DeploymentProgress property.
        /// </summary>
        private DataGridViewProgressBarXColumn colDeploymentProgress;
        private DataGridViewTextBoxColumn colDeploymentProgressValue;
        private DataGridViewTextBoxColumn colDeploymentProgressMax;
        private DataGridViewTextBoxColumn colDeploymentMessage;
        private DataGridViewTextBoxColumn colTaskActivatedDate;
        private DataGridViewTextBoxColumn colDeploymentStartedDate;
        private DataGridViewTextBoxColumn colDeploymentEndedDate;
        private DataGridViewTextBoxColumn colDeploymentUsedTime;
    } //end TaskStatusManagerTable
}
