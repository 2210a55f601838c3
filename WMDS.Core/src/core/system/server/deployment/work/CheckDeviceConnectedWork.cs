/*
 * Runs a background loop that, while the base running flag stays set, reads every TransDevice from
 * the DAO and skips devices that are disconnected, deploying or receiving, that have no
 * ServerProcessor, or whose agent version is below a fixed threshold. For each device left, it
 * sends a ping over the socket of that device's last processor. Start creates a BackgroundWorker
 * whose DoWork handler names the thread and enters the loop. Stop clears the running flag, and
 * that is what ends the loop at its next check. One shared instance comes from GetInstance, and a
 * pass that throws is logged and followed by the usual sleep.
 */
using System.Collections.Generic;
using log4net;
using System;
using WMDS.core.system.help;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.trans.data;
using WMDS.core.data.dao;
using DorriLor.commons.help;
using System.ComponentModel;
using System.Threading;
using WMDS.core.server.help;

namespace WMDS.core.system.server.deployment.work
{
    public class CheckDeviceConnectedWork : SleepWorkerObj
    {
        /// <summary>
        /// Created by GetInstance on its first call and returned on every later call.
        /// </summary>
        private static CheckDeviceConnectedWork _Instance;

        /// <summary>
        /// Set from a successful Start until Stop. Start refuses to run while it is set, and IsBusy
        /// reports false while it is null.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;

        private static ILog log = LogManager.GetLogger(typeof(CheckDeviceConnectedWork));

        public static CheckDeviceConnectedWork GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new CheckDeviceConnectedWork();
            }
            return _Instance;
        }

        public bool Start()
        {
            // A second Start while the worker exists only logs a warning and returns false, so a
            // restart needs a Stop first.
            if (this.m_BackgroundWorker == null)
            {
                this.m_BackgroundWorker = new BackgroundWorker();
                this.m_BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
                this.m_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
                this.m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
                this.m_BackgroundWorker.WorkerReportsProgress = true;
                this.m_BackgroundWorker.WorkerSupportsCancellation = true;

                try
                {
                    // The flag is set before RunWorkerAsync so that the loop's first while check
                    // on the worker thread already sees true.
                    this.m_bRunning = true;
                    this.m_BackgroundWorker.RunWorkerAsync();
                    log.Info("Start CheckDeviceConnectedWork");
                    return true;
                }
                catch (Exception ex)
                {
                    log.Error("Cannot start CheckDeviceConnectedWork", ex);
                    return false;
                }
            }
            else
            {
                log.Warn("Start already.");
            }
            return false;
        }

        public bool Stop()
        {
            // Clearing the flag is what ends DoWork. The loop checks m_bRunning at the top of each
            // pass and between devices, and it never reads CancellationPending, so CancelAsync
            // alone would not stop it.
            this.m_bRunning = false;
            try
            {
                if (this.m_BackgroundWorker != null)
                {
                    this.m_BackgroundWorker.CancelAsync();
                    // Dropping the reference lets a later Start build a fresh worker, even if the
                    // old loop is still finishing its current pass or sleep.
                    this.m_BackgroundWorker = null;
                }
                return true;
            }
            catch (Exception exception1)
            {
                log.Error("Cannot stop BackgroundWorker", exception1);
                return false;
            }
        }
        
        private void DoWork()
        {
            while (base.m_bRunning)
            {
                try
                {
                    log.Info("Start to check deviceConnected");
                    // The list is read again on every pass, so flag changes made elsewhere show up
                    // within one cycle. A null or empty list goes straight to the sleep.
                    List<TransDevice> transDeviceList = WMDS.core.data.dao.TransDeviceDAO.GetInstance().GetTransDeviceList();
                    if(transDeviceList != null && transDeviceList.Count > 0)
                    {
                        foreach (TransDevice device in transDeviceList)
                        {
                            if(device == null)
                            {
                                log.Info("[]Stop to check connecting[No TransDevice]");
                                continue;
                            }
                            String deviceUID =device.DeviceUID;
                            // Checked for each device so that a Stop during a long list returns
                            // without sending more pings.
                            if(!base.m_bRunning)
                            {
                                return;
                            }
                            // Each skip below writes its own log line with the device UID, so only
                            // connected devices that are neither deploying nor receiving reach the
                            // ping.
                            if(device != null)
                            {
                                if(!device.DeviceConnected)
                                {
                                    log.Info("["+deviceUID+"]Stop to check connecting[DeviceConnected==false]");
                                    continue;
                                }
                                if(device.Deploying)
                                {
                                    log.Info("["+deviceUID+"]Stop to check connecting[Deploying==true]");
                                    continue;
                                }
                                if(device.Receiving)
                                {
                                    log.Info("["+deviceUID+"]Stop to check connecting[Receiving==true]");
                                    continue;
                                }
                                ServerProcessor processor =  ServerProcessorList.GetServerProcessorLast(device);
                                if(processor == null)
                                {
                                    log.Info("["+deviceUID+"]Stop to check connecting[No ServerProcessor]");
                                    continue;
                                }
                                // Checked again after the processor lookup, so a Stop that arrives
                                // meanwhile prevents this device's ping.
                                if(!base.m_bRunning)
                                {
                                    return;
                                }

                                // Devices whose agent version string converts to a value below
                                // this constant get no ping. For example, a version converting to
                                // 1001007001 is skipped, while 1001007002 passes.
                                if(VersionInfoHelper.ToVersionInt(device.WMDSAgentVersion) < 1001007002L)
                                {
                                    log.Info("["+deviceUID+"]Stop to check connecting[The agent is not supported]");
                                    continue;
                                }

                                // The socket of the last ServerProcessor registered for the device
                                // carries the ping.
                                System.Net.Sockets.Socket tcpClient = processor.GetSocket();
                                SocketServerHelper.SendPing(deviceUID,tcpClient);
                            }
                        }
                    }
                    log.Info("Stop to check deviceConnected");
                }
                catch (Exception ex)
                {
                    log.Error("Check deviceConnected failed", ex);
                }
                // Runs after both successful and failed passes, so an exception in one pass delays
                // the next pass instead of ending the loop.
                base.SleepWorker(10000);
            }
        }

        
        
        
        public bool IsBusy()
        {
            // The worker is null before the first Start and after Stop, so false is returned even
            // if the old loop thread has not yet left DoWork.
            if(this.m_BackgroundWorker == null)
            {
                return false;
            }
            return this.m_BackgroundWorker.IsBusy;
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Only an unnamed thread is renamed. If setting the name fails, the failure is
                // logged as a warning and the loop still runs.
                if(Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "CheckDeviceConnectedWorkThread";
                }
            }
            catch(Exception ex)
            {
                log.Warn("DoWork.CurrentThread.Name Error",ex);
            }
            DoWork();
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
        }
    }
}
