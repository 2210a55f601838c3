/*
 * Runs queued deployment tasks one at a time on a background loop. Callers queue SendingTaskData
 * with AddSendingTaskData. The loop started by Start takes the head item and sends its deployment
 * pack to each target device, either one device after another or several at once up to a per-task
 * limit, then removes the item. Each device send runs in its own SendingDeviceWorker, whose events
 * update a shared SendingDeviceWorkerDataCache of awaiting, running and error entries that the
 * dispatch loop polls to decide when to start more devices, retry failures or finish. Task-level
 * progress and completion reach listeners through the BackgroundWorker's ProgressChanged and
 * RunWorkerCompleted, and Stop clears the queue and detaches the worker so the running loop exits
 * at its next check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using log4net;
using DorriLor.commons.help.file.setting;

using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.server.deployment.work.sending.data;
using WMDS.core.system.server.deployment.work.sending.result;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.help;
using WMDS.core.system.help;
using WMDS.core.setting.help;
using WMDS.core.setting;
using WMDS.core.system.server.deployment.type;


namespace WMDS.core.system.server.deployment.work.sending
{
    /// <summary>
    /// Single dispatcher for deployment tasks; the loop state (m_bRunning, the queue, the device
    /// cache) lives on the one instance returned by GetInstance.
    /// </summary>
    public class SendingTaskWorker : SleepWorkerObj
    {

        #region Singleton

        /// <summary>
        /// Created on the first GetInstance call and kept for the life of the process.
        /// </summary>
        private static SendingTaskWorker _Instance;

        /// <summary>
        /// Set by the dispatch loop to the UID of each device it picks up, and copied into every
        /// SendingTaskResult raised through ProgressChanged, so listeners learn which device was
        /// handled last.
        /// </summary>
        public string m_LastWorkedDeviceUID;
        

        /// <summary>
        /// Lazily creates the instance on first call; later calls return the same object.
        /// </summary>
        public static SendingTaskWorker GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new SendingTaskWorker();
            }
            return _Instance;
        }

        #endregion Singleton

        #region Log

        private static readonly ILog log = LogManager.GetLogger(typeof(SendingTaskWorker));

        #endregion Log

        #region SendingDeviceWorker

        /// <summary>
        /// Raised for every change, stop or failure of a single device's SendingDeviceWorker;
        /// failures and stops are forwarded through this event too, with DeviceStopped and
        /// DeviceFailed set on the result.
        /// </summary>
        public event SendingDeviceWorkerChangedEventHandler OnSendingDeviceWorkerChanged;

        #endregion SendingDeviceWorker

        #region All SendingData

        /// <summary>
        /// FIFO queue of tasks waiting to be deployed; null until the first AddSendingTaskData
        /// call. The loop reads index 0 and removes it only after the task finishes, so the item
        /// being deployed stays in the list meanwhile.
        /// </summary>
        public List<SendingTaskData> SendingTaskDataList { private set; get; }

        #endregion All SendingData

        #region Current Sending

        /// <summary>
        /// Head item most recently taken by the loop; it is not cleared after removal, so it keeps
        /// pointing at the last task until the next one is picked.
        /// </summary>
        public SendingTaskData CurrentSendingTaskData { private set; get; }

        #endregion Current Sending

        #region Override Method

        /// <summary>
        /// Set from the worker's completion error in RunWorkerCompleted and used there to choose
        /// between the failed and stopped events.
        /// </summary>
        private bool m_bFailed = false;

        

        #endregion Override Method

        #region Start Method

        /// <summary>
        /// Current worker; null before Start and after Stop. The loop compares it with its own
        /// thread's worker to know whether it is still the active loop.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Each worker thread stores the BackgroundWorker it was started for. After Stop and a new
        /// Start, the old thread sees a different m_BackgroundWorker and leaves its loop, so two
        /// loops never keep dispatching together.
        /// </summary>
        [ThreadStatic]
        private static BackgroundWorker t_OwnBackgroundWorker;
        /// <summary>
        /// Returns true only when a new worker was created and launched; a second call while a
        /// worker exists logs a warning and returns false.
        /// </summary>
        public bool Start()
        {
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = new BackgroundWorker();

                // Handlers are attached before RunWorkerAsync so no event from the new worker is
                // missed.
                m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
                m_BackgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
                m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;

                // BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is true, and
                // ReportProgress is how finished tasks are announced.
                m_BackgroundWorker.WorkerReportsProgress = true;
                m_BackgroundWorker.WorkerSupportsCancellation = true;

                try
                {
                    // Set before the worker starts so the first check in OnStart already sees the
                    // loop as running.
                    m_bRunning = true;
                    m_BackgroundWorker.RunWorkerAsync();

                    log.Info("Start SendingTaskWorker");
                    return true;
                }
                catch (Exception ex)
                {
                    log.Error("Cannot start SendingTaskWorker", ex);
                    return false;
                }
            }
            else
            {
                log.Warn("Start already.");
                return false;
            }
        }

        #endregion Start Method

        #region Stop method

        /// <summary>
        /// Clears m_bRunning first so both the task loop and any device dispatch loop stop at their
        /// next condition check. Device workers already started are not touched here; see
        /// StopDeployment for that.
        /// </summary>
        public bool Stop()
        {
            m_bRunning = false;

            try
            {
                // Taken under the same lock as adds and removals; after the clear, the loop's
                // later Remove of the current item finds nothing and simply returns false.
                lock (this)
                {
                    if (SendingTaskDataList != null)
                    {
                        SendingTaskDataList.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Stop() Error", ex);
            }
            
            try
            {
                if (m_BackgroundWorker != null)
                {
                    // The loop ends through m_bRunning and the worker-identity check; nulling the
                    // field is what makes the old thread's comparison in OnStart fail. IsBusy
                    // reports false from here on, even while the old loop finishes its current
                    // pass.
                    m_BackgroundWorker.CancelAsync();
                    m_BackgroundWorker = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Stop ReaderDataServerWorker.", ex);
                return false;
            }
        }

        #endregion Stop method

        #region AddSendingTaskData

        /// <summary>
        /// Queues a task for the loop. Null input is logged and ignored; duplicates are not
        /// checked, so the same object added twice is deployed twice.
        /// </summary>
        public void AddSendingTaskData(SendingTaskData sendingTaskData)
        {
            if (SendingTaskDataList == null)
            {
                SendingTaskDataList = new List<SendingTaskData>();
            }

            if (sendingTaskData == null)
            {
                log.Warn("No sendingTaskData is on AddSendingTaskData(sendingTaskData=" + sendingTaskData + ")");
                return;
            }

            // Adds are locked on this instance. The loop in OnStart and Stop() take the same
            // lock when they read, remove or clear items.
            lock (this)
            {
                try
                {
                    this.SendingTaskDataList.Add(sendingTaskData);
                }
                catch (Exception ex)
                {
                    log.Error("AddSendingTaskData(sendingTaskData=" + sendingTaskData + ") Error!!", ex);
                }
            }
        }

        #endregion AddSendingTaskData

        #region Stop Transmission

        /// <summary>
        /// Stops every server processor for the device's UID and returns the count that
        /// ServerProcessorList reports; null input returns 0.
        /// </summary>
        public int StopDeployment(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                return 0;
            }

            string strDeviceUID = DeviceInfoHelper.GetDeviceUID(transDevice);
            log.Info("[" + strDeviceUID + "]Stop deployment");

            return ServerProcessorList.StopServerProcessorAllForDeviceID(strDeviceUID, DeploymentStopType.StopAction);
        }

        /// <summary>
        /// Stops each listed device and returns the sum of the per-device stop counts; a null or
        /// empty list returns 0.
        /// </summary>
        public int StopDeployment(List<TransDevice> transDeviceList)
        {
            if (transDeviceList == null)
            {
                return 0;
            }
            if (transDeviceList.Count <= 0)
            {
                return 0;
            }

            int iStoppedCount = 0;
            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            foreach (TransDevice transDevice in transDeviceList)
            {
                string strTransDeviceUID = transDevice.DeviceUID;
                // Flags the device itself as stopped by user action before its processors are
                // stopped.
                transDevice.DeploymentActionStopped = true;

                #region TaskDevice.UI_Stopped

                Task currentTask = GetCurrentTask();
                if (currentTask != null)
                {
                    TaskDevice taskDevice = currentTask.GetTaskDevice(strTransDeviceUID);
                    if (taskDevice == null)
                    {
                        log.Warn("[" + strTransDeviceUID + "]No taskDevice is on StopDeployment(transDeviceList)");
                    }
                    else
                    {
                        // UI_Stopped is read by SendingDeviceWorker_OnSendingDeviceWorkerFailed. A
                        // device flagged here is dropped from the running set instead of going to
                        // the error list, so the dispatch loop does not retry it.
                        taskDevice.UI_Stopped = true;
                    }
                }

                #endregion TaskDevice.UI_Stopped

                // ServerProcessor
                iStoppedCount += StopDeployment(transDevice);

                // Short pause between devices before stopping the next one.
                SleepWorker(50);
            }

            return iStoppedCount;
        }

        #endregion Stop Transmission

        #region OnStart

        /// <summary>
        /// Main loop body run on the worker thread. Each pass peeks at the queue head under the
        /// lock, deploys it outside the lock so AddSendingTaskData is not blocked during a long
        /// deployment, then removes it. A head item whose CanStart returns false stays at the head
        /// and is checked again on the next pass, and later items wait behind it.
        /// </summary>
        private void OnStart()
        {
            while (m_bRunning && t_OwnBackgroundWorker == m_BackgroundWorker)
            {
                bool bHasSendingTaskData = false;
                lock (this)
                {
                    if (SendingTaskDataList != null && SendingTaskDataList.Count > 0)
                    {
                        CurrentSendingTaskData = SendingTaskDataList[0];
                        bHasSendingTaskData = true;
                    }
                }
                if (bHasSendingTaskData)
                {
                    if (CurrentSendingTaskData != null)
                    {
                        if (CurrentSendingTaskData.CanStart())
                        {
                            Task task = CurrentSendingTaskData.Task;
                            if (task != null)
                            {
                                task.TaskStartedDate = DateTime.Now;
                            }

                            // The device cache is cleared only here, once per task. In serial mode
                            // the per-device calls share it, so errors from all devices build up
                            // and Do_AppendDeployDeviceCache sees every one of them.
                            this.m_SendingDeviceWorkerDataCache.ClearAll();

                            if (CurrentSendingTaskData.IsTransmissionSerial())
                            {
                                do_SendingTaskData_Serial(CurrentSendingTaskData);
                            }
                            else
                            {
                                // The per-task limit on concurrent devices applies only to this
                                // branch; the serial branch passes a limit of 1 for each device.
                                do_SendingTaskData_AtTheSameTime(CurrentSendingTaskData);
                            }

                            if (task != null)
                            {
                                task.TaskEndedDate = DateTime.Now;
                                task.UI_Deploying = false;
                                

                                TaskDAO.GetInstance().FireUpdatedDataEvent(task);
                                // Runs after the deploy call returns, when the error list holds
                                // the devices that ended in error for this task.
                                Do_AppendDeployDeviceCache(task);
                            }
                            
                            // Announces the finished task through ProgressChanged with TaskStopped
                            // set, before the item leaves the queue.
                            ReportProgress(CurrentSendingTaskData, true/*stopped*/);

                            lock (this)
                            {
                                SendingTaskDataList.Remove(CurrentSendingTaskData);
                            }
                        }

                        SleepWorker(4000);
                    }
                }

                // Runs on every pass, whether or not a task was handled, followed by the inherited
                // SleepWorker pause before the queue is checked again.
                GC.Collect();
                SleepWorker(5000);
            }

            log.Debug("Send pack is end.");
        }

        /// <summary>
        /// For each device left in the error list, asks TaskCacheStatusManagerDAO to append a
        /// cache-status record for this task and device. Returns how many appends reported success;
        /// for example, 3 error devices with 2 successful appends gives 2. Returns 0 at once when
        /// the error list is empty.
        /// </summary>
        private int Do_AppendDeployDeviceCache(Task task)
        {
            if (m_SendingDeviceWorkerDataCache.GetErrorSendingDeviceDataCount() <= 0)
            {
                return 0;
            }

            int iResultRowCount = 0;
            List<SendingDeviceData> sendingErrorDeviceData = m_SendingDeviceWorkerDataCache.GetErrorSendingDeviceDataList();
            if (sendingErrorDeviceData != null)
            {
                foreach (SendingDeviceData sendingDeviceData in sendingErrorDeviceData)
                {
                    string strTempDeviceUID = sendingDeviceData.GetDeviceUID();
                    TaskDevice taskDevice = task.GetTaskDevice(strTempDeviceUID);

                    if (TaskCacheStatusManagerDAO.GetInstance().AppendTaskCacheStatusForDeployProject(task, taskDevice))
                    {
                        iResultRowCount++;
                    }
                }
            }

            return iResultRowCount;
        }

        #endregion OnStart

        #region Report

        /// <summary>
        /// Wraps the task and its device list in a SendingTaskResult and passes it to
        /// BackgroundWorker.ReportProgress, which raises ProgressChanged where
        /// BackgroundWorker_ProgressChanged adds the last device UID and forwards it. Failed is
        /// always false here; failures are reported from RunWorkerCompleted.
        /// </summary>
        private void ReportProgress(SendingTaskData sendingTaskData, bool stopped)
        {
            // Only used as the log prefix in the two warnings below.
            string strDeviceUID = "";

            // The worker field is read once, since Stop may clear it while the loop runs.
            BackgroundWorker worker = m_BackgroundWorker;
            if (worker == null)
            {
                log.Warn("[" + strDeviceUID + "]No BackgroundWorker on ReportProgress(sendingTaskData=" + sendingTaskData + ",stopped=" + stopped.ToString() + ")");
                return;
            }
            if (sendingTaskData == null)
            {
                log.Warn("[" + strDeviceUID + "]No sendingTaskData on ReportProgress(sendingTaskData=" + sendingTaskData + ",stopped=" + stopped.ToString() + ")");
                return;
            }

            SendingTaskResult result = new SendingTaskResult();
            result.Task = sendingTaskData.Task;
            result.TransDeviceList = sendingTaskData.TransDeviceList;
            result.TaskStopped = stopped;
            result.Failed = false;

            worker.ReportProgress(0, result);
        }

        #endregion Report

        #region BackgroundWorker

        /// <summary>
        /// False when no worker exists, otherwise the worker's own IsBusy.
        /// </summary>
        public bool IsBusy()
        {
            if (m_BackgroundWorker == null)
            {
                return false;
            }
            return m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// Entry point on the worker thread: names the thread, records which worker owns it, then
        /// runs OnStart until the loop ends.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A thread's Name can be set only once, and pool threads may already carry one, so
                // it is set only when empty and any exception is logged and ignored.
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "SendingTaskWorkerThread";
                }
            }
            catch (Exception ex)
            {
                log.Warn("DoWork.CurrentThread.Name Error", ex);
            }
            
            // Must run before OnStart, whose loop condition compares this value with
            // m_BackgroundWorker.
            t_OwnBackgroundWorker = sender as BackgroundWorker;
            OnStart();
        }

        /// <summary>
        /// Receives the SendingTaskResult built in ReportProgress, stamps it with
        /// m_LastWorkedDeviceUID and raises OnSendingTaskWorkerChanged.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                log.Warn("No userState is on BackgroundWorker_ProgressChanged(sender=" + sender + ",e=" + e + ")");
                return;
            }
            SendingTaskResult result = (SendingTaskResult)e.UserState;

            if (result != null)
            {
                result.LastWorkedDeviceUID = m_LastWorkedDeviceUID;
            }

            FireSendingTaskWorkerChanged(result);
        }

        public event SendingTaskWorkerChangedEventHandler OnSendingTaskWorkerChanged;

        public event SendingTaskWorkerStoppedEventHandler OnSendingTaskWorkerStopped;

        public event SendingTaskWorkerFailedEventHandler OnSendingTaskWorkerFailed;

        /// <summary>
        /// Runs when the loop thread ends. It marks the task as no longer deploying, flags
        /// TaskError on failure, and raises either the failed or the stopped event.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Only the current worker may clear m_bRunning. A stale worker that finishes after a
            // restart must not stop the new loop.
            if (sender == m_BackgroundWorker)
            {
                m_bRunning = false;
            }

            m_bFailed = (args.Error != null);
            if (m_bFailed)
            {
                log.Error("SendingTaskWorker loop ended with an error.", args.Error);
            }
            // RunWorkerCompletedEventArgs.Result throws when Error is set, so it is read only when
            // the loop ended without an error.
            SendingTaskResult sourceResult = m_bFailed ? null : (SendingTaskResult)args.Result;

            // A fresh result is always raised. When no source result is available, its Task stays
            // null and the task update below is skipped.
            SendingTaskResult result = new SendingTaskResult();
            if (sourceResult != null)
            {
                result.Task = sourceResult.Task;
                result.TransDeviceList = sourceResult.TransDeviceList;
                result.TaskStopped = true;
                result.Failed = m_bFailed;
            }

            Task task = result.Task;
            if (task != null)
            {
                task.UI_Deploying = false;

                if (result.Failed)
                {
                    task.TaskError = true;
                }

                TaskDAO.GetInstance().FireUpdatedDataEvent(task);
            }

            if (m_bFailed)
            {
                FireSendingTaskWorkerFailed(result);
            }
            else
            {
                FireSendingTaskWorkerStopped(result);
            }

        }
        #endregion BackgroundWorker

        #region Do_

        /// <summary>
        /// Deploys to the devices one after another. Each device goes through the single-device
        /// core overload, whose loop does not return until that device has left the running set, so
        /// the next device only starts after the previous one is done. Returns false for null data
        /// or an empty device list; otherwise true, whatever the per-device outcome.
        /// </summary>
        private bool do_SendingTaskData_Serial(SendingTaskData sendingTaskData)
        {
            if (sendingTaskData == null)
            {
                log.Debug("No sendingTaskData is on do_SendingTaskData_Serial(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            List<TransDevice> transDeviceList = sendingTaskData.TransDeviceList;

            if (transDeviceList == null || transDeviceList.Count == 0)
            {
                log.Warn("No transDeviceList is on do_SendingTaskData_Serial(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            foreach (TransDevice transDevice in transDeviceList)
            {
                // Null entries are skipped so the remaining devices still get their turn.
                if (transDevice == null)
                {
                    log.Warn("No transDevice is on do_SendingTaskData_Serial(sendingTaskData=" + sendingTaskData + ")");
                    continue;
                }

                do_SendingTaskData_core(transDevice, sendingTaskData);
            }

            return true;
        }

        /// <summary>
        /// Deploys to the devices concurrently, up to the task's TaskDeployOnceMaxDeviceCount at a
        /// time. Returns false when the data, task, option or device list is missing; otherwise it
        /// returns the result of the list core overload.
        /// </summary>
        private bool do_SendingTaskData_AtTheSameTime(SendingTaskData sendingTaskData)
        {
            if (sendingTaskData == null)
            {
                log.Warn("No sendingTaskData is on do_SendingTaskData_AtTheSameTime(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            Task task = sendingTaskData.Task;
            if (task == null)
            {
                log.Warn("No Task is on do_SendingTaskData_AtTheSameTime(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }
            if (task.TaskOption == null)
            {
                log.Warn("No TaskOption is on do_SendingTaskData_AtTheSameTime(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            int iAppointedOnceSend = task.TaskOption.TaskDeployOnceMaxDeviceCount;
            // A limit of zero or below falls back to 1, which makes the run effectively serial.
            // For example, 0 with 5 devices gives 1.
            if (iAppointedOnceSend <= 0)
            {
                iAppointedOnceSend = 1;
            }

            List<TransDevice> transDeviceList = sendingTaskData.TransDeviceList;

            if (transDeviceList == null || transDeviceList.Count == 0)
            {
                log.Warn("No transDeviceList is on do_SendingTaskData_AtTheSameTime(sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            int iTransDeviceListCount = transDeviceList.Count;

            // The limit never exceeds the device count. For example, 10 with 4 devices gives 4.
            if (iAppointedOnceSend > iTransDeviceListCount)
            {
                iAppointedOnceSend = iTransDeviceListCount;
            }

            // All devices are marked as deploying up front here, whereas the serial path marks
            // each device only when its own turn comes.
            DeviceInfoHelper.SetDeviceDeploying(transDeviceList, true);

            return do_SendingTaskData_core(iAppointedOnceSend, transDeviceList, sendingTaskData);
        }

        #region do_SendingTaskData_core

        /// <summary>
        /// Wraps one device in a single-item list and runs the list core overload with a limit of
        /// 1. Missing send data marks the device as not deploying and in error with a fixed
        /// message; any exception from the core call is logged and yields false.
        /// </summary>
        private bool do_SendingTaskData_core(TransDevice transDevice, SendingTaskData sendingTaskData)
        {
            if (transDevice == null)
            {
                log.Warn("No transDevice is on do_SendingTaskData_core(transDevice=" + transDevice + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            if (sendingTaskData == null)
            {
                log.Warn("No sendingTaskData is on do_SendingTaskData_core(transDevice=" + transDevice + ",sendingTaskData=" + sendingTaskData + ")");

                DeviceInfoHelper.SetDeviceDeploying(transDevice, false);
                transDevice.DeploymentError = true;
                transDevice.SetDeploymentMessageID(TaskStatusMessageIDType.Others);
                transDevice.DeploymentMessage = "No Send-Data";

                return false;
            }

            DeviceInfoHelper.SetDeviceDeploying(transDevice, true);

            // With one device and a limit of 1, the core loop never retries. One error equals the
            // device count and ends the loop at once.
            List<TransDevice> transDeviceList = new List<TransDevice>();
            bool bResult = false;
            try
            {
                transDeviceList.Add(transDevice);

                bResult = do_SendingTaskData_core(1, transDeviceList, sendingTaskData);
            }
            catch (Exception ex)
            {
                log.Error("do_SendingTaskData_core(transDevice=" + transDevice + ",sendingTaskData=" + sendingTaskData + ") Error!!", ex);
            }

            return bResult;
        }

        /// <summary>
        /// Loops until every device has either been started or been left in the error list. At most
        /// taskDeployOnceMaxDeviceCount devices run at once. Failed devices are retried only while
        /// at least one device has started and the error list has shrunk since the last retry. The
        /// result is true once the loop has run, whatever the outcome on each device.
        /// </summary>
        private bool do_SendingTaskData_core(int taskDeployOnceMaxDeviceCount, List<TransDevice> transDeviceList, SendingTaskData sendingTaskData)
        {
            // Preconditions follow: a non-empty list, send data, a running worker and a deployment
            // pack. Any missing one returns false before anything is queued.
            log.Debug("do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");

            if (transDeviceList == null || transDeviceList.Count == 0)
            {
                log.Warn("Stop SendingTaskWork[No transDeviceList] on do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            if (sendingTaskData == null)
            {
                log.Warn("Stop SendingTaskWork[No sendingTaskData] on do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            if (!this.m_bRunning)
            {
                log.Debug("Stop SendingTaskWork[bRunning=false] on do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            if (sendingTaskData.DeploymentPack == null)
            {
                log.Warn("Stop SendingTaskWork[No deploymentPack] on do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }

            int iTransDeviceListCount = transDeviceList.Count;
            if (iTransDeviceListCount <= 0)
            {
                log.Warn("iTransDeviceCount==0 is on do_SendingTaskData_core(taskDeployOnceMaxDeviceCount=" + taskDeployOnceMaxDeviceCount + ",transDeviceList=" + transDeviceList + ",sendingTaskData=" + sendingTaskData + ")");
                return false;
            }
            
            // Every device is first queued as awaiting, with its ServerProcessor left null; the
            // processor is attached only when the device is actually started below.
            for (int i=0;i<iTransDeviceListCount;i++)
            {
                SendingDeviceData tempSendingDeviceData = null;
                try
                {
                    tempSendingDeviceData = new SendingDeviceData();
                    tempSendingDeviceData.Task = sendingTaskData.Task;
                    tempSendingDeviceData.TransDevice = transDeviceList[i];
                    tempSendingDeviceData.DeploymentPack = sendingTaskData.DeploymentPack;
                    tempSendingDeviceData.ServerProcessor = null;

                    m_SendingDeviceWorkerDataCache.AddAwaitingSendingDeviceData(tempSendingDeviceData);
                }
                catch (Exception ex)
                {
                    log.Error("AddAwaitingSendingDeviceData(sendingDeviceData=" + tempSendingDeviceData + ")", ex);
                }
            }
            
            // The do-while below exits when bGoingToRun turns false or Stop clears m_bRunning. A
            // continue jumps straight to that condition, so even the waiting branch notices Stop.
            bool bGoingToRun = true;

            int iRan = 0;
            int iErrorRanOkCount = 0;
            // The error count at the last retry. It starts at the full device count so the first
            // retry needs fewer errors than devices.
            int iLastErrorCount = iTransDeviceListCount;
            SendingDeviceData nextNewRuningSendingDeviceData = null;
            // Pause before starting each device. It grows by 380 for each device after the first
            // and resets to 1380 after a wait at the limit. For example, three devices started
            // with no wait pause 1350, 1730 and 2110; the first start after a wait pauses 1760.
            int iSleepTime = 1350;

            do
            {
                int iRuningCount = m_SendingDeviceWorkerDataCache.GetRuningSendingDeviceDataCount();
                log.Debug("[Deployment]runing_count=" + iRuningCount);

                // At the limit, nothing new starts; the loop waits and polls again until device
                // worker events shrink the running set.
                if (iRuningCount >= taskDeployOnceMaxDeviceCount)
                {
                    log.Debug("[Deployment]Wait!!");
                    iSleepTime = 1380;
                    Sleep(10000);
                    log.Debug("[Deployment]Going!!");
                    continue;
                }

                nextNewRuningSendingDeviceData = m_SendingDeviceWorkerDataCache.GetNextNewRuningSendingDeviceData();
                // No awaiting device is left. The decision is made only once nothing is running,
                // so errors from workers still running are counted as well.
                if (nextNewRuningSendingDeviceData == null)
                {
                    if (iRuningCount == 0)
                    {
                        int iErrorCount = m_SendingDeviceWorkerDataCache.GetErrorSendingDeviceDataCount();
                        log.Debug("[Deployment]error_count=" + iErrorCount);
                        
                        // No errors: every device started and finished cleanly, so the loop ends.
                        if (iErrorCount == 0)
                        {
                            bGoingToRun = false;
                        }
                        else if (iErrorCount >= iTransDeviceListCount)
                        {
                            bGoingToRun = false;
                        }
                        else if (iErrorRanOkCount > 0 && iErrorCount < iLastErrorCount)
                        {
                            iLastErrorCount = iErrorCount;
                            m_SendingDeviceWorkerDataCache.MoveAllErrorDataToAwaitingSendingDeviceData();
                            iErrorRanOkCount = 0;
                        }
                        else
                        {
                            bGoingToRun = false;
                        }
                    }
                    continue;
                }

                // Status fields are reset on each attempt, retries included, so listeners see a
                // fresh run rather than the previous error.
                TransDevice transDevice = nextNewRuningSendingDeviceData.TransDevice;
                transDevice.Deployed = false;
                transDevice.DeploymentError = false;
                transDevice.SetDeploymentMessageID(TaskStatusMessageIDType.Empty);
                transDevice.DeploymentMessage = "";
                transDevice.DeploymentExceptionMessage = "";
                transDevice.DeploymentProgress = 0;
                transDevice.DeploymentTotalProgress = 0;
                transDevice.DeploymentStartedDate = DateTime.MinValue;
                transDevice.DeploymentEndedDate = DateTime.MinValue;
             
                // Read later by BackgroundWorker_ProgressChanged to stamp each task result.
                m_LastWorkedDeviceUID = transDevice.DeviceUID;
                log.Debug("[Deployment][" + transDevice.DeviceUID + "]m_LastWorkedDeviceUID=" + m_LastWorkedDeviceUID);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.Deployed=" + transDevice.Deployed.ToString());
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentError=" + transDevice.DeploymentError.ToString());
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentMessageID=" + transDevice.DeploymentMessageID);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentMessage=" + transDevice.DeploymentMessage);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentExceptionMessage=" + transDevice.DeploymentExceptionMessage);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentTotalProgress=" + transDevice.DeploymentTotalProgress);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentStartedDate=" + transDevice.DeploymentStartedDate);
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentEndedDate=" + transDevice.DeploymentEndedDate);

                Task task = nextNewRuningSendingDeviceData.Task;
                bool bDeployment = true;

                // Message tasks need no client check
                bool bDeploymentTask = true;
                bool bMDSClientVersion = false;

                if (task != null)
                {
                    log.Debug("[Deployment][" + transDevice.DeviceUID + "]TaskUID=" + task.TaskUID);
                    log.Debug("[Deployment][" + transDevice.DeviceUID + "]TaskName=" + task.TaskName);

                    if ( task.GetTaskType() == TaskType.Message)
                    {
                        bDeploymentTask = false;
                    }
                }
                else
                {
                    log.Warn("[Deployment][" + transDevice.DeviceUID + "]No Task!!");
                    log.Debug("[Deployment][" + transDevice.DeviceUID + "]TaskUID=null");
                    log.Debug("[Deployment][" + transDevice.DeviceUID + "]TaskName=null");
                }

                if (bDeploymentTask)
                {
                    // An empty client version, or "0.0.0", means the device has no usable client.
                    // The device is then failed without being sent anything.
                    if (String.IsNullOrEmpty(transDevice.MDSClientVersion))
                    {
                        bMDSClientVersion = true;
                    }
                    else if (transDevice.MDSClientVersion.Equals("0.0.0"))
                    {
                        bMDSClientVersion = true;
                    }
                }

                // Applies the pacing described at iSleepTime before each start, while the first
                // device of the run uses the base value.
                if (iRan > 0)
                {
                    iSleepTime += 380;
                    log.Debug("[Deployment]nTempSleppTime=" + iSleepTime);
                }
                Sleep(iSleepTime);

                // Publishes the reset status before the device is started or failed.
                TransDeviceDAO.GetInstance().FireUpdatedDataEvent(transDevice);

                transDevice.DeploymentStartedDate = DateTime.Now;
                log.Debug("[Deployment][" + m_LastWorkedDeviceUID + "]transDevice.DeploymentStartedDate=" + transDevice.DeploymentStartedDate);

                string strDeviceUID = transDevice.DeviceUID;

                // The device's latest server processor is what the device worker will send
                // through. Having none is checked first, so an unconnected device reports that
                // message even when its client version is also missing.
                ServerProcessor serverProcessor = ServerProcessorList.GetServerProcessorLast(strDeviceUID);
                if (serverProcessor == null)
                {
                    log.Debug("[Deployment][" + strDeviceUID + "]No ServerProcessor!!");

                    transDevice.DeploymentError = true;
                    transDevice.SetDeploymentMessageID(TaskStatusMessageIDType.TaskConditionMessage_TheDeviceIsNotConnectedToTheServer);
                    transDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(
                        AbstractXMLSetting<WMDSLanguage>.GetInstance().TaskConditionMessage_TheDeviceIsNotConnectedToTheServer
                        );

                    transDevice.DeploymentEndedDate = DateTime.Now;
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentError=true");
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentMessageID=" + transDevice.DeploymentMessageID);
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentMessage=" + transDevice.DeploymentMessage);
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentEndedDate=" + transDevice.DeploymentEndedDate);

                    TransDeviceDAO.GetInstance().FireUpdatedDataEvent(transDevice);
                    // The device goes straight to the error list without a worker, so it counts
                    // toward the error checks and can be retried in a later round.
                    this.m_SendingDeviceWorkerDataCache.AddErrorSendingDeviceData(nextNewRuningSendingDeviceData);
                }
                else if (bMDSClientVersion)
                {
                    log.Debug("[Deployment][" + strDeviceUID + "]No MDSClient!!");

                    transDevice.DeploymentError = true;
                    transDevice.SetDeploymentMessageID(TaskStatusMessageIDType.TaskConditionMessage_NoCoreClientFound);
                    transDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(
                        AbstractXMLSetting<WMDSLanguage>.GetInstance().TaskConditionMessage_NoCoreClientFound
                        );
                    transDevice.DeploymentEndedDate = DateTime.Now;
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentError=true");
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentMessageID=" + transDevice.DeploymentMessageID);
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentMessage=" + transDevice.DeploymentMessage);
                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.DeploymentEndedDate=" + transDevice.DeploymentEndedDate);

                    TransDeviceDAO.GetInstance().FireUpdatedDataEvent(transDevice);

                    // The same error path as an unconnected device, but with the no-client
                    // message.
                    this.m_SendingDeviceWorkerDataCache.AddErrorSendingDeviceData(nextNewRuningSendingDeviceData);
                }
                else
                {
                    //add
                    m_SendingDeviceWorkerDataCache.AddRuningSendingDeviceData(nextNewRuningSendingDeviceData);

                    //going
                    SendingDeviceWorker worker = new SendingDeviceWorker();
                    // Subscribed before Start so no event from the device worker is missed. These
                    // handlers move the device out of the running set when the worker stops or
                    // fails.
                    worker.OnSendingDeviceWorkerChanged += SendingDeviceWorker_OnSendingDeviceWorkerChanged;
                    worker.OnSendingDeviceWorkerFailed += SendingDeviceWorker_OnSendingDeviceWorkerFailed;
                    worker.OnSendingDeviceWorkerStopped += SendingDeviceWorker_OnSendingDeviceWorkerStopped;

                    nextNewRuningSendingDeviceData.ServerProcessor = serverProcessor;
                    worker.SetSendingDeviceData(nextNewRuningSendingDeviceData);

                    transDevice.Deployed = true;

                    log.Debug("[Deployment][" + strDeviceUID + "]transDevice.Deployed=true");
                    log.Debug("[Deployment][" + strDeviceUID + "]sendingDeviceWorker.Start()");
                    worker.Start();

                    // Counts starts since the last retry. It is a start, not a success, and a
                    // value above zero is what allows the next retry round.
                    iErrorRanOkCount++;
                    log.Debug("[Deployment]iError_Ran_ok_count=" + iErrorRanOkCount);
                }

                iRan++;
                log.Debug("[Deployment]iRan_count=" + iRan);

            } while (bGoingToRun && m_bRunning);

            // After the loop ends, the inherited Sleep pauses before the caller continues. The
            // return value is true whatever happened to the devices.
            GC.Collect();
            Sleep(5000);

            return true;
        }

        #region SendingDeviceWorker Events

        /// <summary>
        /// Passes a device worker's progress straight on to OnSendingDeviceWorkerChanged; a null
        /// worker or result is logged and dropped.
        /// </summary>
        private void SendingDeviceWorker_OnSendingDeviceWorkerChanged(SendingDeviceWorker worker, SendingDeviceResult result)
        {
            if (worker == null)
            {
                log.Warn("No worker is on OnSendingDeviceWorkerChanged(worker=" + worker + ",result=" + result + ")");
                return;
            }
            if (result == null)
            {
                log.Warn("No result is on OnSendingDeviceWorkerChanged(worker=" + worker + ",result=" + result + ")");
                return;
            }

            FireSendingDeviceWorkerChanged(worker, result);
        }

        /// <summary>
        /// Handles a failed device. A device the user stopped through StopDeployment is removed
        /// from the running set, so the dispatch loop neither waits on it nor retries it. Any other
        /// device is moved to the error list, where the retry rule in the core loop can requeue it.
        /// The result is then marked stopped and failed and forwarded as a change event.
        /// </summary>
        private void SendingDeviceWorker_OnSendingDeviceWorkerFailed(SendingDeviceWorker worker, SendingDeviceResult result)
        {
            if (worker == null)
            {
                log.Warn("No worker is on OnSendingDeviceWorkerFailed(worker=" + worker + ",result=" + result + ")");
                return;
            }
            if (result == null)
            {
                log.Warn("No result is on OnSendingDeviceWorkerFailed(worker=" + worker + ",result=" + result + ")");
                return;
            }

            if (result.TransDevice != null)
            {
                string strDeviceUID = result.TransDevice.DeviceUID;

                bool bIsDeviceStopped = false;

                // The task is taken from CurrentSendingTaskData, the task the loop is deploying.
                if (CurrentSendingTaskData.Task != null)
                {
                    TaskDevice taskDevice = CurrentSendingTaskData.Task.GetTaskDevice(strDeviceUID);
                    if (taskDevice != null)
                    {
                        bIsDeviceStopped = taskDevice.UI_Stopped;
                    }
                }

                if (bIsDeviceStopped)
                {
                    m_SendingDeviceWorkerDataCache.DeleteRuningSendingDeviceData(strDeviceUID);
                }
                else
                {
                    SendingDeviceData sendingDeviceData = m_SendingDeviceWorkerDataCache.GetRuningSendingDeviceData(strDeviceUID);
                    m_SendingDeviceWorkerDataCache.MoveToErrorSendingDeviceData(sendingDeviceData);

                }
            }

            result.DeviceStopped = true;
            result.DeviceFailed = true;

            FireSendingDeviceWorkerChanged(worker, result);
        }

        /// <summary>
        /// Handles a device worker that stopped. It drops the device from the running set, which
        /// frees a slot for the dispatch loop, and deletes the task cache status for this task and
        /// device. The result is then marked stopped and forwarded as a change event.
        /// </summary>
        private void SendingDeviceWorker_OnSendingDeviceWorkerStopped(SendingDeviceWorker worker, SendingDeviceResult result)
        {
            if (worker == null)
            {
                log.Warn("No worker is on SendingDeviceWorker_OnSendingDeviceWorkerStopped(worker=" + worker + ",result=" + result + ")");
                return;
            }
            if (result == null)
            {
                log.Warn("No result is on SendingDeviceWorker_OnSendingDeviceWorkerStopped(worker=" + worker + ",result=" + result + ")");
                return;
            }

            if (result.TransDevice != null)
            {
                string strDeviceUID = result.TransDevice.DeviceUID;
                m_SendingDeviceWorkerDataCache.DeleteRuningSendingDeviceData(strDeviceUID);

                Task task = result.Task;
                if (task != null)
                {
                    task.GetTaskDevice(strDeviceUID);
                }

                TaskCacheStatusManagerDAO.GetInstance().DeleteTaskCacheStatus(task, strDeviceUID, true);
            }

            result.DeviceStopped = true;
            FireSendingDeviceWorkerChanged(worker, result);
        }

        #endregion SendingDeviceWorker Events

        #endregion do_SendingTaskData_core

        #endregion Do_

        #region Method

        /// <summary>
        /// Raises OnSendingDeviceWorkerChanged. With no subscriber it only logs a warning, since
        /// invoking a null event would throw.
        /// </summary>
        private void FireSendingDeviceWorkerChanged(SendingDeviceWorker worker, SendingDeviceResult result)
        {
            if (OnSendingDeviceWorkerChanged == null)
            {
                log.Warn("No OnSendingDeviceWorkerChanged is on FireSendingDeviceWorkerChanged(result=" + result + ")");
                return;
            }

            OnSendingDeviceWorkerChanged(worker, result);
            
        }

        /// <summary>
        /// Raises OnSendingTaskWorkerChanged with this instance as sender, or logs a warning when
        /// nobody subscribed.
        /// </summary>
        private void FireSendingTaskWorkerChanged(SendingTaskResult result)
        {
            if (OnSendingTaskWorkerChanged == null)
            {
                log.Warn("No OnSendingTaskWorkerChanged is on FireSendingTaskWorkerChanged(result=" + result + ")");
                return;
            }

            OnSendingTaskWorkerChanged(this, result);
        }

        /// <summary>
        /// Raises OnSendingTaskWorkerStopped with this instance as sender, or logs a warning when
        /// nobody subscribed.
        /// </summary>
        private void FireSendingTaskWorkerStopped(SendingTaskResult result)
        {
            if (OnSendingTaskWorkerStopped == null)
            {
                log.Warn("No OnSendingTaskWorkerStopped is on FireSendingTaskWorkerStopped(result=" + result + ")");
                return;
            }

            OnSendingTaskWorkerStopped(this, result);
            
        }

        /// <summary>
        /// Raises OnSendingTaskWorkerFailed with this instance as sender, or logs a warning when
        /// nobody subscribed.
        /// </summary>
        private void FireSendingTaskWorkerFailed(SendingTaskResult result)
        {
            if (OnSendingTaskWorkerFailed == null)
            {
                log.Warn("No OnSendingTaskWorkerFailed is on FireSendingTaskWorkerFailed(result=" + result + ")");
                return;
            }
            
            OnSendingTaskWorkerFailed(this, result);
            
        }
        
        /// <summary>
        /// Shared by the dispatch loop and the device worker handlers. It holds the awaiting,
        /// running and error entries whose counts drive the core loop, and OnStart clears it once
        /// per task.
        /// </summary>
        private SendingDeviceWorkerDataCache m_SendingDeviceWorkerDataCache = new SendingDeviceWorkerDataCache();


        #endregion Method

        #region Help
        
        /// <summary>
        /// Returns the task of the item last taken by the loop, or null before any item has been
        /// taken.
        /// </summary>
        private Task GetCurrentTask()
        {
            if (CurrentSendingTaskData != null)
            {
                return CurrentSendingTaskData.Task;
            }
            return null;
        }
        #endregion Help
    }
}
