/*
 * A Windows Forms user control that routes toolbar clicks to dialogs, task deployment and project
 * sync, and keeps the status bar's server, broadcast, device-limit, CPU and RAM values current.
 * Load applies the language texts and disables the task buttons until the shared zip worker
 * reports completion. Deploy and sync hand the selected tasks to the singleton task status manager
 * and zip worker, and clear the UI_Selected flags the lists read. One timer, timerRestart, serves
 * two modes chosen by restartByMin. In interval mode it writes a summary file and a CSV report,
 * then relaunches through restart.bat. In memory-protection mode it drops a marker file that
 * EnableMemoryProtectionMode consumes after the relaunch.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorriLor.commons.help;
using WMDS.info;
using DorriLor.commons.help.file.setting;
using log4net;
using System.Deployment.Application;
using WMDS.core.data.obj.task;
using WMDS.core.form.option;
using WMDS.core.form.other;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task.type;
using WMDS.core.system.trans.data;
using WMDS.core.form.help;
using WMDS.core.agent;
using WMDS.core.register;
using WMDS.core.form.option_security;
using WMDS.core.form.manage.device_status;
using WMDS.core.form.task;
using WMDS.core.form.barcode;
using WMDS.core.zip;
using WMDS.core.form.option_registration;
using WMDS.core.system.server.Deployment;
using DorriLor.help;
using System.Runtime;
using WMDS.core.form.task.dialog.help;
using WMDS.core.mds_adc;
using DevComponents.DotNetBar;

namespace WMDS.core.form.main
{
    /// <summary>
    /// Toolbar and status bar around MainContextPanel. It covers deploy and sync actions, the
    /// restart timers and the status values.
    /// </summary>
    public class MainToolbarPanel : UserControl
	{
        /// <summary>
        /// Hides the inherited Control.Font. Inside this class, assignments to this.Font, including
        /// the designer's in InitializeComponent, go to this auto-property through its private
        /// setter.
        /// </summary>
        public Font Font { get; private set; }

        /// <summary>
        /// One log4net logger shared by every instance. Handlers write their progress and caught
        /// exceptions here, mostly at Info and Warn level.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(MainToolbarPanel));
        /// <summary>
        /// True while the user-set interval restart is active. False means timerRestart runs the
        /// hourly memory-protection check.
        /// </summary>
        bool restartByMin = false;
        /// <summary>
        /// Minutes between memory-protection checks.
        /// </summary>
        int restartTimerInterval = 60; //分
        /// <summary>
        /// Localized "please open the deployment server" text. It stays empty until
        /// language_SettingUpdated first runs during Load.
        /// </summary>
        private string m_LanguagePleaseOpenDeploymentServer = "";

        /// <summary>
        /// Builds the controls only. Runtime setup happens in MainToolbarPanel_Load, which checks
        /// design mode first.
        /// </summary>
        public MainToolbarPanel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Runs once when the control first loads. The steps run in a fixed order inside one try
        /// block, so an exception from any step is logged and every later step is skipped.
        /// </summary>
        private void MainToolbarPanel_Load(object sender, EventArgs e)
        {
            // The designer loads the control without runtime services, so startup work is skipped.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            try
            {
                // The same language object is the sender for later SettingUpdated events, and
                // language_SettingUpdated casts the sender back to it.
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                language.SettingUpdated += new EventHandler(language_SettingUpdated);
                // One direct call applies the current texts. Later language changes arrive through
                // SettingUpdated.
                language_SettingUpdated(language, null);
                // Hides per-product toolbar items and creates the ADC and, for most products, the
                // MDS data folders.
                MainToolbarPanel_init();

                // Fills the device-limit box and its error icon from the customer key before the
                // user can act.
                UpdateMaximumDeviceAllowed();
                // Task buttons stay disabled until the zip initialisation completes.
                TaskButtonEnabled(false);

                //For deployment get file length
                WMDSAgentFileCreatingWork.InitSetupFile();

                // The completion handler is attached before InitZipFile so the completion that
                // re-enables the task buttons is not missed. With no tasks, the buttons are
                // enabled at once.
                TaskZipFileInitWorker tzWorker = TaskZipFileInitWorker.GetInstance();
                tzWorker.TaskZipFileInitWorkerRunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
                // With a non-empty list, the buttons stay disabled until the worker raises its
                // completion event.
                List<Task> taskList = TaskDAO.GetInstance().GetTaskList();
                if (taskList == null || taskList.Count == 0)
                {
                    // Called directly with null arguments. RunWorkerCompleted reads neither, so
                    // this is the same as a completed run.
                    RunWorkerCompleted(null, null);
                }
                // Runs even when the task list is empty. In that case the buttons were already
                // enabled just above.
                tzWorker.InitZipFile();

                string docURL = WMDSProductFactory.GetOnlineDocumentationURL();
                // Help Contents is hidden when there is no documentation URL.
                btnHelpContents.Visible = !string.IsNullOrEmpty(docURL);

                // Both error icons start hidden. The two Update calls then set them from the first
                // reading.
                labCupValueError.Visible = false;
                labRamValueError.Visible = false;
                UpdateCUPValue();
                UpdateRAMValue();
                // From here on timerUpdatePerformanceValue_Tick refreshes the CPU and RAM values
                // and logs the connected-device count.
                timerUpdatePerformanceValue.Enabled = true;
            }
            catch (Exception ex)
            {
                // Logged at Warn level only. The control stays loaded with whatever state the
                // steps before the failure reached.
                log.Warn("There is ex on MainToolbarPanel_Load() error", ex);
            }
        }

        /// <summary>
        /// Called once from Load, after the texts are applied. It adjusts only visibility and
        /// creates the data folders.
        /// </summary>
        private void MainToolbarPanel_init()
        {
            // These are per-product visibility rules. The ADC path is created for every product,
            // and the MDS path only when not Android-only.
            if (WMDSProductFactory.IsValderiaProduct())
            {
                // Registration is hidden for this product. Its click handler stays public and
                // still works when called directly.
                btnRegistration.Visible = false;
            }

            if (!WMDSProductFactory.IsTalvaVelProduct())
            {
                // Report an issue is shown for one product and hidden for all others.
                btnReportAnIssue.Visible = false;
            }

            if (WMDSProductFactory.IsAndroidProjectOnly())//ADC Only
            {
                // For the Android-only case the Windows-agent title and both Windows items are
                // hidden, leaving only the Android title and download under the agent menu.
                labWinTitle.Visible = false;
                btnInstallThroughUSB.Visible = false;
                btnDownloadWMDSAgent.Visible = false;
                DorriLor.commons.help.DirectoryHelper.CreateDirectory(WMDS.info.WMDSFilePath.GetADCPath());
            }
            else
            {
                DorriLor.commons.help.DirectoryHelper.CreateDirectory(WMDS.info.WMDSFilePath.GetADCPath());
                DorriLor.commons.help.DirectoryHelper.CreateDirectory(WMDS.info.WMDSFilePath.GetMDSPath());
            }
        }

        /// <summary>
        /// cc is "Enable…"/other, then the interval, then the wait time, each like "60 min".
        /// Parsing strips "min". Example: "60 min" and "5 min" give an interval of 3,600,000 ms and
        /// Tag 5. On a parse failure the interval falls back to 60 minutes and Tag to 1. Anything
        /// not starting with "Enable" switches to memory-protection mode instead.
        /// </summary>
        public void RunRestart(string[] cc)
        {
            try
            {
                // cc[0] is read here, outside the Invoke. A null or empty array throws at once and
                // is logged by the catch below.
                log.Info("restart - " + cc[0]);
                // labTimer is cleared on both paths, and the enabling branch writes the start time
                // back.
                labTimer.Text = "";
                // The prefix test is case-sensitive. A value such as "Enable " with a trailing
                // space still passes, because only the start is compared.
                if (cc[0].StartsWith("Enable"))
                {
                    // This flag selects the interval branch of timerRestart_Tick, where every tick
                    // restarts.
                    restartByMin = true;
                    log.Info("restart - IntervalTime:" + cc[1] + ", WaitTime:" + cc[2]);
                    // Timer and control updates are marshalled to the UI thread through Invoke.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        // iWaitTime receives the interval from cc[1]. iWaitTime2 below receives
                        // the wait time from cc[2].
                        int iWaitTime = 0;
                        bool isOK = int.TryParse(cc[1].Replace("min", "").Trim(), out iWaitTime);
                        // Tag is set to 1 first, so it holds an int even if a later line throws.
                        // btnTaskStateManager_Click casts it with (int).
                        timerRestart.Tag = 1; //default
                        // Example: "30 min" parses to 30, and 30 * 60 * 1000 gives 1,800,000 ms.
                        // Timer.Interval rejects values below 1, and Invoke passes such an
                        // exception back to the catch below.
                        timerRestart.Interval = isOK ? iWaitTime * 60 * 1000 : 60 * 60 * 1000;
                        if (!isOK)
                        {
                            log.Error("restart setting parse fail! [" + cc[1] + "]");
                        }
                        int iWaitTime2 = 0;
                        isOK = int.TryParse(cc[2].Replace("min", "").Trim(), out iWaitTime2);
                        // A parsed wait time replaces the default 1. btnTaskStateManager_Click
                        // later passes it to the task manager as waitTime.
                        timerRestart.Tag = isOK ? iWaitTime2 : 1;
                        if (!isOK)
                        {
                            log.Error("restart setting parse fail! [" + cc[2] + "]");
                        }
                        // The timer is enabled only after Interval is set, so the first tick comes
                        // one full interval from now.
                        timerRestart.Enabled = true;
                        btn_restart.Image = global::MidaNor.Properties.Resources.Button_RestartEnable32;
                        // The start time is shown under the restart button in the current
                        // culture's date format.
                        this.labTimer.Text = DateTime.Now.ToString(); ;
                        // A null sender makes the task manager open with manual = true, the same
                        // as the other calls from code.
                        this.btnTaskStateManager_Click(null, null);
                    }));
                }
                else
                {
                    // Any other first value, including an empty string or "Disable", lands here.
                    EnableMemoryProtectionMode();
                }
            }
            catch (Exception ex)
            {
                // Errors from either branch, including those rethrown by Invoke, are only logged.
                // The timer keeps whatever state it had reached.
                log.Error("restart error", ex);
            }
        }

        /// <summary>
        /// Switches timerRestart to the hourly memory-protection check unless the setting skips it.
        /// A WMDSReDeploy.txt left by timerRestart_Tick triggers one redeploy through the task
        /// manager. The file is deleted first so the redeploy happens only once.
        /// </summary>
        public void EnableMemoryProtectionMode()
        {
            // The flag is cleared even when the mode is skipped, so a tick from an already running
            // timer takes the memory-protection branch and returns on the skip test.
            restartByMin = false;
            // When the setting skips the mode, the timer is left as it was and no marker file is
            // checked.
            if (AbstractXMLSetting<WMDSSetting>.GetInstance().SkipMemoryProtectionMode)
            {
                return;
            }
            // This is the same path that timerRestart_Tick creates before a memory-protection
            // restart, built with a forward slash.
            string filename = WMDS.info.WMDSFilePath.GetWMDSDataPath() + "/WMDSReDeploy.txt";
            if (File.Exists(filename))
            {
                File.Delete(filename);
                log.Info("ReDeploy for memory protection mode...............................");
                // Invoke waits for the UI thread to run the task manager call before the timer
                // below is set.
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.btnTaskStateManager_Click(null, null);
                }));
            }
            // restartTimerInterval is in minutes: 60 * 60 * 1000 = 3,600,000 ms.
            timerRestart.Interval = restartTimerInterval * 60 * 1000;
            timerRestart.Enabled = true;
            // The log line records the enabled flag and the interval in milliseconds, for example
            // "True, 3600000".
            log.Info("Enable Memory Protection Mode. " + timerRestart.Enabled.ToString() + ", " + timerRestart.Interval.ToString());
        }
        /// <summary>
        /// Keeps sync, deploy and the content panel's own task buttons in one state. Each zip build
        /// disables them through here, and RunWorkerCompleted enables them again.
        /// </summary>
        private void TaskButtonEnabled(bool enabled)
        {
            btnSynchronizeProjectWithinMDS.Enabled = enabled;
            btnDeploy.Enabled = enabled;
            panMainContext.TaskButtonEnabled(enabled);
        }

        /// <summary>
        /// Handles the shared zip worker's completion event and is also called directly from Load.
        /// Sender and e are not read, so null is allowed.
        /// </summary>
        private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            TaskButtonEnabled(true);
        }

        /// <summary>
        /// The sender must be the WMDSLanguage instance. Load passes it directly, and the cast
        /// throws for any other type.
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;

            //ToolBars
            FormStringHelper.SetUIText(btnSynchronizeProjectWithinMDS, language.Features_SynchronizeProjects);
            FormStringHelper.SetUIText(btnDeploy, language.Features_Deploy);
            FormStringHelper.SetUIText(btnOpenLog, language.Features_OpenLog);
            FormStringHelper.SetUIText(btnOpenBarcode, language.Features_OpenWMDSBarcode);
            FormStringHelper.SetUIText(btnServerBarcode, language.Features_ServerBarcode);
            FormStringHelper.SetUIText(btnWiFiBarcode, language.Features_WiFiBarcode);
            FormStringHelper.SetUIText(labWinTitle, language.Agent_WIN_Title);
            FormStringHelper.SetUIText(labAndroidTitle, language.Agent_Android_Title);
            FormStringHelper.SetUIText(btnInstallWMDSAgent, language.Features_InstallWMDSAgent);
            FormStringHelper.SetUIText(btnInstallThroughUSB, language.Agent_InstallThroughUSB);
            FormStringHelper.SetUIText(btnDownloadWMDSAgent, language.Agent_DownloadWMDSAgent);
            FormStringHelper.SetUIText(btnDownloadWMDSAgentAndroid, language.Agent_DownloadWMDSAgent);

            FormStringHelper.SetUIText(btnPreferences, language.Features_Preferences);
            FormStringHelper.SetUIText(btnOption, language.Features_Preferences + "...");
            FormStringHelper.SetUIText(btnSecurity, language.Features_Security + "...");
            FormStringHelper.SetUIText(btnRegistration, language.Features_Registration + "...");

            // One product labels the help menu "About", and the rest label it "Help".
            if (WMDSProductFactory.IsValderiaProduct())
            {
                FormStringHelper.SetUIText(btnAbout, language.Help_About);
            }
            else
            {
                FormStringHelper.SetUIText(btnAbout, language.Features_Help);
            }

            FormStringHelper.SetUIText(btnHelpContents, language.Help_HelpContents);
            // The localized About text, a space, then the application name from the product
            // factory.
            FormStringHelper.SetUIText(btnAboutWMDS, language.Help_About + " " + WMDSProductFactory.GetAppName());
            FormStringHelper.SetUIText(btnReportAnIssue, language.Help_ReportAnIssue);

            //Status Bar
            FormStringHelper.SetUIText(labDeploymentServerIP, language.StatusBar_ServerIP);
            FormStringHelper.SetUIText(labBroadcastToIP, language.StatusBar_BroadcastTo);
            FormStringHelper.SetUIText(btnTaskStateManager, language.Features_TaskStatusManager);

            // This sets only the caption. The number beside it is written by
            // UpdateMaximumDeviceAllowed.
            FormStringHelper.SetUIText(labMaximumDeviceAllowed, language.StatusBarMessage_MaximumDeviceAllowed);

            // Cached because btnDeploy_Click shows it without reloading the language.
            m_LanguagePleaseOpenDeploymentServer = StringHelper.ToString(language.DeviceTableMessage_PleaseOpenDeploymentServer);


            // These are the CPU and RAM captions only. The numeric boxes are filled by
            // UpdateCUPValue and UpdateRAMValue.
            FormStringHelper.SetUIText(labCpu, language.PerformanceInfo_CpuUsage);

            FormStringHelper.SetUIText(labRam, language.PerformanceInfo_AvailableRam);

        }

        /// <summary>
        /// Called from Load and on every performance tick. Example: a reading of 95 shows the error
        /// icon, logs at Info and writes "95" in the box, while 90 exactly hides the icon because
        /// the test is strict.
        /// </summary>
        public void UpdateCUPValue()
        {

            int cpuUsage = WMDS.core.form.help.PerformanceCounterHelper.getCurrentCpuUsage();
            // Above 90 percent the error icon is shown.
            if (cpuUsage > 90)
            {
                labCupValueError.Visible = true;
                log.Info("CPU Usage:" + cpuUsage + "% to low");
            }
            else
            {
                labCupValueError.Visible = false;
                log.Info("CPU Usage:" + cpuUsage + "%");
            }
            // The box is disabled in the designer, so the value is for display only.
            txtCPUValue.Text = Convert.ToString(cpuUsage);
        }

        public void UpdateRAMValue()
        {
            // Example: 420 shows the icon and 500 exactly does not, because the test is strict.
            int availableRAM = WMDS.core.form.help.PerformanceCounterHelper.getAvailableRAM();
            // The value is shown in MB, per labRamUnit. Below 500 the error icon is shown.
            if (availableRAM < 500)
            {
                labRamValueError.Visible = true;

                log.Info("Available RAM:" + availableRAM + "% to low");
            }
            else
            {
                labRamValueError.Visible = false;

                log.Info("Available RAM:" + availableRAM + "%");
            }
            txtRamValue.Text = Convert.ToString(availableRAM);

            WMDS.core.form.help.PerformanceCounterHelper.GetUsedMemory();
        }

        /// <summary>
        /// Called from Load and after the registration dialog closes, so the limit follows any key
        /// change.
        /// </summary>
        public void UpdateMaximumDeviceAllowed()
        {
            int maximumDeviceAllowed = 0;
            // If the customer key is in error, the registration default limit is shown with the
            // error icon.
            if (WMDSCustomerKeyHelper.IsWMDSCustomerKeyError())
            {
                maximumDeviceAllowed = WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
                labMaximumDeviceAllowedError.Visible = true;
                txtMaximumDeviceAllowed.Text = Convert.ToString(maximumDeviceAllowed);
            }
            else
            {
                // When the key is valid, the limit comes from the key helper and the icon is
                // hidden.
                maximumDeviceAllowed = WMDSCustomerKeyHelper.GetMaximumDeviceAllowed();
                labMaximumDeviceAllowedError.Visible = false;
                txtMaximumDeviceAllowed.Text = Convert.ToString(maximumDeviceAllowed);
            }
        }

        /// <summary>
        /// The error icon and WMDSCashe.DeploymentServerEnabled are always kept opposite.
        /// </summary>
        public void SetDeploymentServerError(bool bError)
        {
            labDeploymentServerIPError.Visible = bError;
            WMDSCashe.DeploymentServerEnabled = !bError;
        }

        /// <summary>
        /// Shows the server address and port, then checks that the address is one of this machine's
        /// own addresses. The error state is cleared first and set again if no local address
        /// matches, so the final icon reflects both tests.
        /// </summary>
        public void SetDeploymentServerStatus(String ipString, int port)
        {
            if (IpHelper.IsNullOrEmpty(ipString))
            {
                txtDeploymentServerIP.Text = "0.0.0.0";
                WMDSCashe.DeploymentIP = "0";
                SetDeploymentServerError(true);
            }
            else
            {
                txtDeploymentServerIP.Text = ipString;
                WMDSCashe.DeploymentIP = ipString;
                // Cleared here, but it may be set again by the local-address check below.
                SetDeploymentServerError(false);

                int getIPCount = 0;
                // A null or empty list leaves the count at 0, and the server is then marked in
                // error.
                List<string> lstIPs = DorriLor.help.NetworkHelper.GetLocalIPStringList();
                if (lstIPs != null && lstIPs.Count > 0)
                {
                    foreach (string LocalIP in lstIPs)
                    {
                        // Exact string comparison. The same address written in a different form
                        // does not match.
                        if (LocalIP == ipString)
                        {
                            getIPCount++;
                        }
                    }
                }

                if (getIPCount <= 0)
                {
                    //LocalIP isnot in lstIPs, Server IP error
                    SetDeploymentServerError(true);
                }
            }


            try
            {
                // The port is shown as a plain number. On any failure the catch marks the server
                // in error, just as SetDeploymentServerError(true) would.
                txtDeploymentServerPort.Text = Convert.ToString(port);
            }
            catch (Exception ex)
            {
                log.Warn("MainToolbarPanel_SetDeploymentServerStatus() error",ex);
                labDeploymentServerIPError.Visible = true;
                WMDSCashe.DeploymentServerEnabled = false;
            }

            // Refresh invalidates and repaints the control at once, instead of waiting for the
            // next paint message.
            this.Refresh();
        }

        /// <summary>
        /// The error icon and WMDSCashe.BroadcastServerEnabled are always kept opposite.
        /// </summary>
        public void SetBroadcastLocationError(bool bError)
        {
            labBroadcastIPError.Visible = bError;
            WMDSCashe.BroadcastServerEnabled = !bError;
        }

        /// <summary>
        /// Unlike the server status, no local-address check is made, and any non-empty address
        /// clears the error.
        /// </summary>
        public void SetBroadcastLocationStatus(string ipString)
        {
            if (IpHelper.IsNullOrEmpty(ipString))
            {
                txtBroadcastIP.Text = "0.0.0.0";
                WMDSCashe.BroadcastIP = "0";
                SetBroadcastLocationError(true);
            }
            else
            {
                txtBroadcastIP.Text = ipString;
                WMDSCashe.BroadcastIP = ipString;
                SetBroadcastLocationError(false);
            }
        }

        /// <summary>
        /// Forwards to the content panel and returns its result unchanged.
        /// </summary>
        public bool UpdateTransDevice(TransDevice device)
        {
            return panMainContext.UpdateTransDevice(device);
        }

        /// <summary>
        /// Each toolbar handler from here on first asks OptionSecurityAskHelper and returns
        /// silently when the action is not allowed.
        /// </summary>
        void btnLog_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenLogEnabled())
            {
                return;
            }
            // The log form is a singleton, shown through its own ShowDialogEx.
            LogForm.GetInstance().ShowDialogEx();
            log.Info("Open log");
        }

        void btnLocationBarode_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenWMDSBarcodeEnabled())
            {
                return;
            }
            // Each click creates a new dialog, owned by this control and modal until it is closed.
            ServerBarcodeDialog dialog = new ServerBarcodeDialog();
            dialog.ShowDialog(this);
        }

        void btnWiFiBarcode_Click(object sender, System.EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenWMDSBarcodeEnabled())
            {
                return;
            }
            WiFiBarcodeDialog dialog = new WiFiBarcodeDialog();
            dialog.ShowDialog(this);
        }

        void btnInstallThroughUSB_Click(object sender, System.EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnInstallWMDSAgentEnabled())
            {
                return;
            }
            // The Android agent name is used here with ".exe".
            string desktopAgentName = WMDSProductFactory.GetProductAndroidAgentName();
            // A null name launches nothing. Otherwise CreateProcess looks for the file in the
            // agent setup folder.
            if (desktopAgentName != null)
            {
                CreateProcess(desktopAgentName + ".exe");
            }
        }

        void btnDownloadWMDSAgent_Click(object sender, System.EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnInstallWMDSAgentEnabled())
            {
                return;
            }
            // The Windows agent archive is the product's Windows agent name plus ".zip".
            string agentName = WMDSProductFactory.GetProductWindowsAgentName();
            if (agentName == null)
            {
                return;
            }
            CreateProcess(agentName + ".zip");
        }

        void btnDownloadWMDSAgentAndroid_Click(object sender, System.EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnInstallWMDSAgentEnabled())
            {
                return;
            }
            // The Android agent archive follows the same pattern as the Windows download.
            string agentName = WMDSProductFactory.GetProductAndroidAgentName();
            if (agentName == null)
            {
                return;
            }
            CreateProcess(agentName + ".zip");
        }

        void btnOption_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenPreferencesEnabled())
            { 
                return; 
            }
            // The dialog result is not read, and this handler saves nothing itself.
            WMDS.core.form.option.OptionDialog optionDialog = new WMDS.core.form.option.OptionDialog();
            optionDialog.ShowDialog(this);
        }

        void btnSecurity_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenPreferencesSecurityEnabled())
            {
                return;
            }
            WMDS.core.form.option_security.OptionSecurityDialog optionSecurityDialog = new WMDS.core.form.option_security.OptionSecurityDialog();
            // Settings are saved only when the dialog returns OK.
            if (optionSecurityDialog.ShowDialog(this) == DialogResult.OK)
            {
                // After OK the shared setting object is saved, and
                // OptionSecurityAskHelper.s_bChecked is reset to false.
                AbstractXMLSetting<WMDSSetting>.GetInstance().Save(false);
                OptionSecurityAskHelper.s_bChecked = false;
            }
        }

        /// <summary>
        /// The button is disabled while the dialog is open. The limit is refreshed afterwards
        /// because registration can change it.
        /// </summary>
        public void btnRegistration_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenPreferencesRegistrationEnabled())
            {
                return;
            }
            this.btnRegistration.Enabled = false;
            OptionRegistrationDialog optionRegistrationDialog = new OptionRegistrationDialog();
            optionRegistrationDialog.ShowDialog(this);
            UpdateMaximumDeviceAllowed();
            this.btnRegistration.Enabled = true;
        }

        /// <summary>
        /// The button is disabled while the URL is launched. Process.Start with a URL opens it
        /// through the shell's default handler.
        /// </summary>
        void btnHelpContents_Click(object sender, EventArgs e)
        {
            this.btnHelpContents.Enabled = false;
            string url = WMDSProductFactory.GetOnlineDocumentationURL();
            if (string.IsNullOrEmpty(url))
            {
                log.Warn("No OnlineDocumentationURL");
                return;
            }

            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                // Launch failures are logged, and the button is enabled again on the next line.
                log.Error("Process.Start(url="+url+") error", ex);
            }
            this.btnHelpContents.Enabled = true;
        }

        void btnAboutWMDS_Click(object sender, EventArgs e)
        {
            // Disabled while the modal About form is open and enabled again once it closes.
            this.btnAboutWMDS.Enabled = false;
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog(this);
            this.btnAboutWMDS.Enabled = true;
        }

        /// <summary>
        /// 按下工具列上的排程裝置狀態圖示時被呼叫的事件。
        /// </summary>
        /// <param name="sender">引發事件的物件。</param>
        /// <param name="e">事件的相關參數。</param>
        void btnTaskStateManager_Click(object sender, EventArgs e)
        {
            // Disabled for the whole call, so another click cannot reopen the manager while it is
            // showing.
            this.btnTaskStateManager.Enabled = false;
            log.Info("btnTaskStateManager_Click");
            try
            {
                // A full garbage collection runs before the dialog opens. Deploy, sync and
                // add-task do the same around their work.
                System.GC.Collect();
                // manual is true only for calls from code with a null sender, such as RunRestart
                // and EnableMemoryProtectionMode. Button clicks pass false.
                Boolean manual = false;
                if (sender != null)
                {
                    manual = false;
                }
                else //Call by init
                {
                    manual = true;
                }
                // Tag must be a boxed int. It is the wait time in minutes, set by RunRestart or
                // btn_restart_Click, and 1 from the designer.
                int waitTime = (int)timerRestart.Tag;
                // Example: after RunRestart with "5 min", this call receives manual = true and
                // waitTime 5. A button click with the designer Tag passes false and 1.
                TaskStatusManagerDialog.GetInstance().ShowDialogEx(manual, waitTime);
            }
            catch (Exception ex)
            {
                // A failed cast or dialog error is logged, and the button is enabled again either
                // way.
                log.Error("TaskStatusManagerDialog.GetInstance().ShowDialogEx() error", ex);
            }
            this.btnTaskStateManager.Enabled = true;
        }

        void btnReportAnIssue_Click(object sender, System.EventArgs e)
        {
            // Opens the default mail client through a mailto URI with a fixed subject line.
            this.btnReportAnIssue.Enabled = false;

            string commandLine = "mailto:" + "Developer@vendor.example" + "?subject=[WMDS Feedback]";
            try
            {
                System.GC.Collect();
                System.Diagnostics.Process.Start(commandLine);
            }
            catch (Exception ex)
            {
               log.Warn("Process.Start(command="+commandLine+") error", ex);
            }
            this.btnReportAnIssue.Enabled = true;
        }

        /// <summary>
        /// Hands the selected tasks to the zip worker to rebuild them, provided at least one task
        /// is selected.
        /// </summary>
        void btnSynchronizeProjectWithinMDS_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnSyncProjectEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string title = StringHelper.ToString(language.TaskMessage_MessageTitle);
            // The selection comes from the content panel's task list.
            List<Task> taskList = panMainContext.GetSelectedTaskList();

            if (taskList == null || taskList.Count <= 0)
            {
                string message = StringHelper.ToString(language.TaskMessage_PleaseSelectAtLeastOneTaskToDoProjectSynchronization);
                MessageBox.Show(this, message, title);
                return;
            }

            // The wait cursor covers the hand-off below and is reset at the end of this handler.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.GC.Collect();
            TaskButtonEnabled(false);
            if (taskList != null && taskList.Count > 0)
            {
                // The selection is cleared before the zip worker starts. The buttons stay disabled
                // until RunWorkerCompleted re-enables them.
                foreach (Task task in taskList)
                {
                    task.UI_Selected = false;
                }
            }
            // The whole list goes to the worker in one call. Its completion re-enables the buttons
            // disabled above.
            TaskZipFileInitWorker.GetInstance().InitZipFile(taskList);
            // Fires the task data event with a null argument, so listeners see the cleared
            // UI_Selected flags.
            TaskDAO.GetInstance().FireUpdatedDataEvent(null);
            System.GC.Collect();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Checks in a fixed order: the deployment server state, at least one selected task, no
        /// scheduled task with a past date, then device conflicts with tasks already scheduled.
        /// Only after all checks pass are the tasks reset and handed to the task status manager.
        /// </summary>
        void btnDeploy_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnDeployEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string title = StringHelper.ToString(language.TaskMessage_MessageTitle);

            // IsBusy is treated as "server is running". When it is false, deployment is refused
            // and the user is asked to open the server.
            if (!DeploymentServer.GetInstance().IsBusy())
            {
                // This is the text cached by language_SettingUpdated, so it is empty if that
                // method never ran.
                string message = this.m_LanguagePleaseOpenDeploymentServer;
                MessageBox.Show(this, message, title);
                return;
            }

            List<Task> taskList = panMainContext.GetSelectedTaskList();
            if (taskList == null || taskList.Count <= 0)
            {
                string message = StringHelper.ToString(language.TaskMessage_PleaseSelectATask);
                MessageBox.Show(this, message, title);
                return;
            }

            // This is the same singleton as taskStatusManagerDialog2 below, fetched twice.
            TaskStatusManagerDialog taskStatusManagerDialog = TaskStatusManagerDialog.GetInstance();

            if (taskList != null && taskList.Count > 0)
            {
                foreach (Task task in taskList)
                {
                    // A scheduled task whose date has already passed stops the whole deploy. Only
                    // that task is deselected, and the others keep their selection.
                    if (task.GetTaskScheduleStatusType() == TaskScheduleStatusType.On &&
                        task.TaskScheduleDate < DateTime.Now)
                    {
                        task.UI_Selected = false;
             
                        WMDSLanguage lan = AbstractXMLSetting<WMDSLanguage>.GetInstance();
                        // The message begins with the task name in brackets on its own line,
                        // followed by the localized date error.
                        string message = StringHelper.ToString("[" + task.TaskName + "]\r\n" + lan.TaskDeviceEditDialog_TaskScheduleDateError);
                        string title2 = StringHelper.ToString(lan.TaskDeviceEditDialog_TaskScheduleDateMessage);
                        MessageBox.Show(this, message, title2);
                        return;
                    }
                }
            }

            if (taskList != null && taskList.Count > 0)
            {
                foreach (Task task in taskList)
                {
                    // For a task already on schedule in the manager, each device is checked
                    // against other scheduled tasks. At most two conflicting devices are listed
                    // before the inner loop stops.
                    if (taskStatusManagerDialog.GetScheduleOn(task))
                    {
                        string message1 = StringHelper.ToString(language.TaskMessage_DeviceIDRepeatedDeploymentMessage);
                        string message2 = StringHelper.ToString(language.TaskMessage_DuplicateTasktNameMessage);
                        string message3 = StringHelper.ToString(language.TaskMessage_ContinuousDeploymentMessage);
                        string messageTotal = "";
                        string splitLine = "------------------------------------------";
                        List<string> ListTaskNames = new List<string>();

                        int NumberOfDevice = 0, UIDCount = 0;
                        // Example: devices A, B and C, where A and C are already scheduled
                        // elsewhere. A adds a block and sets UIDCount to 1, B adds nothing, and C
                        // adds a block, sets UIDCount to 2 and stops the loop.
                        foreach (TaskDevice taskDevice in task.TaskDeviceList)
                        {
                            string UIDError = "";
                            string DupTaskNames = "";
                            // Count is read without a null check, so the manager must return a
                            // list, which may be empty.
                            List<Task> listTasks = taskStatusManagerDialog.GetTaskScheduleOnForDevice(taskDevice);
                            int listTasksCount = listTasks.Count;
                            if (listTasksCount >= 1)
                            {
                                UIDError = UIDError + "[" + taskDevice.DeviceUID + "] ";
                                for (int j = 0; j < listTasksCount; j++)
                                {
                                    ListTaskNames.Add(listTasks[j].TaskName);
                                    DupTaskNames = DupTaskNames + "[" + listTasks[j].TaskName + "]\r\n";
                                }
                                // The name of the task being deployed closes each block, after the
                                // conflicting task names.
                                ListTaskNames.Add(task.TaskName);
                                DupTaskNames = DupTaskNames + "[" + task.TaskName + "]\r\n";                              
                                // Each block holds the repeated-device text and the UID, then the
                                // duplicate-name header with the names, then a dashed line.
                                messageTotal = messageTotal + message1 + "\r\n" + UIDError + "\r\n\r\n" +
                                                message2 + "\r\n" + DupTaskNames + "\r\n" + splitLine + "\r\n";
                                UIDCount++;
                            }

                            NumberOfDevice++;

                            if (UIDCount >= 2)
                            {
                                break;
                            }
                        }
                        if (messageTotal != "")
                        {
                            // The continue-or-cancel question is appended once, after all blocks.
                            messageTotal = messageTotal + "\r\n" + message3;
                            // OK accepts the warning for all tasks and skips checking the rest.
                            // Cancel aborts the deploy.
                            if (MessageBox.Show(this, messageTotal, title, MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.GC.Collect();
            if (taskList != null && taskList.Count > 0)
            {
                foreach (Task task in taskList)
                {
                    // Selection and error flags are cleared on every task being deployed.
                    task.UI_Selected = false;
                    task.TaskError = false;

                    // Scheduled tasks show the wait message with their date, and all others have
                    // their status cleared. This happens before they are handed to the manager.
                    if (task.GetTaskScheduleStatusType() == TaskScheduleStatusType.On)
                    {
                        string message = StringHelper.ToString(language.TaskMessage_TaskScheduleOnMessage);
                        task.TaskStatusMessageID = (int)TaskStatusMessageIDType.TaskConditionMessage_TaskScheduleOn;
                        // The schedule date is appended in its default string form, right after
                        // the message text.
                        task.TaskMessage = message + task.TaskScheduleDate;
                    }
                    else
                    {
                        task.TaskStatusMessageID = 0;
                        task.TaskMessage = "";
                    }
                }
            }
            // Listeners are told once, after all tasks are reset, not once per task.
            TaskDAO.GetInstance().FireUpdatedDataEvent(null);

            TaskStatusManagerDialog taskStatusManagerDialog2 = TaskStatusManagerDialog.GetInstance();
            if (taskList != null && taskList.Count > 0)
            {
                foreach (Task task in taskList)
                {
                    // The activation time is stamped per task just before AddTask.
                    task.TaskActivatedDate = DateTime.Now;
                    // Each task goes to the manager with its own device list, after its activation
                    // time is stamped.
                    taskStatusManagerDialog2.AddTask(task, task.TaskDeviceList, false);
                }
            }
            // Manual is false and the wait time is 2, independent of timerRestart.Tag.
            taskStatusManagerDialog2.ShowDialogEx(false, 2);
            System.GC.Collect();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            
        }

        /// <summary>
        /// Raised by the content panel's add-task event. Builds a new task from the current device
        /// selection and task type, then opens the edit dialog in Add mode. The device selection is
        /// cleared only when that dialog returns OK.
        /// </summary>
        void panMainContext_AddTaskClick(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnAddTaskEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string title = StringHelper.ToString(language.Features_Deploy);
            string message = "";

            //Get selection
            List<TransDevice> selectedTransDeviceList = panMainContext.GetSelectedTransDeviceList();
            // A task needs at least one selected device. MDS and ADC tasks also need a project and
            // must pass the three device checks, and any failed check ends without creating the
            // task.
            if (selectedTransDeviceList == null || selectedTransDeviceList.Count == 0)
            {
                message = StringHelper.ToString(language.DeviceTableMessage_PleaseSelectADevice);
				MessageBox.Show(this, message, title);
				return;
            }

            //Create task
            System.GC.Collect();
            // Example: project "P1" gives the task name "P1-" followed by this caption.
            string taskCaption = language.Features_Task;
            ProjectDescription pd = null;
            // The devices and the type are assigned first, so the type-specific steps below can
            // read them.
            Task task = Task.NewTask();
            //Default assign device selection
            task.AppendTaskDevice(selectedTransDeviceList);
            //Default assign project/message selection
            task.SetTaskType(panMainContext.GetTaskType());
            // Task types other than MDS, ADC and Message skip naming and checks and go straight to
            // the dialog.
            if (task.GetTaskType() == TaskType.MDS ||
                task.GetTaskType() == TaskType.ADC)
            {
                //Get project
                pd = panMainContext.GetSelectedProject();
                if (pd == null)
                {
                    message = StringHelper.ToString(language.ProjectMessage_PleaseSelectAProject);
                    MessageBox.Show(this, message, title);
                    return;
                }
                task.ProjectName = pd.ProjectName;
                task.TaskName = task.ProjectName + "-" + taskCaption;

                // The three checks each receive true and return false to stop. The order is
                // assignment to another project, then same device model, then the general-project
                // check.
                if (!TransDeviceWrongHelper.CheckSelectedDeviceHasBeenAssignedWithTheOtherProject(task, true))
                {
                    return;
                }

                if (!TransDeviceWrongHelper.CheckTransDeviceForNotSameDeviceModel(task, true))
                {
                    return;
                }

                if (!TransDeviceWrongHelper.CheckTransDeviceForGeneralProjectWhitoutRS30(task, true))
                {
                    return;
                }

            }
            else if (task.GetTaskType() == TaskType.Message)
            {
                // Message tasks take the current message text instead of a project.
                task.Message = panMainContext.GetMessage();
                // Message tasks get the fixed name "Message-" followed by the caption.
                task.TaskName = "Message-" + taskCaption;
            }
            
            TaskEditDialog taskEditDialog = new TaskEditDialog();
            taskEditDialog.SetTaskEditType(WMDS.core.form.task.type.TaskEditType.Add);
            taskEditDialog.SetTask(task);
            // On Cancel nothing below runs, and the device selection stays as it was.
            if (taskEditDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A zip is built only for tasks that use a project. The task buttons stay disabled
                // until it completes.
                if (task.IsUsedProjectDescription())
                {
                    //makeup zip file
                    TaskButtonEnabled(false);
                    TaskZipFileInitWorker.GetInstance().InitZipFile(task);
                }
                // On OK the device selection is cleared and the message box is emptied.
                if (selectedTransDeviceList != null && selectedTransDeviceList.Count > 0)
                {
                    foreach (TransDevice device in selectedTransDeviceList)
                    {
                        device.UI_Selected = false;
                    }
                }
                // Fires the device data event, so the cleared UI_Selected flags show in the device
                // list.
                TransDeviceDAO.GetInstance().FireUpdatedDataEvent(null);
                // The message text is emptied only after a task was accepted.
                panMainContext.ClearMessage();
            }
            System.GC.Collect();
        }

        /// <summary>
        /// Raised by the content panel's update-task event. It edits the current task object, which
        /// the dialog receives through SetTask.
        /// </summary>
        void panMainContext_UpdateTaskClick(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnEditTaskEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string title = StringHelper.ToString(language.Features_EditSelectedDevice);
            string message = "";

            Task task = panMainContext.GetCurrentTask();
            if (task == null)
            {
                // This text is used without StringHelper.ToString, unlike the titles.
                message = language.TaskMessage_PleaseSelectATask;
				MessageBox.Show(this, message, title);
				return;
            }
            System.GC.Collect();
            
            #region Deployment Check
            //只能編輯還沒有進行 Deployment 的排程
            if (task.UI_Deploying)
            {
                message = language.DeploymentMessage_CannotChangeDeployingTask;
				MessageBox.Show(this, message, title);
				return;
            }
            #endregion
            
            // Custom device names are refreshed before the task is edited.
            task.UpdateDeviceCustomName();

            // The dialog opens in Update mode on the same task instance. After OK the zip rebuild
            // below reads that task.
            TaskEditDialog taskEditDialog = new TaskEditDialog();
            taskEditDialog.SetTaskEditType(WMDS.core.form.task.type.TaskEditType.Update);
            taskEditDialog.SetTask(task);
            if (taskEditDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A changed project task rebuilds its zip, with the buttons disabled until
                // completion.
                if(task.IsUsedProjectDescription())
                {
                    //makeup zip file
                    TaskButtonEnabled(false);
                    // Only the edited task is rebuilt, not the whole list.
                    TaskZipFileInitWorker.GetInstance().InitZipFile(task);
                }
                
            }
        }

        /// <summary>
        /// Launches a file from the agent setup folder. It tries to create the setup files once if
        /// they are missing and launches nothing if they are still absent.
        /// </summary>
        void CreateProcess(string agentFileName)
        {
            // A null or empty name returns before the setup folder is touched.
            if (string.IsNullOrEmpty(agentFileName))
            {
                return;
            }
            if (!WMDSAgentFileCreatingWork.Exist())
            {
                // Creation is tried once, and Exist is checked again right after.
                WMDSAgentFileCreatingWork.InitSetupFile();
            }

            if (WMDSAgentFileCreatingWork.Exist())
            {
                // The path is the agent setup folder, a backslash, then the file name. The second
                // argument is passed as null.
                ProcessHelper.CreateProcess(WMDSFilePath.GetAgentSetupPath() + "\\" + agentFileName, null);
            }
        }

        void timerUpdatePerformanceValue_Tick(object sender, EventArgs e)
        {
            // Disabled during the tick so a slow update cannot overlap the next one. The interval
            // is 180,000 ms (3 minutes).
            timerUpdatePerformanceValue.Enabled = false;
            UpdateCUPValue();
            UpdateRAMValue();
            // Counts the devices whose DeviceConnected flag is true. The count is only logged.
            int c = WMDS.core.data.dao.TransDeviceDAO.GetInstance().GetTransDeviceList().Where(a => a.DeviceConnected == true).Count();
            log.Info("===== Connected device count = " + c + " ======");
            timerUpdatePerformanceValue.Enabled = true;
        }

        void timerCheckNewVersion_Tick(object sender, EventArgs e)
        {
            // One-shot: it fires once 6,000 ms (6 seconds) after creation.
            timerCheckNewVersion.Enabled = false;
            // btnPreferences is passed to the update alert as the item it is tied to.
            MidaNor.core.form.other.UpdateAvailableAlert.ShowCheckingForUpdate(btnPreferences);
        }

        void btn_restart_Click(object sender, EventArgs e)
        {
            // The dialog receives the current state. Its result is "interval|wait" in minutes, and
            // an interval of 0 turns the interval restart off.
            MidaNor.core.form.other.RestartTime frm = new MidaNor.core.form.other.RestartTime(timerRestart.Enabled, timerRestart.Interval, timerRestart.Tag.ToString());
            // When the dialog is cancelled, nothing changes.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                int eh = 0, rt = 0;
                // result[0] is the interval and result[1] the wait time, both in minutes.
                string[] result = frm.GetResult().Split('|');
                // A non-numeric interval leaves eh at 0, which turns the interval restart off.
                int.TryParse(result[0], out eh);
                if (eh == 0)
                {
                    timerRestart.Enabled = false;
                    labTimer.Text = "";
                    btn_restart.Image = global::MidaNor.Properties.Resources.Button_RestartDisable32;

                    // Rewriting Enable to Disable in the summary file makes RunRestart take the
                    // memory-protection branch. Without the file no restart was ever turned on.
                    string path = WMDSFilePath.GetWMDSDataPath() + "/WMDS_Deploy.txt";
                    if (File.Exists(path))
                    {
                        string content = File.ReadAllText(path);
                        content = content.Replace("Enable", "Disable");
                        File.WriteAllText(path, content);
                    }

                    restartByMin = false;
                    // Turning the interval restart off falls back to the hourly memory-protection
                    // check unless that check is skipped.
                    if (!AbstractXMLSetting<WMDSSetting>.GetInstance().SkipMemoryProtectionMode)
                    {
                        timerRestart.Interval = restartTimerInterval * 60 * 1000;
                        timerRestart.Enabled = true;
                    }
                }
                else
                {
                    // The timer is stopped before the new Interval and enabled again after it, so
                    // the new interval counts from now.
                    if (timerRestart.Enabled)
                    {
                        timerRestart.Enabled = false;
                    }
                    // A non-numeric wait time leaves rt at 0, and that becomes the Tag.
                    int.TryParse(result[1], out rt);
                    // Example: "30|5" gives Interval 1,800,000 ms and Tag 5. Both are set before
                    // writeDeployCount reads them.
                    timerRestart.Interval = eh * 60 * 1000;
                    timerRestart.Enabled = true;
                    timerRestart.Tag = rt;
                    this.labTimer.Text = DateTime.Now.ToString(); ;
                    btn_restart.Image = global::MidaNor.Properties.Resources.Button_RestartEnable32;

                    // The summary is written at once, so the file reflects the new interval even
                    // before a restart.
                    writeDeployCount();
                    // Set last, after the summary file is written.
                    restartByMin = true;
                }
            }
        }

        /// <summary>
        /// Fires on every timerRestart interval. When restartByMin is false it is the hourly
        /// memory-protection check and restarts only inside one clock hour. When true it is the
        /// user-set interval restart and restarts on every tick.
        /// </summary>
        void timerRestart_Tick(object sender, EventArgs e)
        {
            // The first line logs every tick, whether or not it goes on to restart.
            log.Info("timerRestart_Tick Start");
            if (!restartByMin)
            {
                // Target hour is RestartAtTime - 1, or 3 when RestartAtTime is 0. For example,
                // RestartAtTime 5 gives hour 4, and RestartAtTime 1 gives hour 0. With a 60-minute
                // interval, one hourly tick lands inside that hour.
                int time = AbstractXMLSetting<WMDSSetting>.GetInstance().RestartAtTime == 0 ? 3 : AbstractXMLSetting<WMDSSetting>.GetInstance().RestartAtTime - 1;

                // The skip setting is read on every tick, so changing it stops the check without
                // touching the timer.
                if (AbstractXMLSetting<WMDSSetting>.GetInstance().SkipMemoryProtectionMode)
                {
                    log.Info("=== SkipMemoryProtectionMode : true ===");
                    return;
                }

                // Example: with RestartAtTime 0 the target hour is 3, so a tick at 03:20 restarts
                // while ticks at 02:20 and 04:20 return.
                if (DateTime.Now.Hour != time)
                { 
                    return;
                }

                // The marker file is created before closing so that EnableMemoryProtectionMode
                // finds it after the restart and redeploys once.
                File.Create(WMDSFilePath.GetWMDSDataPath() + "/WMDSReDeploy.txt").Dispose();
                log.Info("restart for memory protection....................................");
            }

            // The parent form's Close runs first, so its closing logic decides whether the restart
            // goes ahead.
            log.Info("restart :ParentForm.Close....................................");
            // Closing can be refused. WMDSClosing stays false in that case, and the restart stops
            // here with the timer still running.
            ParentForm.Close();
            // The flag is read right after Close returns. False means the close did not go
            // through.
            if (WMDSCashe.WMDSClosing == false)
            {
                log.Info("restart :Cancel ....................................");
                return;
            }

            // Only the interval restart writes the summary and the CSV report, and it must do so
            // before the process exits.
            if (restartByMin)
            {
                // The summary is written first, then the CSV of succeeded devices.
                writeDeployCount();
                writeDeployDoneDevice();
            }

            // A one-second pause before restart.bat is launched.
            Thread.Sleep(1000);

            // restart.bat is looked up in the application base directory. It runs without a shell
            // window, and this process then exits.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "restart.bat";
            startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The batch file is started without waiting for it, and this process then exits.
            Process.Start(startInfo);
            log.Info("restart .................................... new ");
            try
            {
                // Any exception from Application.Exit is ignored.
                Application.Exit();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Called when the interval restart is set and before an interval restart. It overwrites
        /// WMDS_Deploy.txt with a header line and then one "name : done/other" line per task name.
        /// </summary>
        private void writeDeployCount()
        {
            log.Info("writeDeployCount ....................................");
            // Rows are grouped by TaskName, so tasks sharing a name share one line.
            var list = WMDS.core.data.dao.manager.TaskStatusManagerDAO.GetInstance().GetTaskStatusList().ToLookup(x => x.TaskName, x => x);
            // The first line keeps the "Enable | N min | M min" shape that RunRestart splits into
            // cc[0..2]. Interval is in ms, so 3,600,000 / 60 / 1000 = 60 gives "Enable | 60 min |
            // 5 min". It must be called after timerRestart.Interval and Tag hold the new values.
            string content = "Enable | " + (timerRestart.Interval / 60 / 1000).ToString() + " min | " + (int)timerRestart.Tag + " min\n";
            // Groups follow the lookup's first-seen order of task names.
            foreach (var item in list)
            {
                // Per task, done counts only TransferSucceeded rows, and the second number is
                // every other row. For example, 10 rows with 7 succeeded writes "TaskA : 7/3". ADC
                // success states land on the second side here.
                int done = item.Where(a => a.TaskStatusMessageID == (int)TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded).Count();
                content += (item.Key + " : " + done.ToString() + "/" + (item.Count() - done).ToString() + "\n");
            }
            // The file is overwritten each time. A forward slash joins the folder and the file
            // name.
            File.WriteAllText(WMDSFilePath.GetWMDSDataPath() + "/WMDS_Deploy.txt", content);
            log.Info("writeDeployCount ....................................");
        }

        /// <summary>
        /// Writes a CSV of the device rows whose status counts as succeeded, grouped by task name,
        /// into a timestamped file in the WMDSDeploy folder.
        /// </summary>
        private void writeDeployDoneDevice()
        {
            log.Info("writeDeployDoneDevice ....................................");
            List<TaskDevice> tasks = WMDS.core.data.dao.manager.TaskStatusManagerDAO.GetInstance().GetTaskStatusList();
            log.Info("writeDeployDoneDevice tasks " + tasks.Count.ToString());
            // Grouping by TaskName means tasks that share a name share one index sequence.
            var list = tasks.ToLookup(x => x.TaskName, x => x);
            log.Info("writeDeployDoneDevice aa " + list.Count.ToString());

            // Only succeeded rows are written. The first column is "n(total)": "3(10)" is the
            // third succeeded row of a task with 10 rows.
            string content = "index(all),task name, groupName, device alias, device UID, device SN,device name,connect time, deployment start time,deployment end time,project name\n";

            foreach (var item in list)
            {
                // dueToDeviceError counts the succeeded rows of the current task and starts again
                // at 0 for each task.
                int dueToDeviceError = 0;
                foreach (var row in item)
                {
                    // IsDeploymentSucceeded decides which rows count, including the ADC success
                    // states.
                    if (IsDeploymentSucceeded((TaskStatusMessageIDType)row.TaskStatusMessageID))
                    {
                        dueToDeviceError++;
                        string connectTimeUTC = string.Empty;
                        string deviceGroupName = string.Empty;
                        // Connect time and group stay empty when the row has no TransDevice or
                        // group.
                        TransDevice tDevice = row.GetTransDevice();
                        if (tDevice != null)
                        {
                            // The connect date uses the default DateTime string form.
                            connectTimeUTC = tDevice.DeviceConnectedDate.ToString();
                            DeviceGroup dg = DeviceGroupDAO.GetInstance().GetDeviceGroupByTransDevice(tDevice);
                            if (dg != null)
                            {
                                deviceGroupName = dg.DeviceGroupName;
                            }
                        }

                        // The column order matches the header: index, task, group, alias, UID,
                        // serial, name, connect, start, end, project.
                        content += dueToDeviceError.ToString() + "(" + item.Count().ToString() + ")," +
                                    item.Key + "," +
                                    deviceGroupName + "," +
                                    row.DeviceCustomName + "," +
                                    row.DeviceUID + "," +
                                    row.SerialNumber + "," +
                                    row.DeviceName + "," +
                                    connectTimeUTC + "," +
                                    row.DeploymentStartedDate.ToString() + "," +
                                    row.DeploymentEndedDate.ToString() + "," +
                                    row.ProjectName + "\n";
                    }
                }
            }
            string path = WMDSFilePath.GetWMDSDataPath() + "/WMDSDeploy";
            // Names are timestamped to the second, so a second report within the same second
            // replaces the first.
            string filename = "WMDSDeploy_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
            // The file is written only when the folder exists or could be created. Otherwise the
            // report is logged as failed and dropped.
            if (DirectoryHelper.CreateDirectory(path))
            {
                File.WriteAllText(path + "/" + filename, content);
            }
            else
            {
                log.Error("Create folder fail -" + path);
            }
            log.Info("writeDeployDoneDevice ....................................");
        }

        /// <summary>
        /// Status IDs counted as a successful deployment in the CSV report. All others count as not
        /// done.
        /// </summary>
        bool IsDeploymentSucceeded(TaskStatusMessageIDType taskStatusMessageID)
        {
            // Example: TransferSucceeded and the four ADC success states return true, and any
            // other status returns false.
            switch (taskStatusMessageID)
            {
                case TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Container that owns the three timers, so disposing it stops and frees them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the timer container when disposing is true, then the base control and its child
        /// controls.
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
        /// timerRestart starts disabled with 3,600,000 ms (60 min) and Tag 1. Tag must stay an int
        /// because it is read with (int).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barStatusBar = new DevComponents.DotNetBar.Bar();
            this.labDeploymentServerIP = new DevComponents.DotNetBar.LabelItem();
            this.labDeploymentServerIPError = new DevComponents.DotNetBar.LabelItem();
            this.txtDeploymentServerIP = new DevComponents.DotNetBar.TextBoxItem();
            this.labDeploymentServerPort = new DevComponents.DotNetBar.LabelItem();
            this.txtDeploymentServerPort = new DevComponents.DotNetBar.TextBoxItem();
            this.labBroadcastToIP = new DevComponents.DotNetBar.LabelItem();
            this.labBroadcastIPError = new DevComponents.DotNetBar.LabelItem();
            this.txtBroadcastIP = new DevComponents.DotNetBar.TextBoxItem();
            this.labMaximumDeviceAllowed = new DevComponents.DotNetBar.LabelItem();
            this.labMaximumDeviceAllowedError = new DevComponents.DotNetBar.LabelItem();
            this.txtMaximumDeviceAllowed = new DevComponents.DotNetBar.TextBoxItem();
            this.labCpu = new DevComponents.DotNetBar.LabelItem();
            this.labCupValueError = new DevComponents.DotNetBar.LabelItem();
            this.txtCPUValue = new DevComponents.DotNetBar.TextBoxItem();
            this.labCpuUnit = new DevComponents.DotNetBar.LabelItem();
            this.labRam = new DevComponents.DotNetBar.LabelItem();
            this.labRamValueError = new DevComponents.DotNetBar.LabelItem();
            this.txtRamValue = new DevComponents.DotNetBar.TextBoxItem();
            this.labRamUnit = new DevComponents.DotNetBar.LabelItem();
            this.btnTaskStateManager = new DevComponents.DotNetBar.ButtonItem();
            this.barToolbar = new DevComponents.DotNetBar.Bar();
            this.btnSynchronizeProjectWithinMDS = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeploy = new DevComponents.DotNetBar.ButtonItem();
            this.btn_restart = new DevComponents.DotNetBar.ButtonItem();
            this.labTimer = new DevComponents.DotNetBar.LabelItem();
            this.btnOpenLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnServerBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnWiFiBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnInstallWMDSAgent = new DevComponents.DotNetBar.ButtonItem();
            this.labWinTitle = new DevComponents.DotNetBar.LabelItem();
            this.btnInstallThroughUSB = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadWMDSAgent = new DevComponents.DotNetBar.ButtonItem();
            this.labAndroidTitle = new DevComponents.DotNetBar.LabelItem();
            this.btnDownloadWMDSAgentAndroid = new DevComponents.DotNetBar.ButtonItem();
            this.btnPreferences = new DevComponents.DotNetBar.ButtonItem();
            this.btnOption = new DevComponents.DotNetBar.ButtonItem();
            this.btnSecurity = new DevComponents.DotNetBar.ButtonItem();
            this.btnRegistration = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnHelpContents = new DevComponents.DotNetBar.ButtonItem();
            this.btnAboutWMDS = new DevComponents.DotNetBar.ButtonItem();
            this.btnReportAnIssue = new DevComponents.DotNetBar.ButtonItem();
            this.labServerIP = new DevComponents.DotNetBar.LabelItem();
            this.timerUpdatePerformanceValue = new System.Windows.Forms.Timer(this.components);
            this.timerCheckNewVersion = new System.Windows.Forms.Timer(this.components);
            this.timerRestart = new System.Windows.Forms.Timer(this.components);
            this.panMainContext = new MainContextPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // barStatusBar
            // 
            this.barStatusBar.AntiAlias = true;
            this.barStatusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatusBar.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barStatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labDeploymentServerIP,
            this.labDeploymentServerIPError,
            this.txtDeploymentServerIP,
            this.labDeploymentServerPort,
            this.txtDeploymentServerPort,
            this.labBroadcastToIP,
            this.labBroadcastIPError,
            this.txtBroadcastIP,
            this.labMaximumDeviceAllowed,
            this.labMaximumDeviceAllowedError,
            this.txtMaximumDeviceAllowed,
            this.labCpu,
            this.labCupValueError,
            this.txtCPUValue,
            this.labCpuUnit,
            this.labRam,
            this.labRamValueError,
            this.txtRamValue,
            this.labRamUnit,
            this.btnTaskStateManager});
            this.barStatusBar.Location = new System.Drawing.Point(0, 523);
            this.barStatusBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barStatusBar.Name = "barStatusBar";
            this.barStatusBar.Size = new System.Drawing.Size(1404, 28);
            this.barStatusBar.Stretch = true;
            this.barStatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barStatusBar.TabIndex = 10;
            this.barStatusBar.TabStop = false;
            this.barStatusBar.Text = "bar2";
            // 
            // labDeploymentServerIP
            // 
            this.labDeploymentServerIP.BeginGroup = true;
            this.labDeploymentServerIP.Name = "labDeploymentServerIP";
            this.labDeploymentServerIP.Text = "Server IP";
            // 
            // labDeploymentServerIPError
            // 
            this.labDeploymentServerIPError.Image = global::MidaNor.Properties.Resources.Statusbar_Error16;
            this.labDeploymentServerIPError.Name = "labDeploymentServerIPError";
            // 
            // txtDeploymentServerIP
            // 
            this.txtDeploymentServerIP.Enabled = false;
            this.txtDeploymentServerIP.MaxLength = 15;
            this.txtDeploymentServerIP.Name = "txtDeploymentServerIP";
            this.txtDeploymentServerIP.Text = "0.0.0.0";
            this.txtDeploymentServerIP.TextBoxWidth = 140;
            this.txtDeploymentServerIP.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labDeploymentServerPort
            // 
            this.labDeploymentServerPort.Name = "labDeploymentServerPort";
            this.labDeploymentServerPort.Text = ":";
            // 
            // txtDeploymentServerPort
            // 
            this.txtDeploymentServerPort.Enabled = false;
            this.txtDeploymentServerPort.Name = "txtDeploymentServerPort";
            this.txtDeploymentServerPort.Text = "4668";
            this.txtDeploymentServerPort.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labBroadcastToIP
            // 
            this.labBroadcastToIP.BeginGroup = true;
            this.labBroadcastToIP.Name = "labBroadcastToIP";
            this.labBroadcastToIP.Text = "broadcast  to IP";
            // 
            // labBroadcastIPError
            // 
            this.labBroadcastIPError.Image = global::MidaNor.Properties.Resources.Statusbar_Error16;
            this.labBroadcastIPError.Name = "labBroadcastIPError";
            // 
            // txtBroadcastIP
            // 
            this.txtBroadcastIP.Enabled = false;
            this.txtBroadcastIP.MaxLength = 15;
            this.txtBroadcastIP.Name = "txtBroadcastIP";
            this.txtBroadcastIP.Text = "0.0.0.0";
            this.txtBroadcastIP.TextBoxWidth = 140;
            this.txtBroadcastIP.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labMaximumDeviceAllowed
            // 
            this.labMaximumDeviceAllowed.BeginGroup = true;
            this.labMaximumDeviceAllowed.Name = "labMaximumDeviceAllowed";
            this.labMaximumDeviceAllowed.Text = "Maximum device allowed";
            // 
            // labMaximumDeviceAllowedError
            // 
            this.labMaximumDeviceAllowedError.Image = global::MidaNor.Properties.Resources.Statusbar_Error16;
            this.labMaximumDeviceAllowedError.Name = "labMaximumDeviceAllowedError";
            // 
            // txtMaximumDeviceAllowed
            // 
            this.txtMaximumDeviceAllowed.Enabled = false;
            this.txtMaximumDeviceAllowed.MaxLength = 5;
            this.txtMaximumDeviceAllowed.Name = "txtMaximumDeviceAllowed";
            this.txtMaximumDeviceAllowed.Text = "12345";
            this.txtMaximumDeviceAllowed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumDeviceAllowed.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labCpu
            // 
            this.labCpu.BeginGroup = true;
            this.labCpu.Name = "labCpu";
            this.labCpu.Text = "CPU Usage";
            // 
            // labCupValueError
            // 
            this.labCupValueError.Image = global::MidaNor.Properties.Resources.Statusbar_Error16;
            this.labCupValueError.Name = "labCupValueError";
            // 
            // txtCPUValue
            // 
            this.txtCPUValue.Enabled = false;
            this.txtCPUValue.MaxLength = 3;
            this.txtCPUValue.Name = "txtCPUValue";
            this.txtCPUValue.Text = "0";
            this.txtCPUValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCPUValue.TextBoxWidth = 60;
            this.txtCPUValue.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labCpuUnit
            // 
            this.labCpuUnit.Name = "labCpuUnit";
            this.labCpuUnit.Text = "%";
            // 
            // labRam
            // 
            this.labRam.Name = "labRam";
            this.labRam.Text = "Available RAM";
            // 
            // labRamValueError
            // 
            this.labRamValueError.Image = global::MidaNor.Properties.Resources.Statusbar_Error16;
            this.labRamValueError.Name = "labRamValueError";
            // 
            // txtRamValue
            // 
            this.txtRamValue.Enabled = false;
            this.txtRamValue.MaxLength = 5;
            this.txtRamValue.Name = "txtRamValue";
            this.txtRamValue.Text = "0";
            this.txtRamValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRamValue.TextBoxWidth = 70;
            this.txtRamValue.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labRamUnit
            // 
            this.labRamUnit.Name = "labRamUnit";
            this.labRamUnit.Text = "MB";
            // 
            // btnTaskStateManager
            // 
            this.btnTaskStateManager.BeginGroup = true;
            this.btnTaskStateManager.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTaskStateManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTaskStateManager.Image = global::MidaNor.Properties.Resources.Statusbar_ScheduleStatusManager16;
            this.btnTaskStateManager.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnTaskStateManager.Name = "btnTaskStateManager";
            this.btnTaskStateManager.Text = "Task State Manager";
            this.btnTaskStateManager.Click += new System.EventHandler(this.btnTaskStateManager_Click);
            // 
            // barToolbar
            // 
            this.barToolbar.AntiAlias = true;
            this.barToolbar.CanAutoHide = false;
            this.barToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barToolbar.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barToolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSynchronizeProjectWithinMDS,
            this.btnDeploy,
            this.btn_restart,
            this.btnOpenLog,
            this.btnOpenBarcode,
            this.btnInstallWMDSAgent,
            this.btnPreferences,
            this.btnAbout});
            this.barToolbar.Location = new System.Drawing.Point(0, 0);
            this.barToolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barToolbar.Name = "barToolbar";
            this.barToolbar.Size = new System.Drawing.Size(1404, 41);
            this.barToolbar.Stretch = true;
            this.barToolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barToolbar.TabIndex = 9;
            this.barToolbar.TabStop = false;
            // 
            // btnSynchronizeProjectWithinMDS
            // 
            this.btnSynchronizeProjectWithinMDS.Image = global::MidaNor.Properties.Resources.Toolbar_Sync32;
            this.btnSynchronizeProjectWithinMDS.Name = "btnSynchronizeProjectWithinMDS";
            this.btnSynchronizeProjectWithinMDS.Text = "Synchronize Project within MDS";
            this.btnSynchronizeProjectWithinMDS.Click += new System.EventHandler(this.btnSynchronizeProjectWithinMDS_Click);
            // 
            // btnDeploy
            // 
            this.btnDeploy.Image = global::MidaNor.Properties.Resources.Toolbar_Deploy32;
            this.btnDeploy.Name = "btnDeploy";
            this.btnDeploy.Text = "Deploy";
            this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
            // 
            // btn_restart
            // 
            this.btn_restart.BeginGroup = true;
            this.btn_restart.Image = global::MidaNor.Properties.Resources.Button_RestartDisable32;
            this.btn_restart.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btn_restart.Name = "btn_restart";
            this.btn_restart.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labTimer});
            this.btn_restart.Text = "restart";
            this.btn_restart.Click += new System.EventHandler(this.btn_restart_Click);
            // 
            // labTimer
            // 
            this.labTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labTimer.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labTimer.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labTimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labTimer.Name = "labTimer";
            this.labTimer.PaddingBottom = 1;
            this.labTimer.PaddingLeft = 10;
            this.labTimer.PaddingTop = 1;
            this.labTimer.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labTimer.Text = "labelItem1";
            // 
            // btnOpenLog
            // 
            this.btnOpenLog.BeginGroup = true;
            this.btnOpenLog.Image = global::MidaNor.Properties.Resources.Toolbar_Log32;
            this.btnOpenLog.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnOpenLog.Name = "btnOpenLog";
            this.btnOpenLog.Text = "Open log";
            this.btnOpenLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnOpenBarcode
            // 
            this.btnOpenBarcode.AutoExpandOnClick = true;
            this.btnOpenBarcode.Image = global::MidaNor.Properties.Resources.Toolbar_Barcode32;
            this.btnOpenBarcode.Name = "btnOpenBarcode";
            this.btnOpenBarcode.PopupWidth = 292;
            this.btnOpenBarcode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnServerBarcode,
            this.btnWiFiBarcode});
            this.btnOpenBarcode.Text = "Barcode";
            // 
            // btnServerBarcode
            // 
            this.btnServerBarcode.Name = "btnServerBarcode";
            this.btnServerBarcode.Text = "Server Barcode";
            this.btnServerBarcode.Click += new System.EventHandler(this.btnLocationBarode_Click);
            // 
            // btnWiFiBarcode
            // 
            this.btnWiFiBarcode.Name = "btnWiFiBarcode";
            this.btnWiFiBarcode.Text = "WiFi Barcode";
            this.btnWiFiBarcode.Click += new System.EventHandler(this.btnWiFiBarcode_Click);
            // 
            // btnInstallWMDSAgent
            // 
            this.btnInstallWMDSAgent.AutoExpandOnClick = true;
            this.btnInstallWMDSAgent.Image = global::MidaNor.Properties.Resources.Toolbar_Setup32;
            this.btnInstallWMDSAgent.Name = "btnInstallWMDSAgent";
            this.btnInstallWMDSAgent.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labWinTitle,
            this.btnInstallThroughUSB,
            this.btnDownloadWMDSAgent,
            this.labAndroidTitle,
            this.btnDownloadWMDSAgentAndroid});
            this.btnInstallWMDSAgent.Text = "Install WMDS-Agent";
            // 
            // labWinTitle
            // 
            this.labWinTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labWinTitle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labWinTitle.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labWinTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labWinTitle.Name = "labWinTitle";
            this.labWinTitle.PaddingBottom = 1;
            this.labWinTitle.PaddingLeft = 10;
            this.labWinTitle.PaddingTop = 1;
            this.labWinTitle.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labWinTitle.Text = "CE/WM";
            // 
            // btnInstallThroughUSB
            // 
            this.btnInstallThroughUSB.Image = global::MidaNor.Properties.Resources.Toolbar_Setup16;
            this.btnInstallThroughUSB.Name = "btnInstallThroughUSB";
            this.btnInstallThroughUSB.Text = "Install through USB";
            this.btnInstallThroughUSB.Click += new System.EventHandler(this.btnInstallThroughUSB_Click);
            // 
            // btnDownloadWMDSAgent
            // 
            this.btnDownloadWMDSAgent.Image = global::MidaNor.Properties.Resources.Toolbar_Setup16;
            this.btnDownloadWMDSAgent.Name = "btnDownloadWMDSAgent";
            this.btnDownloadWMDSAgent.Text = "Download WMDS-Agent";
            this.btnDownloadWMDSAgent.Click += new System.EventHandler(this.btnDownloadWMDSAgent_Click);
            // 
            // labAndroidTitle
            // 
            this.labAndroidTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labAndroidTitle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labAndroidTitle.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labAndroidTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labAndroidTitle.Name = "labAndroidTitle";
            this.labAndroidTitle.PaddingBottom = 1;
            this.labAndroidTitle.PaddingLeft = 10;
            this.labAndroidTitle.PaddingTop = 1;
            this.labAndroidTitle.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labAndroidTitle.Text = "Android";
            // 
            // btnDownloadWMDSAgentAndroid
            // 
            this.btnDownloadWMDSAgentAndroid.Image = global::MidaNor.Properties.Resources.Toolbar_Setup16;
            this.btnDownloadWMDSAgentAndroid.Name = "btnDownloadWMDSAgentAndroid";
            this.btnDownloadWMDSAgentAndroid.Text = "Download WMDS-Agent";
            this.btnDownloadWMDSAgentAndroid.Click += new System.EventHandler(this.btnDownloadWMDSAgentAndroid_Click);
            // 
            // btnPreferences
            // 
            this.btnPreferences.AutoExpandOnClick = true;
            this.btnPreferences.Image = global::MidaNor.Properties.Resources.Toolbar_Setting32;
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOption,
            this.btnSecurity,
            this.btnRegistration});
            this.btnPreferences.Text = "Preferences";
            // 
            // btnOption
            // 
            this.btnOption.Name = "btnOption";
            this.btnOption.Text = "Preferences...";
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = global::MidaNor.Properties.Resources.Security_Security16;
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Text = "Security...";
            this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.Image = global::MidaNor.Properties.Resources.Security_Key16;
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Text = "Registration...";
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.AutoExpandOnClick = true;
            this.btnAbout.Image = global::MidaNor.Properties.Resources.Toolbar_Help32;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHelpContents,
            this.btnAboutWMDS,
            this.btnReportAnIssue});
            this.btnAbout.Text = "About";
            // 
            // btnHelpContents
            // 
            this.btnHelpContents.Image = global::MidaNor.Properties.Resources.Toolbar_OpenHelp16;
            this.btnHelpContents.Name = "btnHelpContents";
            this.btnHelpContents.Text = "Help Contents";
            this.btnHelpContents.Click += new System.EventHandler(this.btnHelpContents_Click);
            // 
            // btnAboutWMDS
            // 
            this.btnAboutWMDS.Name = "btnAboutWMDS";
            this.btnAboutWMDS.Text = "About WMDS";
            this.btnAboutWMDS.Click += new System.EventHandler(this.btnAboutWMDS_Click);
            // 
            // btnReportAnIssue
            // 
            this.btnReportAnIssue.Image = global::MidaNor.Properties.Resources.Button_ContactUs;
            this.btnReportAnIssue.Name = "btnReportAnIssue";
            this.btnReportAnIssue.Text = "Report an issue";
            this.btnReportAnIssue.Click += new System.EventHandler(this.btnReportAnIssue_Click);
            // 
            // labServerIP
            // 
            this.labServerIP.Name = "labServerIP";
            this.labServerIP.Text = "[255.255.255.255]";
            // 
            // timerUpdatePerformanceValue
            // 
            this.timerUpdatePerformanceValue.Interval = 180000;
            this.timerUpdatePerformanceValue.Tick += new System.EventHandler(this.timerUpdatePerformanceValue_Tick);
            // 
            // timerCheckNewVersion
            // 
            this.timerCheckNewVersion.Enabled = true;
            this.timerCheckNewVersion.Interval = 6000;
            this.timerCheckNewVersion.Tick += new System.EventHandler(this.timerCheckNewVersion_Tick);
            // 
            // timerRestart
            // 
            this.timerRestart.Interval = 3600000;
            this.timerRestart.Tag = 1;
            this.timerRestart.Tick += new System.EventHandler(this.timerRestart_Tick);
            // 
            // panMainContext
            // 
            this.panMainContext.BackColor = System.Drawing.Color.Gray;
            this.panMainContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMainContext.Location = new System.Drawing.Point(0, 41);
            this.panMainContext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMainContext.Name = "panMainContext";
            this.panMainContext.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panMainContext.Size = new System.Drawing.Size(1404, 482);
            this.panMainContext.TabIndex = 0;
            this.panMainContext.AddTaskClick += new System.EventHandler(this.panMainContext_AddTaskClick);
            this.panMainContext.UpdateTaskClick += new System.EventHandler(this.panMainContext_UpdateTaskClick);
            // 
            // MainToolbarPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panMainContext);
            this.Controls.Add(this.barStatusBar);
            this.Controls.Add(this.barToolbar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainToolbarPanel";
            this.Size = new System.Drawing.Size(1404, 551);
            this.Load += new System.EventHandler(this.MainToolbarPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar barStatusBar;
        private DevComponents.DotNetBar.Bar barToolbar;
        /// <summary>
        /// Deploy and sync are both switched through TaskButtonEnabled.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnDeploy;
        private DevComponents.DotNetBar.ButtonItem btnPreferences;
        /// <summary>
        /// Fills the area between the two bars. Task and device lists, selections, the task type,
        /// the message text and the add and update events all come from it.
        /// </summary>
        private MainContextPanel panMainContext;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.LabelItem labDeploymentServerIP;
        private DevComponents.DotNetBar.LabelItem labBroadcastToIP;
        private DevComponents.DotNetBar.LabelItem labDeploymentServerIPError;
        /// <summary>
        /// The IP, port, limit, CPU and RAM boxes are disabled in the designer and serve as display
        /// fields.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem txtDeploymentServerIP;
        private DevComponents.DotNetBar.LabelItem labServerIP;
        private DevComponents.DotNetBar.LabelItem labBroadcastIPError;
        private DevComponents.DotNetBar.TextBoxItem txtBroadcastIP;
        private DevComponents.DotNetBar.ButtonItem btnOpenLog;
        private DevComponents.DotNetBar.ButtonItem btnInstallWMDSAgent;
        private DevComponents.DotNetBar.LabelItem labDeploymentServerPort;
        private DevComponents.DotNetBar.TextBoxItem txtDeploymentServerPort;
        private DevComponents.DotNetBar.ButtonItem btnTaskStateManager;
        private DevComponents.DotNetBar.LabelItem labMaximumDeviceAllowed;
        private DevComponents.DotNetBar.TextBoxItem txtMaximumDeviceAllowed;
        private DevComponents.DotNetBar.LabelItem labMaximumDeviceAllowedError;
        private DevComponents.DotNetBar.ButtonItem btnOpenBarcode;
        private DevComponents.DotNetBar.ButtonItem btnOption;
        private DevComponents.DotNetBar.ButtonItem btnRegistration;
        private DevComponents.DotNetBar.ButtonItem btnSecurity;
        private DevComponents.DotNetBar.ButtonItem btnInstallThroughUSB;
        private DevComponents.DotNetBar.ButtonItem btnDownloadWMDSAgent;
        private DevComponents.DotNetBar.ButtonItem btnServerBarcode;
        private DevComponents.DotNetBar.ButtonItem btnWiFiBarcode;
        private DevComponents.DotNetBar.ButtonItem btnSynchronizeProjectWithinMDS;
        private DevComponents.DotNetBar.LabelItem labWinTitle;
        private DevComponents.DotNetBar.LabelItem labAndroidTitle;
        private DevComponents.DotNetBar.ButtonItem btnDownloadWMDSAgentAndroid;
        private DevComponents.DotNetBar.ButtonItem btnHelpContents;
        private DevComponents.DotNetBar.ButtonItem btnAboutWMDS;
        private DevComponents.DotNetBar.ButtonItem btnReportAnIssue;
        private DevComponents.DotNetBar.LabelItem labCpu;
        private DevComponents.DotNetBar.LabelItem labRam;
        private DevComponents.DotNetBar.LabelItem labCupValueError;
        private DevComponents.DotNetBar.LabelItem labRamValueError;
        /// <summary>
        /// The performance timer is started in Load and stopped during each of its own ticks.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdatePerformanceValue;
        private DevComponents.DotNetBar.TextBoxItem txtCPUValue;
        private DevComponents.DotNetBar.TextBoxItem txtRamValue;
        private DevComponents.DotNetBar.LabelItem labCpuUnit;
        private DevComponents.DotNetBar.LabelItem labRamUnit;
        /// <summary>
        /// Enabled in the designer, so it starts with the control and its tick disables it.
        /// </summary>
        private System.Windows.Forms.Timer timerCheckNewVersion;
        /// <summary>
        /// Its image switches between the enabled and disabled icons to show whether the interval
        /// restart is on.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btn_restart;
        /// <summary>
        /// Shared by both restart modes. Interval is in milliseconds, and Tag holds the wait time
        /// in minutes as a boxed int.
        /// </summary>
        private System.Windows.Forms.Timer timerRestart;
        /// <summary>
        /// Sub-item of btn_restart that shows when the interval restart was started. It is empty
        /// when the restart is off.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem labTimer;

    }
}
