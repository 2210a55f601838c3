/*
 * Reads framed deployment packs from one connected socket on a BackgroundWorker thread and hands
 * each finished pack to listeners. Start wires up the worker, which runs OnStart in the
 * background. Each loop pass clears the buffers, reads a command head, parses it into
 * DeploymentPack, and then reads data chunks until TransDataLength bytes are collected. Each
 * finished pack goes out through ReportProgress and reaches listeners as OnReceivingWorkerChanged,
 * carrying a DeploymentUserState. The loop ends on a closed socket, a bad head, a failed read or
 * Stop. Completion then closes the socket and raises OnReceivingWorkerFailed or
 * OnReceivingWorkerStopped, as m_bFailed decides.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using WMDS.core.system.server;
using WMDS.core.data.obj.task;
using WMDS.core.system.help;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.trans.help;
using WMDS.core.system.server.deployment.work.receiving.data;
using DorriLor.commons.help;
using WMDS.core.system.server.Deployment.work;
using log4net;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans;
using WMDS.core.system.trans.type;

namespace WMDS.core.system.server.deployment.work.receiving
{
    public class ReceivingWorker : SleepWorkerObj
    {
        private static ILog log = LogManager.GetLogger(typeof(ReceivingWorker));

        /// <summary>
        /// The pack currently being received. It is reassigned after every head read, and becomes
        /// null after a failed one, so after a report only the pack inside DeploymentUserState
        /// still refers to that finished pack.
        /// </summary>
        public DeploymentPack DeploymentPack { get; private set; }

        private ServerProcessor m_DeploymentServerProcessor = null;
        /// <summary>
        /// The worker owns this socket once Start hands it over; OnStop shuts it down, closes it
        /// and clears the reference.
        /// </summary>
        private Socket m_Socket = null;
        /// <summary>
        /// Starts null and is replaced only when a TransDevice pack arrives, so earlier log lines
        /// and SetDeviceReceiving calls are given null.
        /// </summary>
        private TransDevice m_Device = null;
        private bool m_bStopAction = false;

        /// <summary>
        /// Per-pack buffers that ClearBuffer resets before every head read.
        /// ReceiveCommandDataLength counts the body bytes appended so far and stays equal to the
        /// length of ReceiveCommandDataBuffer.
        /// </summary>
        private byte[] ReceiveCommandHeadBuffer = new byte[0];
        private byte[] ReceiveCommandDataBuffer = new byte[0];
        private int ReceiveCommandDataLength = 0;

        /// <summary>
        /// Chooses the completion event: true sends RunWorkerCompleted to OnReceivingWorkerFailed.
        /// OnStart resets it to false, and Stop, a failed data read or any exception in the loop
        /// sets it.
        /// </summary>
        private bool m_bFailed = false;

        public event ReceivingWorkerChangedEventHandler OnReceivingWorkerChanged;
        public event ReceivingWorkerStoppedEventHandler OnReceivingWorkerStopped;
        public event ReceivingWorkerFailedEventHandler OnReceivingWorkerFailed;

        /// <summary>
        /// Non-null from Start until Stop. Its presence is what makes Start refuse a second call,
        /// and IsBusy and the ReportProgress call in OnStart both check it.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker = null;

        /// <summary>
        /// Only takes effect when no worker exists, meaning after construction or after Stop. Any
        /// other call logs a warning and returns false without touching the stored socket. OnStart
        /// begins reading the socket at once on the worker thread.
        /// </summary>
        public bool Start(ServerProcessor deploymentServerProcessor, Socket socket)
        {
            if (m_BackgroundWorker == null)
            {
                m_DeploymentServerProcessor = deploymentServerProcessor;
                m_Socket = socket;
                m_BackgroundWorker = new BackgroundWorker();
                m_BackgroundWorker.DoWork
                    += new DoWorkEventHandler(BackgroundWorker_DoWork);
                m_BackgroundWorker.ProgressChanged
                    += new ProgressChangedEventHandler(
                                                BackgroundWorker_ProgressChanged);
                m_BackgroundWorker.RunWorkerCompleted
                    += new RunWorkerCompletedEventHandler(
                                            BackgroundWorker_RunWorkerCompleted);

                // Progress reporting has to be enabled, otherwise the ReportProgress call in
                // OnStart throws InvalidOperationException.
                m_BackgroundWorker.WorkerReportsProgress = true;
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.RunWorkerAsync();
                log.Info("Start ReceivingWorker");
                return true;
            }
            else
            {
                log.Warn("Start already.");
                return false;
            }
        }

        /// <summary>
        /// Marks the run failed whatever the stop type. A run ended by Stop therefore completes
        /// through OnReceivingWorkerFailed, unless OnStart had not yet begun, because OnStart
        /// resets the flag. The loop never reads CancellationPending; it ends because OnStop clears
        /// m_bRunning and closes the socket under a blocked Receive.
        /// </summary>
        public bool Stop(DeploymentStopType deploymentStopType)
        {
            string sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
            DeviceInfoHelper.SetDeviceReceiving(m_Device, false);

            m_bFailed = true;//强制设置为失败状态。

            if (deploymentStopType == DeploymentStopType.StopAction)
            {
                m_bStopAction = true;
            }
            else
            {
                m_bStopAction = false;
            }
            log.Debug("[" + sDeviceUID + "]Set stopAction=" + m_bStopAction.ToString());

            try
            {
                OnStop();
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID + "]Stop()", ex);
            }

            try
            {
                // Clearing the reference lets Start run again and stops OnStart from reporting
                // further packs, even while the old thread is still finishing.
                if (m_BackgroundWorker != null)
                {
                    m_BackgroundWorker.CancelAsync();
                    m_BackgroundWorker = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID + "]CancelAsync()", ex);
                return false;
            }
        }

        /// <summary>
        /// Performs a single Receive of at most COMMAND_HEAD_LEN bytes and parses the result. It
        /// never returns null. Length holds the byte count, which is 0 when the peer closed or the
        /// receive threw. DeploymentPack is null when Length is not positive or the head fails to
        /// parse. A short read is parsed as it is; nothing tops it up to the full head length.
        /// </summary>
        private ReceiveCommandHeadPack ReceiveCommandHead()
        {
            string sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
            byte[] buffer = new byte[16384];
            int nLength = 0;

            try
            {
                //临时。查看网络中是否有数据。
                int nAvailable = m_Socket.Available;
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID
                        + "]Receive Command-Head.nAvailable Error!!",
                        ex);
            }

            nLength = 0;
            try
            {
                nLength = m_Socket.Receive(buffer, 0, DeploymentPack.COMMAND_HEAD_LEN,
                                            SocketFlags.None);
                log.Debug("[" + sDeviceUID + "]Receive Command-Head(length["
                        + nLength + "])");
            }
            catch (SocketException ex)
            {
                // Timeouts and other socket errors are only logged. nLength stays 0, so the caller
                // treats them like a closed device.
                if (ex.SocketErrorCode == SocketError.TimedOut)
                {
                    log.Error("[" + sDeviceUID
                            + "]Receive Command-Head[TimedOut](length["
                            + nLength + "])",
                            ex);
                    log.Info("[" + sDeviceUID
                            + "]Receive Command-Head[TimedOut](length["
                            + nLength + "])-ex(" + ex.Message + ")");
                }
                else
                {
                    log.Error("[" + sDeviceUID
                            + "]Receive Command-Head[SocketException="
                            + ex.SocketErrorCode + "](length["
                            + nLength + "])",
                            ex);
                    log.Info("[" + sDeviceUID
                            + "]Receive Command-Head[SocketException]("
                            + "length[" + nLength + "])-ex(" + ex.Message + ")");
                }
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID
                            + "]Receive Command-Head"
                            + "(length["
                            + nLength + "])",
                            ex);
                log.Info("[" + sDeviceUID
                            + "]Receive Command-Head"
                            + "(length["
                            + nLength + "])-ex(" + ex.Message + ")");
            }

            ReceiveCommandHeadPack receiveCommandHeadPack =
                    new ReceiveCommandHeadPack();
            receiveCommandHeadPack.Length = nLength;

            if (nLength == 0)
            {
                log.Info("[" + sDeviceUID
                            + "]The device was closed"
                            + "(Receive Command-Head)");
                return receiveCommandHeadPack;
            }
            //2012.10.22 为了防止客户端数据通讯超时，服务器会出现以下情况。
            if (nLength < 0)
            {
                log.Info("[" + sDeviceUID
                            + "]The device is not connected to the server"
                            + "(Receive Command-Head)");
                return receiveCommandHeadPack;
            }

            // Trims the 16384-byte scratch buffer to the bytes actually read; for example, a
            // 20-byte read leaves a 20-element array.
            Array.Resize(ref buffer, nLength);
            byte[] receiveCommandHead = buffer;
            // ClearBuffer runs before every head read, so the data buffer is empty at this point
            // and the head buffer ends up holding only the bytes just received.
            ReceiveCommandHeadBuffer = ByteArrayHelper.Append(ReceiveCommandDataBuffer,
                                                            receiveCommandHead);

            receiveCommandHeadPack.DeploymentPack = DeploymentPack
                                                            .ToCommandHead(
                                                                ReceiveCommandHeadBuffer);

            // ToCommandHead signals a malformed head by returning null. The head buffer is then
            // dropped, and OnStart ends the loop when it sees the null pack.
            if (receiveCommandHeadPack.DeploymentPack == null)
            {
                log.Info("[" + sDeviceUID + "]Received Command-Head(Format Error)");
                ReceiveCommandHeadBuffer = new byte[0];
                return receiveCommandHeadPack;
            }

            log.Debug("[" + sDeviceUID
                            + "]Received Command-Head-End(length["
                            + nLength + "])");
            return receiveCommandHeadPack;
        }

        /// <summary>
        /// Reads one chunk of the current pack's body and appends it, returning the bytes read, or
        /// 0 on close or error. The request size is the remaining count capped at 16384. For
        /// example, with TransDataLength 40000 and 32768 bytes already read, it asks for 7232. When
        /// nothing remains, as with TransDataLength 0, it still asks for up to 16384 bytes.
        /// </summary>
        private int ReceiveCommandData()
        {
            string sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
            byte[] buffer = new byte[16384];
            int nLength = 0;
            int nSize = DeploymentPack.TransDataLength - ReceiveCommandDataLength;
            if (nSize <= 0 || nSize > buffer.Length)
            {
                nSize = buffer.Length;
            }
            try
            {
                nLength = m_Socket.Receive(buffer, 0, nSize,
                                            SocketFlags.None);
                log.Debug("[" + sDeviceUID + "]Receive Command-Data(length["
                        + nLength + "])");
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.TimedOut)
                {
                    log.Error("[" + sDeviceUID + "]"
                               + "Receive Command-Data[TimedOut](length["
                               + nLength + "])",
                               ex);

                    log.Info("[" + sDeviceUID + "]"
                               + "Receive Command-Data[TimedOut](length["
                               + nLength + "])-ex(" + ex.Message + ")");
                }
                else
                {
                    log.Error("[" + sDeviceUID + "]"
                                + "Receive Command-Data[SocketException="
                                + ex.SocketErrorCode + "](length["
                                + nLength + "])",
                                ex);

                    log.Info("[" + sDeviceUID + "]"
                            + "Receive Command-Data[SocketException="
                            + ex.SocketErrorCode + "](length["
                            + nLength + "])-ex(" + ex.Message + ")");
                }
            }
            catch (Exception ex)
            {
                log.Error("[" + sDeviceUID + "]"
                        + "Receive Command-Data(length["
                               + nLength + "])",
                               ex);
                log.Info("[" + sDeviceUID + "]"
                        + "Receive Command-Data(length["
                               + nLength + "])-ex(" + ex.Message + ")");
            }

            // A count of 0 is also what a caught exception leaves. In either case the run is ended
            // as failed and the socket is closed here, before OnStart sees the 0 and throws.
            if (nLength == 0)
            {
                log.Info("[" + sDeviceUID + "]"
                            + "The device was closed(Receive Command-Data)");
                m_bRunning = false;
                m_bFailed = true;
                OnStop();
                return 0;
            }
            //2012.10.22 为了防止客户端数据通讯超时，服务器会出现以下情况。
            if (nLength < 0)
            {
                log.Info("[" + sDeviceUID + "]"
                            + "The device is not connected to the server"
                            + "(Receive Command-Data)");
                m_bRunning = false;
                m_bFailed = true;
                OnStop();
                return 0;
            }

            // ReceiveCommandDataLength is kept in step with the appended bytes so that the loop in
            // OnStart can stop once TransDataLength is reached.
            Array.Resize(ref buffer, nLength);
            byte[] receiveCommandData = buffer;
            ReceiveCommandDataLength += nLength;
            ReceiveCommandDataBuffer = ByteArrayHelper.Append(ReceiveCommandDataBuffer,
                                                        receiveCommandData);

            log.Debug("[" + sDeviceUID + "]Receive Command-Data(length["
                                + nLength
                                + "],ReceiveCommandDataLength["
                                + ReceiveCommandDataLength + "])");
            return nLength;
        }

        /// <summary>
        /// Resets all per-pack state. It runs before every head read and on every exit path of the
        /// loop. GC.Collect forces a garbage collection on each call, so at least once for every
        /// received pack.
        /// </summary>
        private void ClearBuffer()
        {
            ReceiveCommandDataLength = 0;
            ReceiveCommandDataBuffer = new byte[0];
            ReceiveCommandHeadBuffer = new byte[0];
            GC.Collect();
        }

        /// <summary>
        /// Body of the background thread. It loops while the inherited m_bRunning flag stays true
        /// and receives one whole pack per pass. The exits for a zero, negative or unparsable head
        /// do not set m_bFailed themselves. Data-read failures and exceptions do set it, so those
        /// runs complete as failed.
        /// </summary>
        private void OnStart()
        {
            m_bRunning = true;
            m_bFailed = false;

            int nIndex = 0;
            string sDeviceUID = "";
            while (m_bRunning)
            {
                try
                {
                    ClearBuffer();
                    // Marks the device as receiving while the head read blocks; every exit path
                    // below clears the mark again.
                    DeviceInfoHelper.SetDeviceReceiving(m_Device, true);
                    ReceiveCommandHeadPack receiveCommandHeadPack
                        = ReceiveCommandHead();

                    if (receiveCommandHeadPack == null)
                    {
                        ClearBuffer();
                        m_bRunning = false;
                        sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
                        log.Info("[" + sDeviceUID + "]"
                                        + "Read bad ReceiveCommandHeadPack!!");
                        DeviceInfoHelper.SetDeviceReceiving(m_Device, false);
                        break;
                    }

                    int nLength = receiveCommandHeadPack.Length;
                    // Assigned before the checks below, so after a failed head read the public
                    // property is null.
                    DeploymentPack = receiveCommandHeadPack.DeploymentPack;

                    if (nLength == 0)
                    {
                        ClearBuffer();
                        m_bRunning = false;
                        sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
                        log.Info("[" + sDeviceUID + "]Read zero Command-Head!!");
                        DeviceInfoHelper.SetDeviceReceiving(m_Device, false);
                        break;
                    }
                    if (nLength < 0)
                    {
                        ClearBuffer();
                        m_bRunning = false;
                        sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
                        log.Info("[" + sDeviceUID + "]Read -1 Command-Head!!");
                        DeviceInfoHelper.SetDeviceReceiving(m_Device, false);
                        break;
                    }

                    if (DeploymentPack == null)
                    {
                        ClearBuffer();
                        m_bRunning = false;
                        sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
                        log.Info("[" + sDeviceUID + "]Read bad Command-Head!!");
                        DeviceInfoHelper.SetDeviceReceiving(m_Device, false);
                        break;
                    }

                    sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
                    DeviceInfoHelper.SetDeviceReceiving(m_Device, true);

                    TransDataType transDataType = DeploymentPack.TransDataType;

                    int transDataLength = DeploymentPack.TransDataLength;
                    // The do-while reads at least one chunk, even when TransDataLength is 0. For a
                    // positive length, each request is capped at the remaining count, so the total
                    // lands exactly on TransDataLength.
                    do
                    {
                        if (ReceiveCommandData() <= 0)
                        {
                            log.Info("[" + sDeviceUID
                                    + "]Read bad Command-Data!!");
                            ClearBuffer();
                            m_bRunning = false;
                            DeviceInfoHelper.SetDeviceReceiving(m_Device, false);
                            // This bare exception jumps to the catch below, which sets m_bFailed
                            // and ends the loop.
                            throw new Exception();
                        }
                    } while (ReceiveCommandDataLength < transDataLength);
                    DeviceInfoHelper.SetDeviceReceiving(m_Device, false);

                    // The body is attached to the pack only after the whole of it has arrived.
                    DeploymentPack.TransData = ReceiveCommandDataBuffer;

                    DeploymentUserState state = new DeploymentUserState();
                    state.Type = DeploymentUserStateType.DeploymentPackRead;
                    state.DeploymentPack = DeploymentPack;

                    if (state.DeploymentPack.TransDataType
                                        == TransDataType.TransDevice)
                    {
                        // A TransDevice pack announces the device. Once parsed, it is handed to
                        // the server processor and replaces m_Device, so later log lines and
                        // receiving flags refer to it.
                        TransDevice transDevice = state.DeploymentPack.GetTransDevice();//受版本影响。

                        // 设置设备UID
                        if (transDevice == null)
                        {
                            log.Warn("[" + sDeviceUID
                                        + "]Receive DeviceInfo[null]");
                        }
                        else
                        {
                            m_DeploymentServerProcessor.SetDevice(transDevice);
                            m_Device = transDevice;
                            log.Info("[" + sDeviceUID
                                        + "]Receive DeviceInfo[" + transDevice
                                        + "]");
                        }
                    }

                    // The worker is null after Stop, and then the finished pack is not reported.
                    // nIndex counts reported packs and travels as the ProgressPercentage value;
                    // the pack itself rides in UserState.
                    if (m_BackgroundWorker != null)
                    {
                        m_BackgroundWorker.ReportProgress(nIndex++, state);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the pass, including the deliberate throw above, ends the
                    // run as failed.
                    log.Error("[" + sDeviceUID + "]"
                                    + "Cannot read data form Server", ex);
                    m_bFailed = true;
                    m_bRunning = false;
                    ClearBuffer();
                }
            }
        }

        /// <summary>
        /// Stops the loop and releases the socket. It can run several times in one run: from Stop,
        /// from a failed data read and from completion. Once m_Socket is null, later calls only
        /// log. Shutdown and Close are tried separately, so a failed Shutdown still leads to Close.
        /// </summary>
        private void OnStop()
        {
            m_bRunning = false;
            string sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
            log.Debug("[" + sDeviceUID + "]ReceiveDataWorker stopped");
            if (m_Socket != null)
            {
                try
                {
                    log.Info("[" + sDeviceUID + "]Shutdown Socket");
                    m_Socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception ex)
                {
                    log.Error("[" + sDeviceUID + "]"
                                    + "Shutdown Socket", ex);
                }

                try
                {
                    log.Debug("[" + sDeviceUID + "]Close Socket");
                    m_Socket.Close();
                }
                catch (Exception ex)
                {
                    log.Error("[" + sDeviceUID + "]"
                                    + "Close Socket", ex);
                }
            }
            m_Socket = null;
        }

        /// <summary>
        /// Reports false after Stop even if the old thread has not returned yet, because Stop drops
        /// the worker reference.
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
        /// Runs on the BackgroundWorker's thread. The name is set only when the thread has none,
        /// and a failure to set it is only logged.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "ReceivingWorkerThread";
                }
            }
            catch (Exception ex)
            {
                log.Warn("DoWork.CurrentThread.Name Error", ex);
            }
            OnStart();
        }

        /// <summary>
        /// Handles ReportProgress calls, which BackgroundWorker raises on the synchronization
        /// context captured by RunWorkerAsync. It wraps the reported state, together with the
        /// current device UID, in a ReceivingChangedResult.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender,
                                                    ProgressChangedEventArgs e)
        {
            ReceivingChangedResult result
                = new ReceivingChangedResult(
                    DeviceInfoHelper.GetDeviceUID(m_Device),
                    e);
            FireReceivingWorkerChanged(result);
        }

        /// <summary>
        /// Always closes the socket and clears the receiving mark before it notifies anyone.
        /// Cancelled stays false, because DoWork never sets e.Cancel, so m_bFailed alone chooses
        /// between the failed and stopped events.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender,
                                                    RunWorkerCompletedEventArgs e)
        {
            OnStop();

            string sDeviceUID = DeviceInfoHelper.GetDeviceUID(m_Device);
            DeviceInfoHelper.SetDeviceReceiving(m_Device, false);

            bool bCancelled = false;
            Exception exception = null;
            if (e != null)
            {
                bCancelled = e.Cancelled;
                exception = e.Error;
            }

            ReceivingCompletedResult result
                = new ReceivingCompletedResult(sDeviceUID, bCancelled, exception);

            if (m_bFailed)
            {
                FireReceivingWorkerFailed(result);
            }
            else
            {
                FireReceivingWorkerStopped(result);
            }
        }

        /// <summary>
        /// Each Fire method logs a warning and drops the result when nothing is subscribed to its
        /// event.
        /// </summary>
        private void FireReceivingWorkerChanged(ReceivingChangedResult result)
        {
            if (OnReceivingWorkerChanged == null)
            {
                log.Warn("No OnReceivingWorkerChanged"
                                + " is on FireReceivingWorkerChanged"
                                + "(result=" + result + ")");
                return;
            }
            OnReceivingWorkerChanged(this, result);
        }

        private void FireReceivingWorkerStopped(ReceivingCompletedResult result)
        {
            if (OnReceivingWorkerStopped == null)
            {
                log.Warn("No OnReceivingWorkerStopped"
                                + " is on FireReceivingWorkerStopped"
                                + "(result=" + result + ")");
                return;
            }
            OnReceivingWorkerStopped(this, result);
        }

        private void FireReceivingWorkerFailed(ReceivingCompletedResult result)
        {
            if (OnReceivingWorkerFailed == null)
            {
                log.Warn("No OnReceivingWorkerFailed"
                                + " is on FireReceivingWorkerFailed"
                                + "(result=" + result + ")");
                return;
            }
            OnReceivingWorkerFailed(this, result);
        }

        /// <summary>
        /// Return value of ReceiveCommandHead: Length is the raw receive count and DeploymentPack
        /// is the parsed head, or null.
        /// </summary>
        private class ReceiveCommandHeadPack
        {
            public DeploymentPack DeploymentPack { get; set; }

            public int Length { get; set; }

            public Exception Exception { get; set; }
        }
    }
}
