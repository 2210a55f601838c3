/*
 * Runs one UDP broadcast loop as a singleton. Start parses the target address and stores the pack,
 * endpoint, local port and interval in fields, then starts a BackgroundWorker whose DoWork sends
 * the pack's bytes, reports a count and waits through SleepWorker. Stop only clears m_bRunning,
 * and the loop sees that after its current send or within one sleep slice. When DoWork ends,
 * RunWorkerCompleted raises Stopped, or Failed if the bind or a send threw.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using log4net;
using WMDS.core.system.help;

namespace WMDS.core.system.server.broadcast
{
    /// <summary>
    /// Sends a BroadcastPack by UDP to an address (the subnet's broadcast address) and port at a
    /// fixed interval, so devices on the subnet find the deployment server. Changed is raised
    /// after each send with the number sent and the pack.
    /// </summary>
    public class BroadcastServer : SleepWorkerObj
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(BroadcastServer));

        /// <summary>
        /// Created by the first GetInstance call and kept for the rest of the run.
        /// </summary>
        private static BroadcastServer _Instance;

        private BackgroundWorker m_BackgroundWorker;
        private BroadcastPack m_BroadcastPack;
        private IPEndPoint m_EndPoint;
        private int m_LocalPort;
        private int m_Interval;

        public event ProgressChangedEventHandler BroadcastServerChanged;
        public event RunWorkerCompletedEventHandler BroadcastServerStopped;
        public event RunWorkerCompletedEventHandler BroadcastServerFailed;

        public static BroadcastServer GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new BroadcastServer();
            }
            return _Instance;
        }

        /// <summary>
        /// localPort is the port sent from, 0 for any free one; interval is in milliseconds.
        /// </summary>
        public bool Start(BroadcastPack pack, string ip, int port, int localPort, int interval)
        {
            // A non-null worker means Start ran and Stop has not; a second Start returns false and
            // the running loop keeps its old pack and target.
            if (m_BackgroundWorker != null)
            {
                log.Warn("Start already.");
                return false;
            }
            try
            {
                // IPAddress.Parse throws on text that is not an address, such as "192.168.1.x";
                // nothing is stored then and no worker starts.
                m_EndPoint = new IPEndPoint(IPAddress.Parse(ip), port);
            }
            catch (Exception ex)
            {
                log.Error("Cannot broadcast to " + ip + ":" + port, ex);
                return false;
            }
            m_BroadcastPack = pack;
            m_LocalPort = localPort;
            m_Interval = interval;
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerReportsProgress = true;
            m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
            m_BackgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            // Set before RunWorkerAsync so the loop's first check of m_bRunning passes.
            m_bRunning = true;
            m_BackgroundWorker.RunWorkerAsync();
            log.Info("Start BroadcastServer to " + m_EndPoint + " every " + interval + " ms");
            return true;
        }

        public bool Stop()
        {
            // The worker is not cancelled; the loop ends by itself on the cleared flag, while the
            // dropped reference makes IsBusy return false at once.
            m_bRunning = false;
            m_BackgroundWorker = null;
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

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Serialized once per run, so changes to the pack's TransBroadcast after Start are not
            // sent.
            byte[] data = m_BroadcastPack.GetData();
            // A bind failure on m_LocalPort, for example a port in use, ends DoWork and reaches
            // RunWorkerCompleted as e.Error.
            using (UdpClient client = new UdpClient(m_LocalPort))
            {
                client.EnableBroadcast = true;
                int count = 0;
                while (m_bRunning)
                {
                    // The first send goes out at once. With an interval of 1000 ms the sends
                    // follow at about 0, 1 and 2 s and report counts 1, 2 and 3.
                    client.Send(data, data.Length, m_EndPoint);
                    ((BackgroundWorker)sender).ReportProgress(++count, m_BroadcastPack);
                    SleepWorker(m_Interval);
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the thread that called RunWorkerAsync when
        /// that thread has a synchronization context, such as the UI thread.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (BroadcastServerChanged != null)
            {
                BroadcastServerChanged(this, e);
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is set when the bind or a send threw; otherwise the loop ended because Stop
            // cleared the flag.
            if (e.Error != null)
            {
                log.Error("BroadcastServer failed", e.Error);
                if (BroadcastServerFailed != null)
                {
                    BroadcastServerFailed(this, e);
                }
            }
            else if (BroadcastServerStopped != null)
            {
                BroadcastServerStopped(this, e);
            }
        }
    }
}
