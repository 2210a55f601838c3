/*
 * Sends one deployment pack to one device over the socket of a ServerProcessor, running the
 * transfer on a BackgroundWorker thread. Callers set the inputs with SetSendingDeviceData and then
 * call Start, which refuses to launch if any input is missing or a worker already exists. DoWork
 * resets the deployment fields of the shared TransDevice, then sends the command head, the command
 * data and, unless the pack type is Empty, the extra data in fixed-size chunks. Between steps and
 * before each chunk it checks m_bRunning (cleared by Stop), the TransDevice error flag and the
 * connection. Progress reaches listeners through ReportProgress, the worker's ProgressChanged
 * event and OnSendingDeviceWorkerChanged, and completion raises either the Failed or the Stopped
 * event.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;
using DorriLor.commons.help;
using WMDS.core.data.obj.task;
using WMDS.core.system.help;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.server.deployment.work.sending.data;
using WMDS.core.system.server.deployment.work.sending.result;
using WMDS.core.system.server.help;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.help;
using WMDS.core.system.trans.type;
using WMDS.core.data.obj.task.type;
using MidaNor.core.data.dao;
using MidaNor.core.data.obj.task;

namespace WMDS.core.system.server.deployment.work.sending
{
    public class SendingDeviceWorker : SleepWorkerObj
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SendingDeviceWorker));

        /// <summary>
        /// Set by the early exits in DoWork that end a deployment without success.
        /// RunWorkerCompleted reads it to choose between the Failed and Stopped events.
        /// </summary>
        private bool m_bFailed;
        /// <summary>
        /// A non-null worker marks this object as started, so a second Start is refused. Stop
        /// clears it, after which ReportProgress drops reports and IsBusy returns false.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Counts sends since the last periodic report. SendDeploymentPack checks it before
        /// incrementing, so after a reset to 0 the 62nd send sees 61 &gt; 60 and reports. The count
        /// then goes to 0 and back to 1, so later reports come every 61 sends.
        /// </summary>
        private int m_nSendDeploymentPackCount;

        public string DeviceUID { get; private set; }

        public Task Task { get; private set; }

        public TransDevice TransDevice { get; private set; }

        public ServerProcessor ServerProcessor { get; private set; }

        public DeploymentPack DeploymentPack { get; private set; }

        /// <summary>
        /// Returns true only when the background worker was launched. Each missing input is logged
        /// and rejected before any worker is created, so a failed check leaves the object able to
        /// start later.
        /// </summary>
        public bool Start()
        {
            bool bRtn = false;

            if (m_BackgroundWorker == null)
            {
                // DeviceUID is copied from TransDevice in SetSendingDeviceData, so it is null here
                // only when that device carried no UID.
                if (TransDevice == null)
                {
                    log.Warn("[" + DeviceUID + "]No transDevice is on Start().");
                    return false;
                }
                if (DeviceUID == null)
                {
                    log.Warn("[" + DeviceUID + "]No DeviceUID is on Start().");
                    return false;
                }
                if (ServerProcessor == null)
                {
                    log.Warn("[" + DeviceUID + "]No ServerProcessor is on Start().");
                    return false;
                }
                if (DeploymentPack == null)
                {
                    log.Warn("[" + DeviceUID + "]No DeploymentPack is on Start().");
                    return false;
                }

                this.m_BackgroundWorker = new BackgroundWorker();
                this.m_BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
                this.m_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
                this.m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
                // BackgroundWorker.ReportProgress throws InvalidOperationException unless this is
                // true, and every progress path in DoWork depends on it.
                this.m_BackgroundWorker.WorkerReportsProgress = true;
                this.m_BackgroundWorker.WorkerSupportsCancellation = true;
                try
                {
                    // Set before RunWorkerAsync so that DoWork's first m_bRunning check cannot see
                    // a stale false.
                    this.m_bRunning = true;
                    this.m_BackgroundWorker.RunWorkerAsync();
                    log.Info("[" + DeviceUID + "]Start SendingDeviceWorker");
                    bRtn = true;
                }
                catch (Exception e)
                {
                    log.Error("[" + DeviceUID + "]Cannot start SendingDeviceWorker", e);
                    bRtn = false;
                }
            }
            else
            {
                log.Warn("[" + DeviceUID + "]Start already.");
                return false;
            }
            return bRtn;
        }
        /// <summary>
        /// Clearing m_bRunning is what ends a transfer: DoWork polls the flag between steps and
        /// before every chunk, but it never reads CancellationPending, so CancelAsync alone would
        /// not stop it. The dropped worker still raises RunWorkerCompleted through the handlers
        /// attached in Start.
        /// </summary>
        public bool Stop()
        {
            this.m_bRunning = false;
            try
            {
                if (this.m_BackgroundWorker != null)
                {
                    this.m_BackgroundWorker.CancelAsync();
                    this.m_BackgroundWorker = null;
                }
                return true;
            }
            catch (Exception e)
            {
                log.Error("[" + DeviceUID + "]Stop ReaderDataServerWorker.", e);
                return false;
            }
        }

        /// <summary>
        /// Must run before Start, because Start rejects null inputs. DeviceUID is only overwritten
        /// when a TransDevice is supplied, so a null device leaves any earlier UID in place.
        /// </summary>
        public void SetSendingDeviceData(SendingDeviceData sendingDeviceData)
        {
            this.Task = sendingDeviceData.Task;
            this.TransDevice = sendingDeviceData.TransDevice;
            this.ServerProcessor = sendingDeviceData.ServerProcessor;
            this.DeploymentPack = sendingDeviceData.GetDeploymentPack();

            if (this.TransDevice != null)
            {
                this.DeviceUID = this.TransDevice.DeviceUID;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Every exit either records success on TransDevice or sets
        /// m_bFailed, and reports the device state first. RunWorkerCompleted then turns that
        /// outcome into the final event.
        /// </summary>
        private void DoWork()
        {
            //設定開始佈署時間
            if (TransDevice.DeploymentError)
            {
                // A device already flagged in error is rejected before anything is changed, so its
                // start date and Deployed flag keep their previous values.
                log.Debug("[" + DeviceUID + "]DeploymentError is true, stop SendCommandHead on SendCommandHead()");
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }
            // From here on the device is marked as deployed with a start time, even if the running
            // or connection checks below end the work.
            TransDevice.DeploymentError = false;
            TransDevice.DeploymentStartedDate = DateTime.Now;
            TransDevice.Deployed = true;

            if (!m_bRunning)
            {
                log.Warn("[" + DeviceUID + "]No running is on DoWork()");
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }
            if (!TransDevice.DeviceConnected)
            {
                log.Debug("[" + DeviceUID + "]No connected(0), stop SendCommandHead on DoWork().");
                TransDevice.DeploymentError = true;
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }

            // For an Empty pack the length stays 0 and the extra data is never read. Otherwise a
            // null ExtraData ends the work before any state is reset.
            int nExtraDataLen = 0;
            byte[] data = DeploymentPack.ExtraData;
            if (DeploymentPack.ExtraDataType != DeploymentPackType.Empty)
            {
                if (DeploymentPack.ExtraData == null)
                {
                    log.Warn("[" + DeviceUID + "]No ExtraData is on DoWork()");
                    m_bFailed = true;
                    ReportProgress(TransDevice);
                    return;
                }
                nExtraDataLen = DeploymentPack.ExtraDataLength;
            }

            //設定佈署狀態ID
            log.Debug("[" + DeviceUID + "]Set DeploymentError to false on DoWork()");
            // Clears every status field left by an earlier run on the same TransDevice, so
            // listeners see a fresh deployment starting at progress 0.
            TransDevice.DeploymentActionStopped = false;
            TransDevice.DeploymentSucceed = false;
            TransDevice.DeploymentError = false;
            TransDevice.SetDeploymentMessageID(TaskStatusMessageIDType.Empty);
            TransDevice.DeploymentMessage = "";
            TransDevice.DeploymentProgress = 0;
            TransDevice.DeploymentTotalProgress = 0;
            TransDevice.DeploymentExceptionMessage = "";
            TransDevice.DeploymentStartedDate = DateTime.Now;
            TransDevice.DeploymentEndedDate = DateTime.MinValue;
            TransDevice.DeploymentProgress = 0;
            TransDevice.DeploymentTotalProgress = 0;
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentActionStopped=" + TransDevice.DeploymentActionStopped.ToString());
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentSucceed=" + TransDevice.DeploymentSucceed.ToString());
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentError=" + TransDevice.DeploymentError.ToString());
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentMessageID=" + TransDevice.DeploymentMessageID);
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentMessage=" + TransDevice.DeploymentMessage);
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentExceptionMessage=" + TransDevice.DeploymentExceptionMessage);
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentStartedDate=" + TransDevice.DeploymentStartedDate);
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentEndedDate=" + TransDevice.DeploymentEndedDate);
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentProgress=" + TransDevice.DeploymentProgress);
            // Paired with SetDeviceDeploying(false) in RunWorkerCompleted, which runs on every
            // completion, including the exits above this line.
            DeviceInfoHelper.SetDeviceDeploying(TransDevice, true);

            // The total starts at the extra-data length, and the head and data senders add their
            // own lengths. For example, extra 1000, head 16 and data 200 give a total of 1216, and
            // each byte sent adds to DeploymentProgress toward it.
            if (nExtraDataLen > 0)
            {
                TransDevice.DeploymentTotalProgress = nExtraDataLen;
            }
            log.Debug("[" + DeviceUID + "]TransDevice.DeploymentTotalProgress=" + TransDevice.DeploymentTotalProgress);

            log.Debug("[" + DeviceUID + "]TransDevice.DeviceConnected=" + TransDevice.DeviceConnected.ToString());
            // The connection is checked again after the reset, because the device state can change
            // while the fields are being written.
            if (!TransDevice.DeviceConnected)
            {
                log.Debug("[" + DeviceUID + "]No connected(1), stop SendCommandHead on DoWork()");
                TransDevice.DeploymentError = true;
                log.Debug("[" + DeviceUID + "]transDevice.DeploymentError=true");
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }
            ReportProgress(TransDevice);
            SleepWorker(30);

            //1.CommandHead
            log.Debug("[" + DeviceUID + "]Send Command-Head");
            // SendCommandHead returns the bytes sent, or 0 when the task device or head is missing
            // or the send fails. Any result of 0 or less ends the deployment as an error.
            if (SendCommandHead(TransDevice, ServerProcessor, DeploymentPack) <= 0)
            {
                TransDevice.DeploymentError = true;
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }
            ReportProgress(TransDevice);
            SleepWorker(30);

            if (!m_bRunning)
            {
                log.Warn("[" + DeviceUID + "]Not running is on DoWork()");
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }

            //2.CommandData
            log.Debug("[" + DeviceUID + "]Send Command-Data");
            // An empty TransData array also yields 0 and is treated here as a failure.
            if (SendCommandData(TransDevice, ServerProcessor, DeploymentPack) <= 0)
            {
                //If it's failed, stop deployment
                TransDevice.DeploymentError = true;
                m_bFailed = true;
                ReportProgress(TransDevice);
                return;
            }

            // An Empty pack is complete once the command data is out, so success and the end date
            // are recorded before the pause. The check after the pause then returns.
            if (DeploymentPack.ExtraDataType == DeploymentPackType.Empty)
            {
                //No send ExtraData, stop deploy
                TransDevice.DeploymentSucceed = true;
                TransDevice.DeploymentEndedDate = DateTime.Now;
                ReportProgress(TransDevice);
            }

            SleepWorker(30);
            if (DeploymentPack.ExtraDataType == DeploymentPackType.Empty)
            {
                GC.Collect();

                ReportProgress(TransDevice);
                return;
            }

            //3.ExtraDat
            {
                //3.3 ExtraData
                log.Debug("[" + DeviceUID + "]Send Extra-Data");
                ReportProgress(TransDevice);
                SleepWorker(30);

                // Splits the extra data by SocketDataHelper.GetSendDataSizeByte, shrinking the
                // final chunk. For example, 10000 bytes with a size of 4096 give chunks of 4096,
                // 4096 and 1808, leaving 5904, 1808 and 0 bytes. Because this is a do-while, a
                // zero-length array still makes one pass with an empty chunk.
                byte[] srcData = data;
                int nSrcDataLen = srcData.Length;
                int src_index = 0;
                int src_read_count = nSrcDataLen;
                int nSendDataLen = SocketDataHelper.GetSendDataSizeByte();
                log.Info("[" + DeviceUID + "]Set SendDataSize=" + nSendDataLen + " bytes");

                m_nSendDeploymentPackCount = 0;
                do
                {
                    if (src_read_count < nSendDataLen)
                    {
                        nSendDataLen = src_read_count;
                    }
                    byte[] dst_data = new byte[nSendDataLen];
                    Buffer.BlockCopy(srcData, src_index, dst_data, 0, nSendDataLen);
                    src_index = src_index + nSendDataLen;
                    src_read_count = src_read_count - nSendDataLen;

                    // These checks follow the copy and precede the send. A Stop call, an error
                    // flag set by a failed send, or a lost connection therefore ends the loop
                    // before any further bytes go out.
                    if (!m_bRunning)
                    {
                        log.Warn("[" + DeviceUID + "]No running is on SendExtraData().");
                        m_bFailed = true;
                        ReportProgress(TransDevice);
                        return;
                    }
                    if (TransDevice.DeploymentError)
                    {
                        log.Debug("[" + DeviceUID + "]transDevice.DeploymentError=true is on SendExtraData()");
                        m_bFailed = true;
                        ReportProgress(TransDevice);
                        return;
                    }
                    if (!TransDevice.DeviceConnected)
                    {
                        log.Debug("[" + DeviceUID + "]transDevice.DeviceConnected=false, stop SendExtraData.");
                        m_bFailed = true;
                        ReportProgress(TransDevice);
                        return;
                    }

                    if (!SendDeploymentPack(TransDevice, ServerProcessor, dst_data))
                    {
                        log.Warn("[" + DeviceUID + "]Stop to send data to device!");
                        log.Warn("[" + DeviceUID + "]src_index=" + src_index);
                        log.Warn("[" + DeviceUID + "]src_read_count=" + src_read_count);
                        m_bFailed = true;
                        ReportProgress(TransDevice);
                        return;
                    }
                } while (src_read_count > 0);

                // On success, progress is forced to equal the total, so listeners see a complete
                // transfer regardless of the running count.
                TransDevice.DeploymentProgress = TransDevice.DeploymentTotalProgress;
                TransDevice.DeploymentSucceed = true;
                TransDevice.DeploymentEndedDate = DateTime.Now;
                ReportProgress(TransDevice);

            }
            SleepWorker(5);
        }

        /// <summary>
        /// Wraps the device and Task in a new SendingDeviceResult for each report, because the
        /// object travels as UserState to listeners. The progress number passed is the result's
        /// GetLength, and the handler here reads only UserState.
        /// </summary>
        private void ReportProgress(TransDevice transDevice)
        {
            if (TransDevice == null)
            {
                log.Warn("[" + DeviceUID + "]No sendingDeviceResult is on ReportProgress(TransDevice=" + TransDevice + ")");
                return;
            }
            SendingDeviceResult results = new SendingDeviceResult();
            results.Task = this.Task;
            results.TransDevice = transDevice;
            int nLength = results.GetLength();
            // The worker field is read once, since Stop may clear it while the transfer runs.
            BackgroundWorker worker = m_BackgroundWorker;
            if (worker == null)
            {
                return;
            }
            worker.ReportProgress(nLength, results);
        }

        /// <summary>
        /// Reflects only the worker still held by this object, so it returns false after Stop even
        /// while the old thread is still finishing.
        /// </summary>
        public bool IsBusy()
        {
            if (m_BackgroundWorker == null)
            {
                return false;
            }
            return this.m_BackgroundWorker.IsBusy;
        }

        #region BackgroundWorker
        /// <summary>
        /// Thread-pool threads are reused and Thread.Name can be assigned only once, so the name is
        /// set only when it is still unset. A failure there is logged and does not block the
        /// transfer.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "SendingDeviceWorkerThread";
                }
            }
            catch (Exception ex)
            {
                log.Warn("DoWork.CurrentThread.Name Error", ex);
            }
            DoWork();
        }

        /// <summary>
        /// UserState is the SendingDeviceResult built in ReportProgress. A report without one is
        /// logged and dropped.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                log.Warn("[" + DeviceUID + "]No userState is on BackgroundWorker_ProgressChanged(sender=" + sender + ",e=" + e + ")");
                return;
            }
            SendingDeviceResult results = (SendingDeviceResult)e.UserState;
            FireSendingDeviceWorkerChanged(results);
        }

        /// <summary>
        /// Exactly one of the Failed or Stopped events is raised when the work ends: Failed when
        /// any step set m_bFailed or DoWork threw, Stopped otherwise, which also covers a
        /// successful deployment.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            SendingDeviceResult results = new SendingDeviceResult();
            results.Task = this.Task;
            results.TransDevice = TransDevice;

            // An exception thrown by DoWork is caught by BackgroundWorker and arrives here as
            // args.Error, which is then logged and counted as a failure.
            DeviceInfoHelper.SetDeviceDeploying(TransDevice, false);
            if (args.Error != null)
            {
                log.Error("[" + DeviceUID + "]SendingDeviceWorker ended with an error.", args.Error);
            }
            if (m_bFailed || args.Error != null)
            {
                results.DeviceFailed = true;
                FireSendingDeviceWorkerFailed(results);
            }
            else
            {
                results.DeviceStopped = true;
                FireSendingDeviceWorkerStopped(results);
            }
        }
        #endregion

        #region SendingDeviceWorkerChanged
        /// <summary>
        /// Each Fire method logs and returns when no listener is attached, so a missing subscriber
        /// never throws.
        /// </summary>
        public event SendingDeviceWorkerChangedEventHandler OnSendingDeviceWorkerChanged;
        public event SendingDeviceWorkerStoppedEventHandler OnSendingDeviceWorkerStopped;
        public event SendingDeviceWorkerFailedEventHandler OnSendingDeviceWorkerFailed;
        private void FireSendingDeviceWorkerChanged(SendingDeviceResult result)
        {
            if (OnSendingDeviceWorkerChanged == null)
            {
                log.Warn("[" + DeviceUID + "]No OnSendingDeviceWorkerChanged is on FireSendingDeviceWorkerChanged(result=" + result + ")");
                return;
            }
            OnSendingDeviceWorkerChanged(this, result);
        }

        /// <summary>
        /// Stamps the end date on the result just before raising the event. The Failed path below
        /// also sets DeviceFailed and the error flag.
        /// </summary>
        private void FireSendingDeviceWorkerStopped(SendingDeviceResult result)
        {
            if (OnSendingDeviceWorkerStopped == null)
            {
                log.Warn("[" + DeviceUID + "]No OnSendingDeviceWorkerStopped is on FireSendingDeviceWorkerStopped(result=" + result + ")");
                return;
            }
            if (result != null)
            {
                result.DeviceStopped = true;
                result.SetDeploymentEndedDate(DateTime.Now);
            }
            OnSendingDeviceWorkerStopped(this, result);

        }

        private void FireSendingDeviceWorkerFailed(SendingDeviceResult result)
        {
            if (OnSendingDeviceWorkerFailed == null)
            {
                log.Warn("[" + DeviceUID + "]No OnSendingDeviceWorkerFailed is on FireSendingDeviceWorkerFailed(result=" + result + ")");
                return;
            }
            if (result != null)
            {
                result.DeviceStopped = true;
                result.DeviceFailed = true;
                result.SetDeploymentError(true);
                result.SetDeploymentEndedDate(DateTime.Now);
            }
            OnSendingDeviceWorkerFailed(this, result);
        }
        #endregion

        #region SendingDeviceWorker - Deployment Private
        /// <summary>
        /// Picks the head format from the agent version. A value equal to 1001035000 gives version
        /// 0, a greater value gives 1, and anything lower leaves -1. Returns 0 when the device has
        /// no TaskDevice in the Task, when no head is built, or when the send fails.
        /// </summary>
        private int SendCommandHead(TransDevice transDevice, ServerProcessor processor, DeploymentPack deploymentPack)
        {
            /*
            * 1035==1001035000
            */
            long LongWMDSAgentVersion = VersionInfoHelper.ToVersionInt(TransDevice.WMDSAgentVersion);
            int version = -1;
            if (LongWMDSAgentVersion == 1001035000)
            {
                version = 0;
            }
            else if (LongWMDSAgentVersion > 1001035000)
            {
                version = 1;
            }
            string sDeviceUID = transDevice.DeviceUID;
            TaskDevice taskDevice = Task.GetTaskDevice(sDeviceUID);
            if (taskDevice == null)
            {
                return 0;
            }

            // Only TaskDevices made for a device have a TaskDeviceVer; the others send version 0.
            TaskDeviceVer taskDeviceVer = TaskDeviceVerDAO.GetInstance().GetTaskDeviceVer(taskDevice.TaskDeviceUID);
            byte[] cmdHead = deploymentPack.GetCommandHead(version, taskDevice.TaskDeviceUID, taskDeviceVer == null ? 0 : taskDeviceVer.DeployeVersion);
            if (cmdHead == null)
            {
                return 0;
            }

            // The head length is added to the total before sending, so the progress added by
            // SendDeploymentPack stays within the total.
            transDevice.DeploymentTotalProgress += cmdHead.Length;

            log.Info("[" + sDeviceUID + "]Send CommandHead[Length=" + cmdHead.Length + "] on SendCommandHead()");
            if (!SendDeploymentPack(transDevice, processor, cmdHead))
            {
                return 0;
            }
            return cmdHead.Length;
        }

        /// <summary>
        /// Adds the command-data length to the total, then sends it in one call. Returns 0 for null
        /// data or a failed send, which DoWork treats as an error.
        /// </summary>
        private int SendCommandData(TransDevice transDevice, ServerProcessor processor, DeploymentPack deploymentPack)
        {
            string sDeviceUID = transDevice.DeviceUID;
            byte[] cmdData = deploymentPack.TransData;
            if (cmdData == null)
            {
                return 0;
            }
            transDevice.DeploymentTotalProgress += cmdData.Length;

            log.Info("[" + sDeviceUID + "]Send CommandData[Length=" + cmdData.Length + "] on SendCommandData()");
            if (!SendDeploymentPack(transDevice, processor, cmdData))
            {
                return 0;
            }
            return cmdData.Length;
        }

        /// <summary>
        /// Every byte of a deployment goes through here. Returns true only after Socket.Send
        /// returns. A null processor, data or socket returns false without marking the device in
        /// error, while a thrown exception does mark it.
        /// </summary>
        private bool SendDeploymentPack(TransDevice transDevice, ServerProcessor processor, byte[] data)
        {
            string sDeviceUID = transDevice.DeviceUID;
            try
            {
                if (processor == null)
                {
                    log.Warn("[" + sDeviceUID + "]No processor is on SendDeploymentPack(processor=" + processor + ",data=" + data + ")");
                    return false;
                }
                if (data == null)
                {
                    log.Warn("[" + sDeviceUID + "]No data is on SendDeploymentPack(processor=" + processor + ",data=" + data + ")");
                    return false;
                }

                Socket socket = processor.GetSocket();

                if (socket == null)
                {
                    log.Warn("[" + sDeviceUID + "]No socket is on SendDeploymentPack(processor=" + processor + ",data=" + data + ")");
                    return false;
                }

                socket.Send(data, SocketFlags.None);

                // Progress is counted in bytes, so it can be compared directly with
                // DeploymentTotalProgress.
                transDevice.DeploymentProgress += data.Length;
                if (m_nSendDeploymentPackCount > 60)
                {
                    ReportProgress(transDevice);
                    m_nSendDeploymentPackCount = 0;
                }

                // Each successful send is followed by Sleep(3) from the base class, so every chunk
                // adds that pause to the transfer.
                Sleep(3);

                m_nSendDeploymentPackCount += 1;
                data = null;
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID + "]Cannot send data on SendDeploymentPack()", ex);
                log.Info("[" + sDeviceUID + "]SendDeploymentPack-ex(" + ex.Message + ")");

                m_nSendDeploymentPackCount = 0;
                // The error flag set here is what the chunk loop in DoWork checks before its next
                // send. Stopping the processor with DeploymentStopType.System ends the connection
                // after a socket failure.
                transDevice.DeploymentError = true;
                transDevice.DeploymentExceptionMessage = ex.Message;
                ReportProgress(TransDevice);
                data = null;

                if (processor != null)
                {
                    log.Warn("[" + sDeviceUID + "]Stop connection on SendDeploymentPack()", ex);
                    processor.Stop(DeploymentStopType.System);
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
