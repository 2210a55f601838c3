/*
 * Hosts the application's main window: on load it zips old text logs, resets device state and sets
 * the title, then hands the rest of start-up to a one-shot timer so the work runs after the form
 * is shown. That timer closes the splash, handles first-run restart and registration prompts,
 * reads an auto-restart line from WMDS_Deploy.txt, and starts the broadcast and deployment servers
 * through two further one-shot timers. Server events are routed back here and forwarded to the
 * toolbar panel, which owns all status display. Every device update from the deployment server
 * first refreshes the toolbar, then either queues a pending task or syncs an edited custom name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using DorriLor.help;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.help;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.form.help;
using WMDS.core.form.main;
using WMDS.core.form.manage.device_status;
using WMDS.core.form.manage.device_status.data;
using WMDS.core.form.manage.device_status.help;
using WMDS.core.form.option_security;
using WMDS.core.register;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.server.broadcast;
using WMDS.core.system.server.Deployment;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.server.deployment.work.receiving.data;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.core.web_service;
using WMDS.info;

namespace WMDS.core.form
{
    /// <summary>
    /// Several steps here depend on order: Load must enable timerEvnInit, and the init tick must
    /// call Setting_SettingUpdated before the server timers fire, since those timers are what start
    /// the servers.
    /// </summary>
    public class MainForm : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MainForm));
        /// <summary>
        /// Set to true by RestartForFirstRun just before timerEvnInit_Tick calls
        /// Application.Restart.
        /// </summary>
        protected bool m_bRestartForFirstRun;
        private IContainer components;
        private PanelEx panTitle;
        private DevComponents.DotNetBar.Controls.ReflectionLabel labTitle;
        private System.Windows.Forms.Timer timerStartDeploymentServer;
        private System.Windows.Forms.Timer timerEvnInit;
        private System.Windows.Forms.Timer timerStartBroadcastServer;
        private MainToolbarPanel panMainToolbar;

        public MainForm()
        {
            InitializeComponent();
        }

        #region 1、Initialization

        #region On Load

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Skips all runtime work when the form is opened in the designer, where settings, DAOs
            // and log paths are not available.
            if (ProgramCore._IsDesignMode) return;
            try
            {

                // Archives existing text logs before this session writes new ones, keeping at most
                // 30 zip archives in the log folder.
                ZipLog(30);//先存檔
                TaskStatusManagerDialog.GetInstance().wmds_Load_adb_scrcpy();//複製到目標路徑
                // ReadOnly_Backup records the read-only flag as 1 or 0 as it stood at start-up.
                if (WMDSSetting.GetInstance().ReadOnly)
                {
                    WMDSSetting.GetInstance().ReadOnly_Backup = 1;
                }
                else
                {
                    WMDSSetting.GetInstance().ReadOnly_Backup = 0;
                }

                if (WMDSSetting.GetInstance().ReadOnly)
                {
                    var t = StringHelper.ToString(
                        WMDSLanguage.GetInstance().PreferencesGeneral_ReadOnly);
                    Text = WMDSProductFactory.GetAppName() + " (" + t + ")";
                }
                else
                    Text = WMDSProductFactory.GetAppName();

                Icon = WMDSProductFactory.GetAppIcon();
                WindowState = FormWindowState.Maximized;
                // Every device is marked offline at start-up; devices come back online only as the
                // deployment server reports them through OnDeploymentServerChanged.
                TransDeviceDAO.GetInstance().SetAll2Offline();
                TaskStatusManagerDialog.GetInstance();
                // The toolbar stays hidden until timerEvnInit_Tick has finished start-up, so its
                // buttons cannot be used before the servers are set up.
                panMainToolbar.Visible = false;
                // Defers the rest of start-up to the timer (50 ms interval), which first ticks
                // only once the message loop runs, after Load has returned.
                timerEvnInit.Enabled = true;
                WMDSCacheData.GetInstance().Init();

            }
            catch (Exception ex)
            {
                log.Warn("Cannot load MainForm", ex);
                // On failure the splash flag is cleared so the splash does not wait for an init
                // tick that may never complete.
                ProgramCore._bSplashEnabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Uses the log path if that directory exists, otherwise falls back to the WMDS path, then
        /// zips and deletes loose text logs there and trims old archives to reserveNum.
        /// </summary>
        private void ZipLog(int reserveNum)
        {
            string folderpath = string.Empty;
            string logPath = WMDSFilePath.GetLogPath();

            if (DirectoryHelper.Exists(logPath))
            {
                folderpath = logPath;
            }
            if (string.IsNullOrEmpty(folderpath))
                folderpath = WMDSFilePath.GetWMDSPath();
            ZipFiles(folderpath, true, "", "");
            RemoveZipLogFiles(reserveNum, folderpath);
        }


        /// <summary>
        /// Keeps the newest reserveNum zip archives by creation time. With 33 archives and
        /// reserveNum 30, count becomes 3 and the loop deletes the three oldest, stopping when
        /// count reaches 0. Nothing is deleted when there are reserveNum or fewer.
        /// </summary>
        private void RemoveZipLogFiles(int reserveNum, string folderpath)
        {
            if (Directory.Exists(folderpath))
            {
                var folder = new DirectoryInfo(folderpath);
                var files = folder.GetFiles("*.zip").OrderBy(p => p.CreationTime).ToArray();
                var count = files.Count();
                if (count > reserveNum)
                {
                    count = count - reserveNum;
                    foreach (FileInfo file in files)
                    {
                        File.Delete(file.FullName);
                        count--;
                        if (count == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns entries in path matching the keyWord pattern, excluding any whose full path
        /// contains the exception text. Only the top level of path is searched.
        /// </summary>
        private static ArrayList GetFiles(string path, string keyWord, string exception)
        {
            var files = new ArrayList();
            string[] fileList = Directory.GetFileSystemEntries(path, keyWord);
            foreach (string file in fileList)
            {
                if (!file.Contains(exception))
                    files.Add(file);
            }
            return files;
        }

        /// <summary>
        /// Tests for a lock by opening the file for exclusive write. The low 16 bits of the HRESULT
        /// give the Win32 error code, where 32 is a sharing violation and 33 is a lock violation.
        /// Any other failure, or a successful open, reports the file as not locked.
        /// </summary>
        public static bool IsFileLocked(string file)
        {
            try
            {
                using (File.Open(file, FileMode.Open, FileAccess.Write, FileShare.None)) { }
            }
            catch (IOException e)
            {
                int errorCode = Marshal.GetHRForException(e) & 65535;
                return errorCode == 32 || errorCode == 33;
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes one archive named wmds_ followed by the current time in yyyyMMdd_HHmmss format.
        /// Files still held open, such as the active log, are neither zipped nor deleted.
        /// </summary>
        private void ZipFiles(string path, bool deleteFile = false, string password = "", string comment = "")
        {

            var filepath = path + "\\wmds_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip";

            ArrayList files;
            using (var zip = new Ionic.Zip.ZipFile())
            {
                if (password != null && password != string.Empty)
                    zip.Password = password;
                if (comment != null && comment != "")
                    zip.Comment = comment;
                // The pattern *.txt* also matches names with text after .txt, and paths containing
                // .zip are excluded so archives are never re-zipped.
                files = GetFiles(path, "*.txt*", ".zip");
                foreach (string file in files)
                {
                    if (!IsFileLocked(file))
                    {
                        // An empty directory path in the archive places each log at the archive
                        // root.
                        zip.AddFile(file, string.Empty);
                    }
                }
                zip.Save(filepath);
            }
            
            if (deleteFile)
            {
                foreach (string file in files)
                {
                    try
                    {
                        // The lock is checked again after saving, so a file that became locked
                        // after being zipped is kept. Each delete failure is logged without
                        // stopping the loop.
                        if (!IsFileLocked(file))
                        {
                            File.Delete(file); //删除原始文件  
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Cannot delete log -" + file, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Called once from timerEvnInit_Tick. It subscribes this form to both servers' events and
        /// then arms the one-shot timers that start them.
        /// </summary>
        private void Setting_SettingUpdated()
        {
            WMDSSetting.GetInstance();
            BroadcastServer_Init();
            DeploymentServer_Init();
            // The broadcast timer has a 20 ms interval. The deployment timer has no interval set,
            // so it uses the WinForms default of 100 ms.
            timerStartBroadcastServer.Enabled = true;
            timerStartDeploymentServer.Enabled = true;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // Exits the whole application, so any other open forms or message loops do not
                // keep the process alive after the main form closes.
                Application.Exit();
            }
            catch (Exception ex)
            {
                log.Warn("MainForm_FormClosed() error", ex);
            }
        }

        private void MDSServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The closing flag is raised before CloseSystem runs so other code can see that
            // shutdown is in progress. If CloseSystem refuses, the flag is cleared and the close
            // is cancelled.
            WMDSCashe.WMDSClosing = true;
            if (!MainFormHelper.CloseSystem(this))
            {
                WMDSCashe.WMDSClosing = false;
                e.Cancel = true;
                return;
            }
        }

        #endregion

        #region 2、Background timer work

        #region Timer - Tick

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            WindowHelper.Active(Handle);
        }

        private void timerStartBroadcastServer_Tick(object sender, EventArgs e)
        {
            // Each server timer disables itself on its first tick, so it starts its server once
            // for each time it is armed.
            timerStartBroadcastServer.Enabled = false;
            BroadcastServer_Start();
        }

        private void timerStartDeploymentServer_Tick(object sender, EventArgs e)
        {
            timerStartDeploymentServer.Enabled = false;
            DeploymentServer_Start();
        }

        /// <summary>
        /// Runs the deferred start-up once; the timer is disabled in the second try block. Saving
        /// info data is in its own try block, so a save failure does not stop start-up.
        /// </summary>
        private void timerEvnInit_Tick(object sender, EventArgs e)
        {
            try
            {
                DorriLor.commons.help.file.setting.AbstractXMLSetting<WMDSInfoData>.GetInstance().SaveWMDSInfoData();
            }
            catch (Exception ex)
            {
                log.Warn("Cannot save WMDS-Info-Data", ex);
            }
            try
            {
                timerEvnInit.Enabled = false;

                WebLogClient.GetInstance().Start();

                // Clearing the splash flag and waiting for the splash to close keeps it from
                // covering the main window brought to the front next.
                ProgramCore._bSplashEnabled = false;
                other.SplashForm.WaitClosed();
                other.LogForm.GetInstance().StartLogUI();
                WindowHelper.SetForegroundWindow(Handle);
                // When local customization is not kept, files are cleared and the application
                // restarts at once. The registration, network and server steps below then run in
                // the new process.
                if (RestartForFirstRun())
                {
                    Application.Restart();
                    return;
                }

                // The registration dialog opens when the key allows at most one device, and again
                // if the current key's register date has expired. Both conditions can hold, so it
                // may open twice.
                if (WMDSCustomerKeyHelper.GetMaximumDeviceAllowed() <= 1)
                {
                    panMainToolbar.btnRegistration_Click(null, null);
                }

                WMDSCustomerKey key = WMDSCustomerKeyHelper.GetCurrentWMDSCustomerKey();
                if (key != null && key.IsExpired(WMDSCustomerKey.DateType.Register))
                {
                    panMainToolbar.btnRegistration_Click(null, null);
                }
                bool ShowNetworkSetting = WMDSSetting.GetInstance().ShowDialogAtStartup;
                string[] Deploy_Restart = GetAutoRestartSetting();
                // The network dialog opens at start-up only when the setting asks for it and no
                // auto-restart line is active. A missing WMDS_Deploy.txt yields an empty array, so
                // the dialog shows; a first field starting with Disable also shows it.
                if (ShowNetworkSetting)
                {
                    if (Deploy_Restart.Length < 1 || Deploy_Restart[0].StartsWith("Disable"))
                    {
                        this.ShowNetworkSetting();
                    }
                }
                Setting_SettingUpdated();
                panMainToolbar.Visible = true;
                WebLogClient.GetInstance().SendStartedEvent();

                // The servers are set up before the toolbar is shown and the started event is
                // sent.
                ProgramCore.SetWorkingSet();
                // Two or more fields in the deploy line hand the whole array to RunRestart;
                // otherwise memory protection mode is enabled instead.
                if (Deploy_Restart.Length > 1)
                {
                    panMainToolbar.RunRestart(Deploy_Restart);
                }
                else
                    panMainToolbar.EnableMemoryProtectionMode();
            }
            catch (Exception ex)
            {
                log.Warn("There is ex on timerEvnInit_Tick()", ex);
            }

        }

        /// <summary>
        /// The preferences-access check gates the dialog, so users without that permission skip the
        /// startup network settings.
        /// </summary>
        private void ShowNetworkSetting()
        {
            if (OptionSecurityAskHelper.btnOpenPreferencesEnabled())
            {
                option.OptionNetworkDialog dialog
                    = new option.OptionNetworkDialog();
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns the first line of WMDS_Deploy.txt split on '|'. For example "a|b" gives two
        /// fields, which triggers RunRestart. An empty file gives one empty field: that suppresses
        /// the network dialog but is too short for a restart.
        /// </summary>
        private static string[] GetAutoRestartSetting()
        {
            String[] Deploy_RESTART = new String[0];
            string path = WMDSFilePath.GetWMDSDataPath() + "/WMDS_Deploy.txt";
            if (File.Exists(path))
            {
                string[] allLines = File.ReadAllText(path).Split(new Char[] { '\n' });
                Deploy_RESTART = allLines[0].Split(new Char[] { '|' });
            }
            return Deploy_RESTART;
        }

        /// <summary>
        /// Returns true after clearing files for update when local customization settings are not
        /// kept; the caller is responsible for restarting.
        /// </summary>
        private bool RestartForFirstRun()
        {
            if (!WMDSSettingHelper.KeepYourLocalCustomizationSettings())
            {
                WMDSFilePath.ClearForUpdate();
                m_bRestartForFirstRun = true;
                return true;
            }
            return false;
        }

        #endregion

        #region Exit menu Click

        private void muiExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu still goes through the
            // CloseSystem confirmation.
            Close();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            Show();
        }

        #endregion

        #endregion

        #region 4、BroadcastServer related methods

        #region BroadcastServer_Init

        /// <summary>
        /// Subscribes to the singleton server's events. The form's handlers forward only stop and
        /// failure to the toolbar.
        /// </summary>
        private void BroadcastServer_Init()
        {
            BroadcastServer server = BroadcastServer.GetInstance();
            server.BroadcastServerChanged += BroadcastServerChanged;
            server.BroadcastServerStopped += BroadcastServerStopped;
            server.BroadcastServerFailed += BroadcastServerFailed;
        }

        #endregion

        #region BroadcastServer_Start

        /// <summary>
        /// Does nothing while the server is busy, so arming the timer again does not start a second
        /// broadcast.
        /// </summary>
        public void BroadcastServer_Start()
        {
            BroadcastServer server = BroadcastServer.GetInstance();
            if (server.IsBusy()) return;

            var setting = WMDSSetting.GetInstance();
            string deploymentServerIP = setting.DeploymentServerIP;
            int deploymentServerPort = setting.DeploymentServerPort;
            // The broadcast pack is built from the deployment server's IP and port, not the
            // broadcast settings; it advertises the deployment endpoint.
            BroadcastPack broadcastPack = BroadcastPackHelper.GetBroadcastPack(
                deploymentServerIP, deploymentServerPort);

            bool isBroadcastEnabled = setting.BroadcastEnabled;
            string serverLocationIP = setting.GetBroadcastLocationIP();
            int serverLocationPort = setting.BroadcastServerPort;
            int serverIntervalValue = setting.GetBroadcastServerIntervalValue();

            if (isBroadcastEnabled && setting.BroadcastServerPort > 0
                                   && !IpHelper.IsNullOrEmpty(serverLocationIP))
            {
                server.Start(broadcastPack,
                             serverLocationIP, serverLocationPort, 0, serverIntervalValue);

                panMainToolbar.SetBroadcastLocationStatus(serverLocationIP);
            }
            else
            {
                panMainToolbar.SetBroadcastLocationStatus("0.0.0.0");
            }
        }

        #endregion

        #region BroadcastServerStopped

        /// <summary>
        /// A normal stop and a failure are shown identically as a broadcast error on the toolbar.
        /// </summary>
        private void BroadcastServerStopped(object sender, RunWorkerCompletedEventArgs e)
        {
            panMainToolbar.SetBroadcastLocationError(true);
        }

        #endregion

        #region BroadcastServerFailed

        private void BroadcastServerFailed(object sender, RunWorkerCompletedEventArgs e)
        {
            panMainToolbar.SetBroadcastLocationError(true);
        }

        #endregion

        #region BroadcastServerChanged

        private void BroadcastServerChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        #endregion
        
        #endregion

        #region 5、DeploymentServer realted methods

        #region DeploymentServer_Init

        /// <summary>
        /// Subscribes to the singleton deployment server's events. Device data arrives through
        /// OnDeploymentServerChanged.
        /// </summary>
        private void DeploymentServer_Init()
        {
            DeploymentServer deploymentServer = DeploymentServer.GetInstance();
            deploymentServer.OnDeploymentServerChanged += OnDeploymentServerChanged;
            deploymentServer.OnDeploymentServerStopped += OnDeploymentServerStopped;
            deploymentServer.OnDeploymentServerFailed += OnDeploymentServerFailed;
        }

        #endregion

        #region DeploymentServer_Start

        public void DeploymentServer_Start()
        {
            DeploymentServer deploymentServer = DeploymentServer.GetInstance();
            WMDSSetting setting = WMDSSetting.GetInstance();

            if (deploymentServer.IsBusy()) return;
            if (setting.DeploymentServerPort > 0
                && !IpHelper.IsNullOrEmpty(setting.DeploymentServerIP))
            {
                deploymentServer.Start(setting.DeploymentServerPort);
                panMainToolbar.SetDeploymentServerStatus(
                    setting.DeploymentServerIP, setting.DeploymentServerPort);
            }
            else
            {
                panMainToolbar.SetDeploymentServerStatus(
                    "0.0.0.0", 0);
            }
        }

        #endregion

        #region OnDeploymentServerChanged

        /// <summary>
        /// Walks result, user state, pack and device in turn. The first null is logged with the
        /// server and result, and the event is dropped.
        /// </summary>
        private void OnDeploymentServerChanged(DeploymentServer deploymentServer, ReceivingChangedResult result)
        {
            if (deploymentServer == null)
            {
                log.Warn("[null]The deploymentServer is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }
            if (result == null)
            {
                log.Warn("[null]The result is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }
            DeploymentUserState deploymentUserState = result.DeploymentUserState;
            if (deploymentUserState == null)
            {
                log.Warn("[null]The deploymentUserState is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }

            DeploymentPack deploymentPack = deploymentUserState.DeploymentPack;
            if (deploymentPack == null)
            {
                log.Warn("[null]The deploymentPack is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }
            TransDevice transDevice = deploymentPack.GetTransDevice();
            if (transDevice == null)
            {
                log.Warn("[null]The transDevice is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }

            // Every received pack carrying a device refreshes the toolbar first, whatever its data
            // type. Types other than TransDevice and Disconnected get only this refresh.
            do_DeviceConneced(transDevice, deploymentServer, result);

            switch (deploymentPack.TransDataType)
            {
                case TransDataType.TransDevice:
                    do_DeviceTransDevice(transDevice, deploymentServer, result);
                    break;
                case TransDataType.Disconnected:
                    do_DeviceDisconnected(deploymentServer, result);
                    break;
            }

            // A full collection is forced after each processed event.
            GC.Collect();
        }

        #endregion

        #region do_DeviceConneced

        /// <summary>
        /// A device with an empty UID is logged and not shown. Toolbar errors are caught here, so
        /// OnDeploymentServerChanged still reaches its type switch.
        /// </summary>
        private void do_DeviceConneced(TransDevice transDevice, DeploymentServer deploymentServer, ReceivingChangedResult result)
        {
            if (transDevice == null) return;
            string deviceUID = transDevice.DeviceUID;

            if (string.IsNullOrEmpty(deviceUID))
            {
                log.Warn("[" + deviceUID + "]The deviceUID is null on OnDeploymentServerChanged(" +
                         "deploymentServer=" + deploymentServer + ",result=" + result + ")");
                return;
            }

            log.Debug("[" + deviceUID + "]OnDeploymentServerChanged(transDevice=" + transDevice +
                      ")");

            try
            {
                panMainToolbar.UpdateTransDevice(transDevice);
            }
            catch (Exception ex)
            {
                log.Error("[" + deviceUID + "]do_DeviceConneced error", ex);
            }
        }

        #endregion

        #region do_DeviceTransDevice


        /// <summary>
        /// If the helper builds a pending task for the newly connected device, that task and its
        /// device list are added to the status dialog and nothing else is done. Otherwise the
        /// stored device info is checked for an edited custom name.
        /// </summary>
        private void do_DeviceTransDevice(TransDevice transDevice, DeploymentServer deploymentServer, ReceivingChangedResult result)
        {
            if (transDevice == null) return;

            DeployDeviceStatusTemp deployDeviceStatus
                = TaskCacheStatusHelper.NewTaskForTaskCacheStatusAtConnected(
                    transDevice);
            if (deployDeviceStatus != null)
            {
                Task task = deployDeviceStatus.Task;
                List<TaskDevice> taskDeviceList = deployDeviceStatus.TaskDeviceList;
                try
                {
                    TaskStatusManagerDialog.GetInstance().AddTask(task, taskDeviceList, true);

                }
                catch (Exception ex)
                {
                    log.Error("AddTask error", ex);
                }
                return;
            }
            else
            {
                //檢查修改 DeviceCustomName
                string deviceUID = transDevice.DeviceUID;
                // Devices with no stored task device info have nothing to sync and are ignored.
                TaskDeviceInfo taskDeviceInfo
                    = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(deviceUID);
                if (taskDeviceInfo == null)
                {
                    return;
                }

                bool isEdited = false;
                // The stored edited name wins. If the device reports "A" while the stored edit is
                // "B", the names differ, so the device info is re-added to push "B". Matching
                // names return without changes.
                if (!transDevice.EqualsDeviceCustomName(
                    taskDeviceInfo.EditDeviceCustomName))
                {
                    log.Debug("[" + deviceUID + "]Update deviceCustomName[" +
                              transDevice.DeviceCustomName + "] to " +
                              taskDeviceInfo.EditDeviceCustomName);
                    isEdited = true;
                }
                if (!isEdited)
                {
                    return;
                }

                TaskStatusManagerHelper.AddTaskDeviceInfo(transDevice, taskDeviceInfo);
                return;
            }
        }

        #endregion

        #region do_DeviceDisconnected

        /// <summary>
        /// Disconnect handling only forces a collection; the toolbar has already been refreshed by
        /// do_DeviceConneced.
        /// </summary>
        private void do_DeviceDisconnected(DeploymentServer deploymentServer, ReceivingChangedResult result)
        {
            GC.Collect();
        }

        #endregion

        #region OnDeploymentServerStopped

        /// <summary>
        /// Stop and failure both mark the deployment server as errored on the toolbar.
        /// </summary>
        private void OnDeploymentServerStopped(DeploymentServer deploymentServer, ReceivingCompletedResult result)
        {
            panMainToolbar.SetDeploymentServerError(true);
        }

        #endregion

        #region OnDeploymentServerFailed

        private void OnDeploymentServerFailed(DeploymentServer deploymentServer, ReceivingCompletedResult result)
        {
            panMainToolbar.SetDeploymentServerError(true);
        }

        #endregion

        #endregion

        /// <summary>
        /// Disposing components also disposes the three timers created with it as container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The toolbar, docked Fill, is added before the title panel, docked Top. The title docks
        /// first and the toolbar fills only the area below it. timerEvnInit is not enabled here;
        /// MainForm_Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panTitle = new DevComponents.DotNetBar.PanelEx();
            this.labTitle = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.timerStartDeploymentServer = new System.Windows.Forms.Timer(this.components);
            this.timerEvnInit = new System.Windows.Forms.Timer(this.components);
            this.timerStartBroadcastServer = new System.Windows.Forms.Timer(this.components);
            this.panMainToolbar = new WMDS.core.form.main.MainToolbarPanel();
            this.panTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTitle
            // 
            this.panTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.panTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panTitle.Controls.Add(this.labTitle);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(794, 49);
            this.panTitle.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panTitle.Style.BackColor2.Color = System.Drawing.Color.Gray;
            this.panTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTitle.Style.GradientAngle = 90;
            this.panTitle.TabIndex = 6;
            // 
            // labTitle
            // 
            this.labTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTitle.Font = new System.Drawing.Font("Segoe UI Symbol", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTitle.Location = new System.Drawing.Point(7, 4);
            this.labTitle.Name = "labTitle";
            this.labTitle.ReflectionEnabled = false;
            this.labTitle.Size = new System.Drawing.Size(523, 39);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "<b><font color=\"#B02B2C\" size=\"+2\">Wireless</font><font size=\"-2\"> Mobile Deployment" +
    " System</font></b>";
            // 
            // timerStartDeploymentServer
            // 
            this.timerStartDeploymentServer.Tick += new System.EventHandler(this.timerStartDeploymentServer_Tick);
            // 
            // timerEvnInit
            // 
            this.timerEvnInit.Interval = 50;
            this.timerEvnInit.Tick += new System.EventHandler(this.timerEvnInit_Tick);
            // 
            // timerStartBroadcastServer
            // 
            this.timerStartBroadcastServer.Interval = 20;
            this.timerStartBroadcastServer.Tick += new System.EventHandler(this.timerStartBroadcastServer_Tick);
            // 
            // panMainToolbar
            // 
            this.panMainToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMainToolbar.Location = new System.Drawing.Point(0, 49);
            this.panMainToolbar.Name = "panMainToolbar";
            this.panMainToolbar.Size = new System.Drawing.Size(794, 523);
            this.panMainToolbar.TabIndex = 7;
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(794, 572);
            this.Controls.Add(this.panMainToolbar);
            this.Controls.Add(this.panTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDSServerForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
