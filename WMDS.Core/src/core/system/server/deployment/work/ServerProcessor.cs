/*
 * Holds one accepted device socket and relays its ReceivingWorker's events. Start creates the
 * worker, hooks its Changed, Stopped and Failed events to this processor's own events, then starts
 * it on the socket. Stop goes through the worker when one exists and otherwise closes the socket
 * itself. m_Device stays null until SetDevice is called.
 */
using System.Net.Sockets;
using System.Windows.Forms;

using System.ComponentModel;//For SynchronizingObject

using WMDS.core.data;
using WMDS.core.system.server.deployment.work.receiving;
using WMDS.core.system.server.deployment.work.receiving.data;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.server.Deployment.work
{
    public delegate void ServerProcessorChangedEventHandler(ServerProcessor serverProcessor, ReceivingChangedResult result);
    public delegate void ServerProcessorStoppedEventHandler(ServerProcessor serverProcessor, ReceivingCompletedResult result);
    public delegate void ServerProcessorFailedEventHandler(ServerProcessor serverProcessor, ReceivingCompletedResult result);

    /// <summary>
    /// One accepted device connection: its socket, the device it reported last, and the
    /// ReceivingWorker that reads its packs. The worker's events are passed on with this
    /// processor as sender.
    /// </summary>
    public class ServerProcessor
    {
        private readonly Socket m_Socket;
        private TransDevice m_Device;
        /// <summary>
        /// Null until Start is called; Stop checks it to decide whether to close the socket itself.
        /// </summary>
        private ReceivingWorker m_ReceivingWorker;

        public event ServerProcessorChangedEventHandler OnServerProcessorChanged;
        public event ServerProcessorStoppedEventHandler OnServerProcessorStopped;
        public event ServerProcessorFailedEventHandler OnServerProcessorFailed;

        public ServerProcessor(Socket socket)
        {
            m_Socket = socket;
        }

        public TransDevice GetDevice()
        {
            return m_Device;
        }

        public void SetDevice(TransDevice device)
        {
            m_Device = device;
        }

        public Socket GetSocket()
        {
            return m_Socket;
        }

        public bool Start()
        {
            m_ReceivingWorker = new ReceivingWorker();
            // Each relay reads this processor's event only when the worker fires, so handlers
            // added after Start still get later events, and an event with no handler is dropped.
            m_ReceivingWorker.OnReceivingWorkerChanged += (worker, result) => OnServerProcessorChanged?.Invoke(this, result);
            m_ReceivingWorker.OnReceivingWorkerStopped += (worker, result) => OnServerProcessorStopped?.Invoke(this, result);
            m_ReceivingWorker.OnReceivingWorkerFailed += (worker, result) => OnServerProcessorFailed?.Invoke(this, result);
            // Returns the worker's Start result unchanged.
            return m_ReceivingWorker.Start(this, m_Socket);
        }

        /// <summary>
        /// Stopping the worker closes the socket, which ends its read loop.
        /// </summary>
        public bool Stop(DeploymentStopType deploymentStopType)
        {
            // Stop before Start: no worker owns the socket yet, so it is closed here and reported
            // as success.
            if (m_ReceivingWorker == null)
            {
                m_Socket.Close();
                return true;
            }
            return m_ReceivingWorker.Stop(deploymentStopType);
        }
    }
}
