/*
 * Keeps the window that lists one row per task and device, and sends tasks to devices through the
 * SendingTaskWorker. AddTask fills the rows and either queues the task in
 * DeployDeviceStatusTempDAO, sends it at once, or holds it in m_ScheduleList until timerSchedule
 * passes it to the DAO; DeployNext then drains the DAO queue through DeployTask, which checks the
 * devices, builds a DeploymentPack and hands the sendable devices on. Worker and DeploymentServer
 * events arrive on other threads, copy the device state there and update the rows on the UI thread
 * through RunOnUI. A finished remote desktop task starts adb and scrcpy, whose exit sends the
 * closing task back to the device. The table, panTable, is shared through
 * TaskStatusManagerTable.GetInstance and is saved with UpdateToTaskStatusManagerDAO after each
 * change.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorriLor.commons.help;
using MidaNor.core.mds_adc.declare;
using MidaNor.core.mds_adc.help;
using MidaNor.Properties;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.form.help;
using WMDS.core.form.manage.device_status.data;
using WMDS.core.form.manage.device_status.data.help;
using WMDS.core.form.manage.device_status.help;
using WMDS.core.form.option_security;
using WMDS.core.form.task;
using WMDS.core.form.task.type;
using WMDS.core.manage.device_status.help;
using WMDS.core.register;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.server.Deployment;
using WMDS.core.system.server.deployment.work.receiving.data;
using WMDS.core.system.server.deployment.work.sending;
using WMDS.core.system.server.deployment.work.sending.data;
using WMDS.core.system.server.deployment.work.sending.result;
using WMDS.core.system.server.help;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.core.zip;
using WMDS.info;
using WMDSReportLib.core.type;

namespace WMDS.core.form.manage.device_status
{
    /// <summary>
    /// The task status manager: one row per task and device. Tasks handed to AddTask are checked,
    /// packed and queued to the SendingTaskWorker; its events update the rows. Closing only hides
    /// the window; CloseDialog closes it at exit.
    /// </summary>
    public class TaskStatusManagerDialog : Form
    {
        private static ILog log = LogManager.GetLogger(typeof(TaskStatusManagerDialog));

        /// <summary>
        /// The one dialog GetInstance hands out; set on the first call and never set back to null
        /// in this class, so after CloseDialog it still refers to the closed form.
        /// </summary>
        private static TaskStatusManagerDialog _Instance;

        /// <summary>
        /// The adb port a device opens for the remote desktop.
        /// </summary>
        private const string REMOTE_DESKTOP_PORT = "5555";

        /// <summary>
        /// Tasks waiting for their schedule date; timerSchedule hands them on once it has passed.
        /// </summary>
        private List<DeployDeviceStatusTemp> m_ScheduleList = new List<DeployDeviceStatusTemp>();

        /// <summary>
        /// The running scrcpy process per device UID. Filled once scrcpy has started, emptied by
        /// EndRemoteDesktop, and read by wmds_Exited_scrcpy to kill the processes.
        /// </summary>
        private Dictionary<string, Process> m_ScrcpyProcessList = new Dictionary<string, Process>();

        /// <summary>
        /// Set only by CloseDialog, so that FormClosing lets that one close through instead of
        /// hiding the window.
        /// </summary>
        private bool m_bClosing = false;

        /// <summary>
        /// Remote desktops started or still connecting. An entry is added before adb connects, so
        /// the limit check in btnRemoteDesktop_Click also counts connections not yet made;
        /// EndRemoteDesktop removes it.
        /// </summary>
        public List<RemoteDesktopDescription> RemoteDesktopList { get; private set; }

        /// <summary>
        /// Created by MainForm_Load on the UI thread. The handle is made at once, so events from
        /// the sending threads can be passed to the UI thread before the window is first shown.
        /// </summary>
        public static TaskStatusManagerDialog GetInstance()
        {
            // The first call creates the dialog, and with it the handle, the event handlers and
            // the running schedule timer; later calls return that same form.
            if (_Instance == null)
            {
                _Instance = new TaskStatusManagerDialog();
            }
            return _Instance;
        }

        public TaskStatusManagerDialog()
        {
            // Set before the design-mode return below, so the list is never null even in the
            // designer.
            RemoteDesktopList = new List<RemoteDesktopDescription>();
            InitializeComponent();
            // In the designer nothing past this point runs: no handle, no stored rows, no event
            // handlers and no timer.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            // BeginInvoke in RunOnUI needs a handle; without one, events from the sending threads
            // that arrive before the first Show could not be passed to the UI thread.
            CreateHandle();

            // At startup the rows are either cleared from storage or loaded back from file, never
            // both.
            if (WMDSSetting.GetInstance().AutoClearTaskStatusAtStartup)
            {
                TaskStatusManagerDAO.GetInstance().ClearTaskStatus();
            }
            else
            {
                panTable.LoadDataFromFile();
            }

            // The handlers below run on the worker's and the server's threads, which is why each
            // of them ends in RunOnUI.
            SendingTaskWorker worker = SendingTaskWorker.GetInstance();
            worker.OnSendingDeviceWorkerChanged += SendingTaskWorker_OnSendingDeviceWorkerChanged;
            worker.OnSendingTaskWorkerChanged += SendingTaskWorker_OnSendingTaskWorkerChanged;
            DeploymentServer.GetInstance().OnDeploymentServerChanged += DeploymentServer_OnDeploymentServerChanged;
            // Ticks once a second, set in InitializeComponent, and from then on drives both the
            // schedule list and the DAO queue.
            timerSchedule.Start();
        }

        #region Form Event

        private void TaskStatusManagerDialog_Load(object sender, EventArgs e)
        {
            // The handler is subscribed and then called once at once, so the texts are right on
            // the first show and also follow later language changes.
            Icon = WMDSInfo.KEY_ICON_TASK;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
            // The setting is read only here at load, so a later change of EnableRemoteDesktop
            // takes effect the next time the form loads.
            btnRemoteDesktop.Visible = WMDSSetting.GetInstance().EnableRemoteDesktop;
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender is always a WMDSLanguage: it is either the language raising
            // SettingUpdated or the direct call from Load.
            WMDSLanguage language = (WMDSLanguage)sender;
            this.SetUIText(language.Features_TaskStatusManager);
            btnRedeploy.SetUIText(language.Button_Redeploy);
            btnStop.SetUIText(language.Button_Stop);
            btnRefresh.SetUIText(language.Button_Refresh);
            btnTaskDetail.SetUIText(language.Button_TaskDetail);
            btnDeviceAction.SetUIText(language.Features_DeviceAction);
            btnFindMyDevice.SetUIText(language.Features_FindMyDevice);
            btnRebootDevice.SetUIText(language.Features_RebootDevice);
            btnRemoteDesktop.SetUIText(language.Features_RemoteDesktop);
        }

        /// <summary>
        /// The user's close only hides the window, so deployments go on; CloseDialog closes it.
        /// </summary>
        private void TaskStatusManagerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseDialog has set the flag, so the close goes ahead and the form is disposed.
            if (m_bClosing)
            {
                return;
            }
            // Cancelling keeps the form and its timers and handlers alive; Hide only takes it off
            // the screen.
            e.Cancel = true;
            Hide();
        }

        private void btnRedeploy_Click(object sender, EventArgs e)
        {
            // Null means no row is selected, and the user has already been told so.
            List<TaskDevice> taskDeviceList = GetSelectedTaskDeviceList();
            if (taskDeviceList == null)
            {
                return;
            }
            Redeploy(taskDeviceList);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stopping works on stored devices, not rows, so two selected rows of one device stop
            // that device only once.
            List<TransDevice> transDeviceList = GetSelectedTransDeviceList();
            if (transDeviceList == null)
            {
                return;
            }
            SendingTaskWorker.GetInstance().StopDeployment(transDeviceList);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Each row first pulls its state from its stored device, then the whole table is
            // painted again.
            foreach (TaskDevice taskDevice in panTable.GetTaskDeviceList())
            {
                taskDevice.SyncFromTransDevice();
            }
            panTable.Refresh();
        }

        /// <summary>
        /// Shows the first selected row's task read-only. System tasks have no task to show.
        /// </summary>
        private void btnTaskDetail_Click(object sender, EventArgs e)
        {
            List<TaskDevice> taskDeviceList = GetSelectedTaskDeviceList();
            if (taskDeviceList == null)
            {
                return;
            }
            // Only the first selected row is used, even when more rows are selected.
            Task task = taskDeviceList[0].GetTask();
            if (task == null)
            {
                return;
            }
            TaskEditDialog dialog = new TaskEditDialog();
            dialog.SetTaskEditType(TaskEditType.None);
            dialog.SetTask(task);
            dialog.ShowDialog(this);
        }

        private void btnFindMyDevice_Click(object sender, EventArgs e)
        {
            // When the security ask refuses, nothing is sent.
            if (!OptionSecurityAskHelper.btnFindMyDeviceEnabled())
            {
                return;
            }
            string name = StringHelper.ToString(WMDSLanguageHelper.GetWMDSLanguage().Features_FindMyDevice);
            // A null list, meaning nothing is selected, makes AddSystemTask return without adding
            // a task.
            AddSystemTask(SystemTaskDAO.GetInstance().GetFindMyDeviceSystemTask(name), GetSelectedTransDeviceList());
        }

        private void btnRebootDevice_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnRebootDeviceEnabled())
            {
                return;
            }
            string name = StringHelper.ToString(WMDSLanguageHelper.GetWMDSLanguage().Features_RebootDevice);
            AddSystemTask(SystemTaskDAO.GetInstance().GetRebootDeviceSystemTask(name), GetSelectedTransDeviceList());
        }

        /// <summary>
        /// One Android device at a time, while the licence allows it and the tools are in place.
        /// The device is sent the remote desktop task; adb and scrcpy start when it has been sent.
        /// </summary>
        private void btnRemoteDesktop_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnRemoteDesktopEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            // The checks below run in order and the first one that fails sets the message. For
            // example, two rows of an Android device on an expired licence give the licence
            // message and not the one-device message.
            string message = null;
            List<TransDevice> transDeviceList = GetSelectedTransDeviceList();
            if (transDeviceList == null)
            {
                return;
            }
            // The list cannot be empty here, because GetSelectedTransDeviceList returns null
            // instead of an empty list.
            TransDevice transDevice = transDeviceList[0];
            if (WMDSCustomerKeyHelper.IsExpired(WMDSCustomerKey.DateType.RemoteResktop))
            {
                message = language.DeviceTableMessage_CannotRunRemoteDesktop;
            }
            else if (transDeviceList.Count > 1)
            {
                message = language.DeviceTableMessage_RemoteDesktopCanNotMoreThanOneDevice;
            }
            else if (RemoteDesktopList.Count >= RemoteDesktopDescription.RemoteDesktopListCount)
            {
                // Entries still connecting count against RemoteDesktopListCount as well, because
                // StartRemoteDesktop adds them before adb connects.
                message = language.DeviceTableMessage_RemoteDesktopExist;
            }
            else if (!transDevice.DeviceConnected)
            {
                message = language.DeviceTableMessage_RemoteDesktopDeviceDisconnected;
            }
            else if (transDevice.GetDeviceOSType() != DeviceOSType.Android)
            {
                message = language.DeviceTableMessage_RemoteDesktopDeviceNotSupport;
            }
            else if (!File.Exists(GetAdbPath()) || !File.Exists(GetScrcpyPath()))
            {
                message = language.DeviceTableMessage_RemoteDesktopFilesDoNotExist;
            }
            if (message != null)
            {
                // One message box names the failed check, and nothing is sent to the device.
                MessageBox.Show(this, StringHelper.ToString(message), StringHelper.ToString(language.Features_RemoteDesktop));
                return;
            }
            string name = StringHelper.ToString(language.Features_RemoteDesktop);
            // The task is sent at once; StartRemoteDesktop runs later, from the device event, once
            // the device reports the task as done without failure.
            AddSystemTask(SystemTaskDAO.GetInstance().GetRemoteDesktopSystemTask(name), transDeviceList);
        }

        private void panReport_OpenPdfClick(object sender, EventArgs e)
        {
            // The report covers every row in the table, limited by the task and status message
            // chosen in the report panel.
            DeployStatusReportHelper.OpenReportFile(panTable.GetTaskDeviceList(), ReportFileType.PDF, panReport.GetSelectedTaskUID(), panReport.GetSelectedTaskStatusMessageID());
        }

        private void panReport_OpenExcelClick(object sender, EventArgs e)
        {
            DeployStatusReportHelper.OpenReportFile(panTable.GetTaskDeviceList(), ReportFileType.Excel, panReport.GetSelectedTaskUID(), panReport.GetSelectedTaskStatusMessageID());
        }

        /// <summary>
        /// Hands scheduled tasks on once their date has passed.
        /// </summary>
        private void timerSchedule_Tick(object sender, EventArgs e)
        {
            // A copy is walked because due entries are removed from the list inside the loop.
            foreach (DeployDeviceStatusTemp temp in m_ScheduleList.ToArray())
            {
                // An entry due at 10:00:00 is still skipped on the tick at 09:59:59.5 and moves on
                // the next tick.
                if (temp.Task.TaskScheduleDate > DateTime.Now)
                {
                    continue;
                }
                m_ScheduleList.Remove(temp);
                // A due task goes into the DAO queue, and DeployNext below sends it in the same
                // tick.
                DeployDeviceStatusTempDAO.GetInstance().AddTask(temp.Task, temp.TaskDeviceList);
            }
            // Runs on every tick, even when nothing moved, so the DAO queue is drained at least
            // once a second.
            DeployNext();
        }

        /// <summary>
        /// The wait after a restart is over: every row not deployed is deployed again.
        /// </summary>
        private void timerRedeploy_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the wait runs only once per call to ShowDialogEx.
            timerRedeploy.Stop();
            // Nothing is sent again when the table reports no failing row.
            if (panTable.GetFailTaskDevice() > 0)
            {
                Redeploy(panTable.GetSelectedTaskDeviceList());
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Puts the task's devices into the table and queues them. bImmediately (automatic callers:
        /// cache retries and system tasks) sends at once; otherwise a task whose schedule date is
        /// still ahead waits for it.
        /// </summary>
        public void AddTask(Task task, List<TaskDevice> taskDeviceList, bool bImmediately)
        {
            // A null task, a null device list or an empty device list adds no rows and queues
            // nothing.
            if (task == null || taskDeviceList == null || taskDeviceList.Count == 0)
            {
                return;
            }
            // Whether the task is scheduled is decided once here and passed to the table for each
            // row it inserts.
            bool scheduleOn = task.GetTaskScheduleStatusType() == TaskScheduleStatusType.On;
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                // Each row takes the task's current values, the task's activation date and a
                // cleared Deployed flag, so a row that is sent again starts out as not done.
                taskDevice.Update(task);
                taskDevice.TaskActivatedDate = task.TaskActivatedDate;
                taskDevice.Deployed = false;
                panTable.InsertTaskDevice(task, taskDevice, scheduleOn);
            }
            // Sets the header check box to match the rows that are now selected.
            panTable.SetSelectedHeardCheckState();

            DeployDeviceStatusTempDAO dao = DeployDeviceStatusTempDAO.GetInstance();
            // The count before and after AddTask shows whether the DAO queued the task. For
            // example, 2 before and 3 after means DeployNext sends it; 2 after means the dialog
            // must send it here or hold it.
            int count = dao.GetDeployDeviceStatusTempCount();
            dao.AddTask(task, taskDeviceList);
            if (dao.GetDeployDeviceStatusTempCount() == count)
            {
                if (bImmediately)
                {
                    DeployTask(task, taskDeviceList);
                }
                else
                {
                    // Every task that is not immediate waits here, whatever its date;
                    // timerSchedule checks the date within a second and then hands the task to the
                    // DAO.
                    m_ScheduleList.Add(DeployDeviceStatusTemp.NewDeployDeviceStatusTemp(task, taskDeviceList));
                }
            }
            // Sends whatever the DAO has queued, including a task queued just above.
            DeployNext();
            // The rows are saved after each add, so a restart finds them again.
            panTable.UpdateToTaskStatusManagerDAO();
        }

        /// <summary>
        /// Shows the window. manual (a restart) deploys the rows not yet deployed again after
        /// waitTime minutes, when the devices have had time to connect.
        /// </summary>
        public void ShowDialogEx(bool manual, int waitTime)
        {
            if (manual)
            {
                // Minutes are turned into milliseconds, with at least one minute. A waitTime of 3
                // gives 180000 ms, and 0 or a negative value gives 60000 ms.
                timerRedeploy.Interval = Math.Max(1, waitTime) * 60 * 1000;
                timerRedeploy.Start();
            }
            Show();
            // Show alone does not restore a minimized window, so the state is set back to normal
            // before the window is brought to the front.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        public bool GetScheduleOn(Task task)
        {
            return panTable.GetOtherTaskScheduleOn(task);
        }

        public List<Task> GetTaskScheduleOnForDevice(TaskDevice taskDevice)
        {
            return panTable.GetTaskScheduleOnForDevice(taskDevice);
        }

        /// <summary>
        /// Rows are found by the task's UID or by its name before an edit.
        /// </summary>
        public bool CheckTaskIsDeploy_DeviceList(Task task, string originalTaskName)
        {
            // A rename is still found, because rows stored under the old name match
            // originalTaskName.
            return GetTaskRows(task, originalTaskName).Count > 0;
        }

        /// <summary>
        /// Removes the task's rows and its wait for a schedule; true if there were rows.
        /// </summary>
        public bool RemoveInList(Task task, string originalTaskName)
        {
            List<TaskDevice> rows = GetTaskRows(task, originalTaskName);
            // The schedule entries are matched by UID only, while the rows are matched by UID or
            // by the old name.
            m_ScheduleList.RemoveAll(temp => temp.Task.EqualsTaskUID(task.TaskUID));
            // The table is saved right away, so the removed rows do not come back after a restart.
            panTable.RemoveDeployedTaskDeviceList(rows);
            panTable.UpdateToTaskStatusManagerDAO();
            return rows.Count > 0;
        }

        public void Delete_TaskDevice(Task task, string originalTaskName)
        {
            // The result of RemoveInList is dropped; the call only removes the rows.
            RemoveInList(task, originalTaskName);
        }

        /// <summary>
        /// True while tasks are still queued or being sent.
        /// </summary>
        public bool IsDeployingMore()
        {
            // A null list and an empty list both give false.
            List<SendingTaskData> sendingTaskDataList = SendingTaskWorker.GetInstance().SendingTaskDataList;
            return sendingTaskDataList != null && sendingTaskDataList.Count > 0;
        }

        /// <summary>
        /// Copies the adb and scrcpy tools from the program's Scrcpy folder to where they are run.
        /// </summary>
        public void wmds_Load_adb_scrcpy()
        {
            // BaseDirectory normally ends with a path separator, which is why the folder name is
            // added without one.
            string source = AppDomain.CurrentDomain.BaseDirectory + "Scrcpy";
            if (!Directory.Exists(source))
            {
                log.Warn("No remote desktop tools in " + source);
                return;
            }
            string target = WMDSFilePath.GetRemoteDesktopPath();
            // Only the files directly in the folder are copied, and any copy already at the target
            // is overwritten.
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, target + "\\" + Path.GetFileName(file), true);
            }
        }

        /// <summary>
        /// Ends every remote desktop; each device is sent the task that closes it.
        /// </summary>
        public void wmds_Exited_scrcpy()
        {
            // A copy is walked because EndRemoteDesktop removes each entry from RemoteDesktopList.
            foreach (RemoteDesktopDescription description in RemoteDesktopList.ToArray())
            {
                Process process;
                // A desktop that is still connecting has no process yet, so it is only ended and
                // gets its closing task.
                if (m_ScrcpyProcessList.TryGetValue(description.DeviceUID, out process))
                {
                    try
                    {
                        // Kill can fail, for example when scrcpy has already exited; the error is
                        // logged and the loop goes on to the next device.
                        process.Kill();
                    }
                    catch (Exception ex)
                    {
                        log.Warn("Kill scrcpy error", ex);
                    }
                }
                // The Exited handler of a killed process calls EndRemoteDesktop again later, but
                // that call finds the entry already removed and sends no second closing task.
                EndRemoteDesktop(description);
            }
        }

        public void close_adb()
        {
            // Without adb there is no adb server to stop.
            if (!File.Exists(GetAdbPath()))
            {
                return;
            }
            // kill-server stops the adb server, which would otherwise keep running after scrcpy
            // has exited.
            ProcessStartInfo startInfo = new ProcessStartInfo(GetAdbPath(), "kill-server");
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            using (Process process = Process.Start(startInfo))
            {
                // Waits for at most five seconds, then disposes the handle whether adb has exited
                // or not.
                process.WaitForExit(5000);
            }
        }

        public void CloseDialog()
        {
            // The flag must be set before Close, or FormClosing would cancel this close and only
            // hide the window.
            m_bClosing = true;
            // Both timers are stopped first, so no schedule or redeploy runs on a form that is
            // closing.
            timerSchedule.Stop();
            timerRedeploy.Stop();
            panTable.UpdateToTaskStatusManagerDAO();
            Close();
        }

        #endregion

        #region Deploy

        /// <summary>
        /// Sends the queued tasks that are due, one after the other.
        /// </summary>
        private void DeployNext()
        {
            // Each entry the DAO returns is sent, until the DAO has nothing more due.
            DeployDeviceStatusTempDAO dao = DeployDeviceStatusTempDAO.GetInstance();
            DeployDeviceStatusTemp temp;
            while ((temp = dao.GetNextDeployDeviceStatusTemp()) != null)
            {
                try
                {
                    DeployTask(temp.Task, temp.TaskDeviceList);
                }
                finally
                {
                    // The current entry is cleared even when DeployTask throws; the exception
                    // still ends the loop and leaves the rest of the queue for the next call.
                    dao.ClearCurrentDeployDeviceStatusTemp();
                }
            }
        }

        /// <summary>
        /// Devices refused by a check keep the check's message; the others are handed to the
        /// SendingTaskWorker with the task's pack.
        /// </summary>
        private void DeployTask(Task task, List<TaskDevice> taskDeviceList)
        {
            // Counts the devices that pass the checks; the checks leave DeploymentError and the
            // check's message on the devices they refuse.
            int noErrorCount = DeployStatusConditionHelper.GetNoErrorTaskDevice(task, taskDeviceList);
            DeploymentPack pack = null;
            if (noErrorCount > 0)
            {
                // A pack is built only when at least one device can receive it, so a task whose
                // devices all fail never loads its zip.
                pack = GetDeploymentPack(task, taskDeviceList);
            }
            SendingTaskData sendingTaskData = new SendingTaskData();
            sendingTaskData.Task = task;
            sendingTaskData.DeploymentPack = pack;
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                // The pack is null either because every device failed a check or because building
                // it gave null. Devices without their own error then take the task's message.
                if (pack == null && !taskDevice.DeploymentError)
                {
                    // No pack: the task's own message says why.
                    taskDevice.DeploymentError = true;
                    taskDevice.TaskStatusMessageID = task.TaskStatusMessageID;
                    taskDevice.DeploymentMessage = task.TaskMessage;
                }
                // Devices with an error only get their message shown in the table and are left out
                // of the send.
                if (taskDevice.DeploymentError)
                {
                    panTable.UpdateDiviceDeploymentMessage(task, taskDevice);
                    continue;
                }
                sendingTaskData.TransDeviceList.Add(taskDevice.GetTransDevice());
            }
            // With no device left to send to, the task is not handed on and UI_Deploying stays
            // unset.
            if (sendingTaskData.TransDeviceList.Count == 0)
            {
                return;
            }
            // Set just before the hand-over, only for tasks that really go to the worker.
            task.UI_Deploying = true;
            SendingTaskWorker.GetInstance().AddSendingTaskData(sendingTaskData);
        }

        /// <summary>
        /// Project tasks send their project zip; a device-info task the device's new name; the
        /// other tasks (messages and device actions) a TransMessage.
        /// </summary>
        private static DeploymentPack GetDeploymentPack(Task task, List<TaskDevice> taskDeviceList)
        {
            DeploymentPack pack;
            switch (task.GetTaskType())
            {
                // The project and agent update types carry a zip pack, whatever the loader
                // returns, and DeployTask also handles a null result.
                case TaskType.MDS:
                case TaskType.ADC:
                case TaskType.UpdateMDSAgent:
                case TaskType.UpdateADCAgent:
                    return TaskZipFileLoadHelper.LoadDeploymentPack(task);
                case TaskType.UpdateDeviceInfo:
                    TransDeviceInfo transDeviceInfo = new TransDeviceInfo();
                    // Only the first device's UID is used, so a device info task addresses a
                    // single device.
                    transDeviceInfo.DeviceUID = taskDeviceList[0].DeviceUID;
                    TaskDeviceInfo taskDeviceInfo = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(transDeviceInfo.DeviceUID);
                    if (taskDeviceInfo != null)
                    {
                        // Without stored edits the pack carries no custom name.
                        transDeviceInfo.DeviceCustomName = taskDeviceInfo.EditDeviceCustomName;
                    }
                    pack = new DeploymentPack(TransDataType.TransDeviceInfo, task);
                    pack.SetTransDeviceInfo(transDeviceInfo);
                    return pack;
            }
            // Every type not named in the switch falls through to a message pack carrying the
            // message text and the beep count.
            TransMessage transMessage = new TransMessage();
            transMessage.TaskType = (int)task.GetTaskType();
            transMessage.Message = task.Message;
            transMessage.BeepCount = task.BeepCount;
            pack = new DeploymentPack(TransDataType.TransMessage, task);
            pack.SetTransMessage(transMessage);
            return pack;
        }

        /// <summary>
        /// Each selected row is deployed again with its own task.
        /// </summary>
        private void Redeploy(List<TaskDevice> taskDeviceList)
        {
            // The group collects the rows by task, so rows of the same task go out in one send.
            DeployDeviceStatusTempGroup group = new DeployDeviceStatusTempGroup();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                // Rows are deselected before they are sent again.
                taskDevice.UI_Selected = false;
                Task task = taskDevice.GetTask();
                if (task == null)
                {
                    // Rows of system tasks have no task of their own, so a fresh system task of
                    // the row's type is used.
                    task = SystemTaskDAO.GetInstance().GetSystemTask(taskDevice.GetTaskType());
                }
                group.AddTaskDevice(task, taskDevice);
            }
            foreach (DeployDeviceStatusTemp temp in group.GetDeployDeviceStatusTempList())
            {
                // Each task sent again gets a new activation date, which AddTask copies onto its
                // rows.
                temp.Task.TaskActivatedDate = DateTime.Now;
                // Sent as not immediate: the task either enters the DAO queue or waits in
                // m_ScheduleList until its schedule date has passed.
                AddTask(temp.Task, temp.TaskDeviceList, false);
            }
        }

        private void AddSystemTask(Task task, List<TransDevice> transDeviceList)
        {
            // A null task or a null device list, such as when nothing was selected, sends nothing.
            if (task == null || transDeviceList == null)
            {
                return;
            }
            // The system task's old devices are replaced by the selected ones before it is added.
            task.ClearTaskDeviceList();
            task.AppendTaskDevice(transDeviceList);
            task.TaskActivatedDate = DateTime.Now;
            // Sent at once, so a device action never waits for a schedule date.
            AddTask(task, task.GetTaskDeviceList(), true);
        }

        #endregion

        #region SendingTaskWorker Events

        /// <summary>
        /// Runs on a sending thread: the device's state is copied at once and the row updated on
        /// the UI thread. A row that has ended keeps its end, whatever progress report comes late.
        /// </summary>
        private void SendingTaskWorker_OnSendingDeviceWorkerChanged(SendingDeviceWorker worker, SendingDeviceResult result)
        {
            // Results without a task or a device are ignored.
            Task task = result.Task;
            TransDevice transDevice = result.TransDevice;
            if (task == null || transDevice == null)
            {
                return;
            }
            // Only devices that have a row in this task are shown; any other result is dropped.
            TaskDevice row = task.GetTaskDevice(transDevice.DeviceUID);
            if (row == null)
            {
                return;
            }
            // The copy is made on the sending thread, so the UI thread later sees the state as it
            // was at this event, even if the stored device changes in the meantime.
            TaskDevice taskDevice = NewTaskDevice(task, row, transDevice);
            // Deployed follows DeviceStopped; a failed device is also marked as an error below.
            taskDevice.Deployed = result.DeviceStopped;
            if (result.DeviceFailed)
            {
                taskDevice.DeploymentError = true;
            }
            // Progress is stored here on the sending thread, before the UI update and whether or
            // not the row accepts it.
            TaskDAO.GetInstance().UpdateTaskDeploymentProgress(task, transDevice, taskDevice.DeploymentProgress, taskDevice.DeploymentTotalProgress);
            RunOnUI(delegate
            {
                // For example, a row already marked done with its result that then gets a late
                // progress report with Deployed false keeps its result, and the report is dropped.
                TaskDevice dbTaskDevice = panTable.GetDBTaskDevice(task.TaskUID, taskDevice.TaskDeviceUID, taskDevice.DeviceUID);
                if (dbTaskDevice != null && dbTaskDevice.Deployed && !taskDevice.Deployed)
                {
                    return;
                }
                panTable.UpdateDiviceDeploymentStatus(task, taskDevice);
                // The remote desktop starts only for a device that has finished the remote desktop
                // task without failure.
                if (taskDevice.Deployed && !result.DeviceFailed && task.GetTaskType() == TaskType.RemoteDesktop)
                {
                    StartRemoteDesktop(transDevice);
                }
            });
        }

        /// <summary>
        /// At the end of a task, devices that were never sent to (not connected, no client) get
        /// their message; then the rows are kept.
        /// </summary>
        private void SendingTaskWorker_OnSendingTaskWorkerChanged(SendingTaskWorker worker, SendingTaskResult result)
        {
            Task task = result.Task;
            // Only the event for a stopped task is handled; events for running tasks are ignored.
            if (task == null || !result.TaskStopped)
            {
                return;
            }
            List<TaskDevice> taskDeviceList = new List<TaskDevice>();
            foreach (TransDevice transDevice in result.TransDeviceList)
            {
                TaskDevice row = task.GetTaskDevice(transDevice.DeviceUID);
                // Only devices that ended with an error get a message row; the devices that were
                // sent to are updated by the device events.
                if (row != null && transDevice.DeploymentError)
                {
                    taskDeviceList.Add(NewTaskDevice(task, row, transDevice));
                }
            }
            RunOnUI(delegate
            {
                foreach (TaskDevice taskDevice in taskDeviceList)
                {
                    TaskDevice dbTaskDevice = panTable.GetDBTaskDevice(task.TaskUID, taskDevice.TaskDeviceUID, taskDevice.DeviceUID);
                    // Rows that are already done keep their own result and are not overwritten by
                    // this message.
                    if (dbTaskDevice != null && !dbTaskDevice.Deployed)
                    {
                        panTable.UpdateDiviceDeploymentMessage(task, taskDevice);
                    }
                }
                // The table is saved once, after all the messages, on the UI thread.
                panTable.UpdateToTaskStatusManagerDAO();
            });
        }

        /// <summary>
        /// A row's copy holding the device's deployment state as it is now.
        /// </summary>
        private static TaskDevice NewTaskDevice(Task task, TaskDevice row, TransDevice transDevice)
        {
            // The row's values go in first and the task's second, and TaskDeviceUID is then taken
            // back from the row, so the copy keeps the row's UID whatever the updates set.
            TaskDevice taskDevice = TaskDevice.NewTaskDevice();
            taskDevice.Update(row);
            taskDevice.Update(task);
            taskDevice.TaskDeviceUID = row.TaskDeviceUID;
            // Every deployment field comes from the device's state at this moment; Deployed is
            // left for the caller to set.
            taskDevice.DeploymentActionStopped = transDevice.DeploymentActionStopped;
            taskDevice.DeploymentError = transDevice.DeploymentError;
            taskDevice.TaskStatusMessageID = transDevice.DeploymentMessageID;
            taskDevice.DeploymentMessage = transDevice.DeploymentMessage;
            taskDevice.DeploymentExceptionMessage = transDevice.DeploymentExceptionMessage;
            taskDevice.DeploymentProgress = transDevice.DeploymentProgress;
            taskDevice.DeploymentTotalProgress = transDevice.DeploymentTotalProgress;
            taskDevice.DeploymentStartedDate = transDevice.DeploymentStartedDate;
            taskDevice.DeploymentEndedDate = transDevice.DeploymentEndedDate;
            return taskDevice;
        }

        private void RunOnUI(MethodInvoker action)
        {
            // From another thread the action is posted and runs later on the UI thread; on the UI
            // thread itself it runs at once, in order with the caller.
            if (InvokeRequired)
            {
                BeginInvoke(action);
                return;
            }
            action();
        }

        #endregion

        #region DeploymentServer Events

        /// <summary>
        /// A device reports the ADC project it is deploying or has deployed (DeviceStatus), with
        /// the task device and deploy version: the report goes to that task device's row, where a
        /// finished deploy ends the device's wait for its ADC result.
        /// </summary>
        private void DeploymentServer_OnDeploymentServerChanged(DeploymentServer deploymentServer, ReceivingChangedResult result)
        {
            // Anything that is not a device report, or that has no user state, is ignored.
            DeploymentPack pack = result.DeploymentUserState == null ? null : result.DeploymentUserState.DeploymentPack;
            TransDevice transDevice = pack == null || pack.TransDataType != TransDataType.TransDevice ? null : pack.GetTransDevice();
            // Without the UID of a task device no row can be found for the report.
            if (transDevice == null || string.IsNullOrEmpty(transDevice.DeviceDeployTaskDeviceUID))
            {
                return;
            }
            TaskStatusMessageIDType status;
            // Only the ADC finish and ADC status reports change a row; every other status returns
            // here.
            switch (DeviceStatusTypeHelper.GetType(transDevice.DeviceStatus))
            {
                case DeviceStatusType.ADCDeployFinish:
                    status = TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded;
                    break;
                case DeviceStatusType.ADCDeployStatus:
                    status = TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus;
                    break;
                default:
                    return;
            }
            RunOnUI(delegate
            {
                // The search covers only rows that are done, so a report for a row still being
                // sent is dropped.
                TaskDevice row = panTable.GetTaskDeviceList().Find(td => td.Deployed && td.TaskDeviceUID == transDevice.DeviceDeployTaskDeviceUID);
                Task task = row == null ? null : row.GetTask();
                if (task == null)
                {
                    return;
                }
                // A fresh copy takes the row and its task, keeps the row's UID, marks the row done
                // and carries the ADC status message.
                TaskDevice taskDevice = TaskDevice.NewTaskDevice();
                taskDevice.Update(row);
                taskDevice.Update(task);
                taskDevice.TaskDeviceUID = row.TaskDeviceUID;
                taskDevice.Deployed = true;
                taskDevice.TaskStatusMessageID = (int)status;
                panTable.UpdateDiviceDeploymentStatus(task, taskDevice);
                // The table is saved after each report.
                panTable.UpdateToTaskStatusManagerDAO();
            });
        }

        #endregion

        #region Remote Desktop

        private static string GetAdbPath()
        {
            // Both tools are run from the folder that wmds_Load_adb_scrcpy copies them into.
            return WMDSFilePath.GetRemoteDesktopPath() + "\\adb.exe";
        }

        private static string GetScrcpyPath()
        {
            return WMDSFilePath.GetRemoteDesktopPath() + "\\scrcpy.exe";
        }

        /// <summary>
        /// Connects adb to the device and shows its screen with scrcpy; when scrcpy ends, the
        /// device is sent the task that closes the remote desktop.
        /// </summary>
        private void StartRemoteDesktop(TransDevice transDevice)
        {
            // The entry is added before adb connects, so it already counts toward the limit in
            // btnRemoteDesktop_Click.
            RemoteDesktopDescription description = new RemoteDesktopDescription();
            description.IP = transDevice.IPAddress;
            description.Port = REMOTE_DESKTOP_PORT;
            description.DeviceName = transDevice.DeviceDisplayName;
            description.DeviceUID = transDevice.DeviceUID;
            RemoteDesktopList.Add(description);
            // Connecting waits on adb, so it runs off the UI thread, and the result is passed back
            // through RunOnUI.
            System.Threading.Tasks.Task.Run(async delegate
            {
                bool connected = await new ADBOverWifiRunner(description.IP, GetAdbPath()).ExecuteConnectAsync(description.Port);
                Process process = null;
                if (connected)
                {
                    // -s picks the device as ip:5555. Quotes are taken out of the device name so
                    // the window title stays one quoted argument.
                    ProcessStartInfo startInfo = new ProcessStartInfo(GetScrcpyPath(), "-s " + description.IP + ":" + description.Port + " --window-title \"" + description.DeviceName.Replace("\"", "") + "\"");
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;
                    process = Process.Start(startInfo);
                }
                // The list, the process map and the logging run on the UI thread, the same thread
                // as EndRemoteDesktop.
                RunOnUI(delegate
                {
                    // A failed connection ends the entry, which also sends the device its closing
                    // task.
                    if (process == null)
                    {
                        log.Warn("[" + description.DeviceUID + "]adb cannot connect to " + description.IP);
                        EndRemoteDesktop(description);
                        return;
                    }
                    description.IsRunRemoteDesktop = true;
                    // Stored only after a successful start, so wmds_Exited_scrcpy has a process to
                    // kill.
                    m_ScrcpyProcessList[description.DeviceUID] = process;
                    RemoteDesktopDescriptionHelper.UpdateRemoteDesktopDescriptionList(RemoteDesktopList);
                    // Exited is raised only with EnableRaisingEvents on; its handler ends the
                    // entry on the UI thread once scrcpy closes.
                    process.EnableRaisingEvents = true;
                    process.Exited += delegate { RunOnUI(delegate { EndRemoteDesktop(description); }); };
                });
            });
        }

        private void EndRemoteDesktop(RemoteDesktopDescription description)
        {
            // Remove gives false for an entry that has already ended, so each desktop sends its
            // closing task only once.
            if (!RemoteDesktopList.Remove(description))
            {
                return;
            }
            m_ScrcpyProcessList.Remove(description.DeviceUID);
            RemoteDesktopDescriptionHelper.UpdateRemoteDesktopDescriptionList(RemoteDesktopList);
            // Sends the device the task that closes its remote desktop, using the device stored
            // under the entry's UID.
            TaskStatusManagerHelper.AddTaskCloseRemoteDesktop(TransDeviceDAO.GetInstance().GetTransDevice(description.DeviceUID));
        }

        #endregion

        #region Help

        private List<TaskDevice> GetTaskRows(Task task, string originalTaskName)
        {
            List<TaskDevice> rows = new List<TaskDevice>();
            foreach (TaskDevice taskDevice in panTable.GetTaskDeviceList())
            {
                // A row matches by the task's UID or by the name it had before an edit.
                if (taskDevice.EqualsTaskUID(task.TaskUID) || taskDevice.EqualsTaskName(originalTaskName))
                {
                    rows.Add(taskDevice);
                }
            }
            return rows;
        }

        /// <summary>
        /// The selected rows, or null after telling the user to select one.
        /// </summary>
        private List<TaskDevice> GetSelectedTaskDeviceList()
        {
            List<TaskDevice> taskDeviceList = panTable.GetSelectedTaskDeviceList();
            // An empty selection tells the user to select a device and gives null, never an empty
            // list.
            if (taskDeviceList.Count > 0)
            {
                return taskDeviceList;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            MessageBox.Show(this, StringHelper.ToString(language.DeviceTableMessage_PleaseSelectADevice), StringHelper.ToString(language.Features_TaskStatusManager));
            return null;
        }

        /// <summary>
        /// The stored devices of the selected rows, each once.
        /// </summary>
        private List<TransDevice> GetSelectedTransDeviceList()
        {
            List<TaskDevice> taskDeviceList = GetSelectedTaskDeviceList();
            if (taskDeviceList == null)
            {
                return null;
            }
            List<TransDevice> transDeviceList = new List<TransDevice>();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                TransDevice transDevice = taskDevice.GetTransDevice();
                // Devices are compared with Contains, so a device with several selected rows is
                // listed once; rows without a stored device are skipped.
                if (transDevice != null && !transDeviceList.Contains(transDevice))
                {
                    transDeviceList.Add(transDevice);
                }
            }
            // Null when no selected row has a stored device, so the callers treat that the same as
            // no selection.
            return transDeviceList.Count > 0 ? transDeviceList : null;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the timers and the other parts held in components along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A bar of buttons on top, the rows in the middle and the report panel on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barTask = new Bar();
            this.btnRedeploy = new ButtonItem();
            this.btnStop = new ButtonItem();
            this.btnRefresh = new ButtonItem();
            this.btnTaskDetail = new ButtonItem();
            this.btnDeviceAction = new ButtonItem();
            this.btnFindMyDevice = new ButtonItem();
            this.btnRebootDevice = new ButtonItem();
            this.btnRemoteDesktop = new ButtonItem();
            this.panTable = TaskStatusManagerTable.GetInstance();
            this.panReport = new TaskStatusReportPanel();
            this.timerSchedule = new Timer(this.components);
            this.timerRedeploy = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barTask)).BeginInit();
            this.SuspendLayout();
            // 
            // barTask
            // 
            this.barTask.Dock = DockStyle.Top;
            this.barTask.Name = "barTask";
            this.barTask.Size = new System.Drawing.Size(1200, 32);
            this.barTask.Stretch = true;
            this.barTask.Items.AddRange(new BaseItem[] {
                this.btnRedeploy,
                this.btnStop,
                this.btnRefresh,
                this.btnTaskDetail,
                this.btnDeviceAction});
            // 
            // buttons
            // 
            this.btnRedeploy.Name = "btnRedeploy";
            this.btnRedeploy.Image = Resources.Button_Deploy24;
            this.btnRedeploy.Text = "Redeploy";
            this.btnRedeploy.Click += new EventHandler(this.btnRedeploy_Click);
            this.btnStop.Name = "btnStop";
            this.btnStop.Image = Resources.Button_Stop24;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Image = Resources.Button_Update24;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnTaskDetail.Name = "btnTaskDetail";
            this.btnTaskDetail.Image = Resources.Task_Task24;
            this.btnTaskDetail.Text = "Task detail";
            this.btnTaskDetail.Click += new EventHandler(this.btnTaskDetail_Click);
            this.btnDeviceAction.Name = "btnDeviceAction";
            this.btnDeviceAction.AutoExpandOnClick = true;
            this.btnDeviceAction.Text = "Device action";
            this.btnDeviceAction.SubItems.AddRange(new BaseItem[] {
                this.btnFindMyDevice,
                this.btnRebootDevice,
                this.btnRemoteDesktop});
            this.btnFindMyDevice.Name = "btnFindMyDevice";
            this.btnFindMyDevice.Image = Resources.Button_Find24;
            this.btnFindMyDevice.Text = "Find my device";
            this.btnFindMyDevice.Click += new EventHandler(this.btnFindMyDevice_Click);
            this.btnRebootDevice.Name = "btnRebootDevice";
            this.btnRebootDevice.Image = Resources.Button_Reboot24;
            this.btnRebootDevice.Text = "Reboot device";
            this.btnRebootDevice.Click += new EventHandler(this.btnRebootDevice_Click);
            this.btnRemoteDesktop.Name = "btnRemoteDesktop";
            this.btnRemoteDesktop.Image = Resources.Button_RemoteDesktop24;
            this.btnRemoteDesktop.Text = "Remote desktop";
            this.btnRemoteDesktop.Click += new EventHandler(this.btnRemoteDesktop_Click);
            // 
            // panTable
            // 
            this.panTable.Dock = DockStyle.Fill;
            // 
            // panReport
            // 
            this.panReport.Dock = DockStyle.Right;
            this.panReport.Name = "panReport";
            this.panReport.OpenPdfClick += new EventHandler(this.panReport_OpenPdfClick);
            this.panReport.OpenExcelClick += new EventHandler(this.panReport_OpenExcelClick);
            // 
            // timers
            // 
            this.timerSchedule.Interval = 1000;
            this.timerSchedule.Tick += new EventHandler(this.timerSchedule_Tick);
            this.timerRedeploy.Tick += new EventHandler(this.timerRedeploy_Tick);
            // 
            // TaskStatusManagerDialog
            // 
            this.ClientSize = new System.Drawing.Size(1200, 560);
            this.Controls.Add(this.panTable);
            this.Controls.Add(this.panReport);
            this.Controls.Add(this.barTask);
            this.Name = "TaskStatusManagerDialog";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Task status manager";
            this.FormClosing += new FormClosingEventHandler(this.TaskStatusManagerDialog_FormClosing);
            this.Load += new EventHandler(this.TaskStatusManagerDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barTask)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Bar barTask;
        private ButtonItem btnRedeploy;
        private ButtonItem btnStop;
        private ButtonItem btnRefresh;
        private ButtonItem btnTaskDetail;
        private ButtonItem btnDeviceAction;
        private ButtonItem btnFindMyDevice;
        private ButtonItem btnRebootDevice;
        private ButtonItem btnRemoteDesktop;
        /// <summary>
        /// The shared table from TaskStatusManagerTable.GetInstance, not a new one, so other code
        /// using that instance sees the same rows.
        /// </summary>
        private TaskStatusManagerTable panTable;
        private TaskStatusReportPanel panReport;
        /// <summary>
        /// Interval of 1000 ms, started in the constructor and stopped only by CloseDialog.
        /// </summary>
        private Timer timerSchedule;
        /// <summary>
        /// Its interval is set in ShowDialogEx, and it stops itself after its first tick.
        /// </summary>
        private Timer timerRedeploy;

        #endregion
    }
}
