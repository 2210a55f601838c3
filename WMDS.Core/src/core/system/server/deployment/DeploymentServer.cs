/*
 * Accepts the devices' TCP connections and keeps track of which devices are connected. Start opens
 * the listener, runs the accept loop on a BackgroundWorker and starts the ping and sending
 * workers. Each accepted socket gets its options in DoWork and is handed through ReportProgress to
 * the starting thread, where a ServerProcessor is made, listed and started. Processor reports go
 * through the Changed handler, which records reporting devices in TransDeviceDAO before raising
 * OnDeploymentServerChanged. A processor that stops or fails goes through the one Ended handler.
 * m_Listener is the shared stop signal: the accept loop runs only while its own listener is still
 * the current one.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using log4net;
using WMDS.core.data.dao;
using WMDS.core.register;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.server.deployment.work;
using WMDS.core.system.server.deployment.work.receiving.data;
using WMDS.core.system.server.deployment.work.sending;
using WMDS.core.system.server.help;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.info;

namespace WMDS.core.system.server.Deployment
{
    /// <summary>
    /// The TCP server the devices connect to, on every local address. Each accepted socket gets a
    /// ServerProcessor in ServerProcessorList. A device that reports itself is added to or updated
    /// in TransDeviceDAO as connected, with Allowed set by the licence rule; a connection that
    /// ends is passed on as a Disconnected pack. Stopped and Failed are about the server itself.
    /// </summary>
    public class DeploymentServer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DeploymentServer));

        /// <summary>
        /// Created by the first GetInstance call and kept for the rest of the run.
        /// </summary>
        private static DeploymentServer _Instance;

        /// <summary>
        /// The current listener; Stop sets it to null, which the accept loop takes as its signal to
        /// end.
        /// </summary>
        private TcpListener m_Listener;
        private BackgroundWorker m_BackgroundWorker;

        public event DeploymentServerChangedEventHandler OnDeploymentServerChanged;
        public event DeploymentServerStoppedEventHandler OnDeploymentServerStopped;
        public event DeploymentServerFailedEventHandler OnDeploymentServerFailed;

        public static DeploymentServer GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new DeploymentServer();
            }
            return _Instance;
        }

        /// <summary>
        /// Listens on the port and starts the ping and sending workers. False when already started
        /// or when the port cannot be opened.
        /// </summary>
        public bool Start(int port)
        {
            // A non-null worker means the server runs already; a second Start changes nothing and
            // returns false.
            if (m_BackgroundWorker != null)
            {
                log.Warn("Start already.");
                return false;
            }
            try
            {
                m_Listener = new TcpListener(IPAddress.Any, port);
                // The backlog only caps connections waiting to be accepted, not the number of open
                // connections.
                m_Listener.Start(WMDSInfo.KEY_Deployment_MaxConnectCount);
            }
            catch (Exception ex)
            {
                log.Error("Cannot listen on port " + port, ex);
                // Cleared so that a failed Start leaves no listener; m_BackgroundWorker is still
                // null, so a later Start can try again.
                m_Listener = null;
                return false;
            }
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerReportsProgress = true;
            m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
            m_BackgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            // The listener goes in as the argument so that the loop compares its own listener with
            // m_Listener. After Stop and a new Start, the old loop sees a different listener and
            // ends.
            m_BackgroundWorker.RunWorkerAsync(m_Listener);

            // The ping and sending workers start only once the port is open, so a failed Start
            // leaves them stopped.
            CheckDeviceConnectedWork.GetInstance().Start();
            SendingTaskWorker.GetInstance().Start();
            log.Info("Start DeploymentServer on port " + port);
            return true;
        }

        /// <summary>
        /// Closes the listener and every connection, and stops the workers Start started.
        /// </summary>
        public bool Stop()
        {
            // m_Listener is cleared before listener.Stop. When that makes AcceptSocket throw, the
            // loop already sees a different listener and returns instead of failing the server.
            TcpListener listener = m_Listener;
            m_Listener = null;
            m_BackgroundWorker = null;
            if (listener != null)
            {
                listener.Stop();
            }
            // Each open connection is closed here as well, not only the listener.
            ServerProcessorList.StopServerProcessorAll();
            CheckDeviceConnectedWork.GetInstance().Stop();
            SendingTaskWorker.GetInstance().Stop();
            log.Info("Stop DeploymentServer");
            return true;
        }

        public bool IsBusy()
        {
            if (m_BackgroundWorker == null)
            {
                return false;
            }
            return m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// Accepts until Stop closes this listener; any other accept error fails the server.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            TcpListener listener = (TcpListener)e.Argument;
            // Compared by reference, so the loop ends after Stop, or when another Start has put in
            // a new listener.
            while (listener == m_Listener)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    // The exception came from Stop closing this listener, so the loop ends
                    // normally and the server reports Stopped.
                    if (listener != m_Listener)
                    {
                        return;
                    }
                    // Any other accept error ends DoWork with e.Error, and the server reports
                    // Failed.
                    throw;
                }
                // The options are set on the worker thread before the socket reaches any other
                // code.
                SetSocketOptions(socket);
                ((BackgroundWorker)sender).ReportProgress(0, socket);
            }
        }

        /// <summary>
        /// Runs on the thread that started the server, so the processor's worker reports there too.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Socket socket = (Socket)e.UserState;
            log.Info("Accept " + socket.RemoteEndPoint);
            ServerProcessor processor = new ServerProcessor(socket);
            // Stopped and Failed both go to the Ended handler, so a connection that closes
            // normally and one that errors are handled alike.
            processor.OnServerProcessorChanged += ServerProcessor_OnServerProcessorChanged;
            processor.OnServerProcessorStopped += ServerProcessor_OnServerProcessorEnded;
            processor.OnServerProcessorFailed += ServerProcessor_OnServerProcessorEnded;
            ServerProcessorList.AddServerProcessor(processor);
            processor.Start();
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Built with null as the first argument and the worker's Cancelled and Error, and used
            // for the Stopped event and the Failed event alike.
            ReceivingCompletedResult result = new ReceivingCompletedResult(null, e.Cancelled, e.Error);
            // Only the rethrow in DoWork sets Error; a loop ended by Stop completes without error
            // and raises Stopped.
            if (e.Error != null)
            {
                log.Error("DeploymentServer failed", e.Error);
                if (OnDeploymentServerFailed != null)
                {
                    OnDeploymentServerFailed(this, result);
                }
            }
            else if (OnDeploymentServerStopped != null)
            {
                OnDeploymentServerStopped(this, result);
            }
        }

        private static void SetSocketOptions(Socket socket)
        {
            // Each buffer size is applied only when positive, so 0 or below keeps the system
            // default.
            int receiveBufferSize = SocketDataHelper.GetReceiveBufferSizeByte();
            if (receiveBufferSize > 0)
            {
                socket.ReceiveBufferSize = receiveBufferSize;
            }
            int sendBufferSize = SocketDataHelper.GetSendBufferSizeByte();
            if (sendBufferSize > 0)
            {
                socket.SendBufferSize = sendBufferSize;
            }
            LingerOption lingerOption = SocketDataHelper.GetLingerOption();
            // A null LingerOption keeps the socket's default linger behaviour.
            if (lingerOption != null)
            {
                socket.LingerState = lingerOption;
            }
            // SendTimeout is always set; in .NET a value of 0 means sends never time out.
            socket.SendTimeout = SocketDataHelper.GetSendTimeoutMillisecond();
            socket.NoDelay = SocketDataHelper.IsNoDelay();
            SocketKeepAliveInfo keepAliveInfo = SocketDataHelper.GetSocketKeepAliveInfo();
            // Without keep-alive settings, keep-alive stays off and the other options set above
            // remain.
            if (keepAliveInfo == null)
            {
                return;
            }
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            try
            {
                // Time and interval can only be set where the system takes the Windows values.
                byte[] values = new byte[12];
                // The 12 bytes hold three 4-byte integers: on/off, then time and interval in
                // milliseconds. For example, a time of 60000 and an interval of 1000 put 1, 60000
                // and 1000 at offsets 0, 4 and 8.
                BitConverter.GetBytes(1).CopyTo(values, 0);
                BitConverter.GetBytes(keepAliveInfo.KeepAliveTime).CopyTo(values, 4);
                BitConverter.GetBytes(keepAliveInfo.KeepAliveInterval).CopyTo(values, 8);
                socket.IOControl(IOControlCode.KeepAliveValues, values, null);
            }
            catch (Exception ex)
            {
                // Only the custom times are lost; keep-alive stays switched on with the system's
                // own timings.
                log.Debug("Keep-alive times not set: " + ex.Message);
            }
        }

        private void ServerProcessor_OnServerProcessorChanged(ServerProcessor processor, ReceivingChangedResult result)
        {
            // A result without user state or pack is still passed on below, with no store update.
            DeploymentPack pack = result.DeploymentUserState == null ? null : result.DeploymentUserState.DeploymentPack;
            // Only TransDevice packs update the store; every other pack type is passed on
            // unchanged.
            if (pack != null && pack.TransDataType == TransDataType.TransDevice)
            {
                TransDevice transDevice = pack.GetTransDevice();
                // A device that reports no UID cannot be looked up, so it is not stored, but its
                // pack is still passed on.
                if (transDevice != null && !string.IsNullOrEmpty(transDevice.DeviceUID))
                {
                    UpdateConnectedDevice(transDevice);
                }
            }
            // The store is updated before the event, so handlers already see the device as
            // connected and with Allowed set.
            if (OnDeploymentServerChanged != null)
            {
                OnDeploymentServerChanged(this, result);
            }
        }

        /// <summary>
        /// The stored device takes over what the device reports; it is connected, and Allowed
        /// follows the licence key's device count and the product's allowed models.
        /// </summary>
        private static void UpdateConnectedDevice(TransDevice transDevice)
        {
            TransDeviceDAO dao = TransDeviceDAO.GetInstance();
            TransDevice stored = dao.GetTransDevice(transDevice.DeviceUID);
            if (stored == null)
            {
                // On a first report the received object itself is stored, so later reports are
                // copied into it by UpdateFrom.
                stored = transDevice;
                dao.AddTransDevice(stored);
            }
            else
            {
                // UpdateFrom leaves connection, selection and deployment state as they are.
                stored.UpdateFrom(transDevice);
            }
            // Both checks must pass. Allowed is not written to the data file, so it is worked out
            // again on each report.
            stored.Allowed = WMDSCustomerKeyHelper.IsAllowedDeploymentDevice(stored)
                             && WMDSProductFactory.AllowedDevice(stored);
            stored.DeviceConnectedString = stored.Allowed ? TransDeviceDAO.LanguageOnLine
                                                          : TransDeviceDAO.LanguageOffLineNotAllowed;
            // The date is set only when the device goes from offline to connected, so repeated
            // reports on one connection do not reset ConnectedUpTimeString.
            if (!stored.DeviceConnected)
            {
                stored.DeviceConnectedDate = DateTime.Now;
            }
            stored.DeviceConnected = true;
            dao.FireUpdatedDataEvent(stored);
        }

        /// <summary>
        /// The processor leaves the list. When it was the device's last connection, the stored
        /// device goes offline and a Disconnected pack with it is passed on.
        /// </summary>
        private void ServerProcessor_OnServerProcessorEnded(ServerProcessor processor, ReceivingCompletedResult result)
        {
            // The processor is removed first, so GetServerProcessorLast finds only the device's
            // other connections.
            ServerProcessorList.GetServerProcessorList().Remove(processor);
            TransDevice device = processor.GetDevice();
            // A connection that never identified a device ends without an event. A device whose
            // reconnect is already listed, for example a new socket opened before the old one
            // ended, stays connected.
            if (device == null || ServerProcessorList.GetServerProcessorLast(device.DeviceUID) != null)
            {
                return;
            }
            TransDevice stored = TransDeviceDAO.GetInstance().GetTransDevice(device.DeviceUID);
            if (stored != null)
            {
                // The stored object replaces the processor's copy, so the Disconnected pack
                // carries the server's state; if nothing is stored, the processor's copy is sent.
                device = stored;
                stored.DeviceConnected = false;
                stored.DeviceConnectedString = TransDeviceDAO.LanguageOffLine;
                TransDeviceDAO.GetInstance().FireUpdatedDataEvent(stored);
            }
            log.Info("[" + device.DeviceUID + "]Disconnected");

            DeploymentPack pack = new DeploymentPack();
            pack.SetTransDevice(device);
            pack.TransDataType = TransDataType.Disconnected;
            // Handlers receive the Disconnected pack in the same form as a pack read from a
            // device, with the type DeploymentPackRead.
            DeploymentUserState state = new DeploymentUserState();
            state.Type = DeploymentUserStateType.DeploymentPackRead;
            state.DeploymentPack = pack;
            if (OnDeploymentServerChanged != null)
            {
                OnDeploymentServerChanged(this, new ReceivingChangedResult(device.DeviceUID, state));
            }
        }
    }
}
