/*
 * Starts the desktop application and manages its lifetime. Run sets up logging, shows a splash
 * form on a BackgroundWorker thread and waits for it to appear. It then loads settings and
 * registration and runs the main form's message loop on the calling thread. IsRan enforces a
 * single instance by holding an exclusive lock file in the system temp folder, and brings an
 * existing window forward when that lock fails. The other static helpers act only in ClickOnce
 * network deployments: they update the uninstall entry or, given a -u argument, uninstall and wait
 * for it to finish.
 */
using log4net;
using DorriLor.commons.help;
using DorriLor.help;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WMDS.core.form;
using WMDS.core.form.other;
using WMDS.core.setting.help;
using WMDS.info;
using MidaNor.core.log;
using WMDSProductCoreLib;

namespace WMDS
{
    public class ProgramCore
    {
       

        private static readonly ILog log = LogManager.GetLogger(typeof(ProgramCore));

        /// <summary>
        /// WMDSProductFactory reads its product getters from this field. While it is null, those
        /// getters return fallback values and log a warning.
        /// </summary>
        public static IWMDSProductInfo s_WMDSProductInfo = null;

        public static bool _bSplashEnabled = true;

        public static MainForm _MainForm = null;

        public static bool _IsDesignMode = true;

        /// <summary>
        /// Exclusive handle on the instance lock file. IsRan opens it once and keeps it open, so no
        /// other process can open the same file.
        /// </summary>
        private static FileStream mFileStream = null;

        /// <summary>
        /// The log folder is the Log subfolder of the WMDS data folder. Resolving that folder goes
        /// through WMDSSetting.GetInstance(), so logging depends on the setting being readable.
        /// </summary>
        private void init_log()
        {
            string ex_log_path = WMDSFilePath.GetLogPath();
            string log_xml_path = "wmds";
            LogManagerEx.GetInstance().Configure(ex_log_path, log_xml_path);
        }

        public void Run()
        {
            try
            {
                _IsDesignMode = false;

                //for log4net
                this.init_log();
                log.Info("Start WMDS...");
                WMDSReportLib.core.help.PdfSetupHelper.Init();

                
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");

                log.Debug("Check update at Startup");
                UpdateDisplayIcon();


                log.Debug("Run BackgroundWorker");
                BackgroundWorker _BW = new BackgroundWorker();
                _BW.WorkerSupportsCancellation = true;

                log.Debug("Run BackgroundWorker_1");
                _BW.DoWork += new DoWorkEventHandler(_BW_DoWork);

                log.Debug("Run BackgroundWorker_2");
                // Under Mono the first thread to make a WinForms synchronization context owns every
                // later one's marshaling; it must be this thread, not the splash form's.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The argument 0 is passed to DoWork, but _BW_DoWork never reads it.
                _BW.RunWorkerAsync(0);              //Call Splash form

                log.Debug("Run BackgroundWorker_3");
                // The start-up work begins once the splash form has appeared (at most 10 s): under
                // Mono, forms built on two threads at once crash the text layout.
                SplashForm.s_Displayed.WaitOne(10000);             //Wait Splash form be displayed


                log.Debug("Init()");
                WMDSSettingHelper.Init();

                log.Debug("UpdateRegister()");
                WMDSRegisterHelper.UpdateRegister();

                log.Debug("Run MainForm");
                _MainForm = new MainForm();
                _MainForm.Focus();

                // Blocks until the main form closes. All of start-up sits inside this try, so any
                // failure up to here is logged and Run returns without rethrowing.
                Application.Run(_MainForm);
            }
            catch (Exception e)
            {
                log.Error("Application.Run() Error!!", e);
            }

        }

        /// <summary>
        /// Runs on the worker thread. It names the thread, then shows the splash modally, which
        /// blocks this thread until the splash closes, and then disposes it.
        /// </summary>
        private void _BW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A thread name can be set only once, so the pooled thread is named only when it
                // has no name yet.
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "ProgramThread";
                }
            }
            catch (Exception ex)
            {
                //已經有設定過，會有 Exception
                log.Error("_BW_DoWork() Error!!", ex);
            }

            try
            {

                log.Info("Run _BW_DoWork()");
                SplashForm s = new SplashForm();
                s.ShowDialog();
                s.Dispose();
            }
            catch (Exception ex1)
            {
                log.Error("SplashForm Error!!", ex1);
            }
        }

        /// <summary>
        /// Returns true only when opening the lock file throws, as happens while another process
        /// holds it; that path also activates a window titled with the app name. The first
        /// successful call creates the lock and returns false. Later calls in the same process find
        /// mFileStream set, activate the window and also return false.
        /// </summary>
        public static bool IsRan()
        {
            string appName = null;
            try
            {
                Thread.Sleep(10);
                appName = WMDSProductFactory.GetAppName();
                if (mFileStream != null)
                {
                    IntPtr hWnd = DorriLor.help.WindowHelper.FindWindow(null, appName);
                    if (hWnd != IntPtr.Zero)
                    {
                        DorriLor.help.WindowHelper.Active(hWnd);
                    }
                    return false;
                }

                mFileStream = new FileStream(Path.GetTempPath() + "\\" + appName+".temp", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 100, FileOptions.None);
                return false;

            }
            catch (Exception e)
            {
                log.Error("IsRan() Error!!", e);
                mFileStream = null;
                IntPtr hWnd = DorriLor.help.WindowHelper.FindWindow(null, appName);
                if (hWnd != IntPtr.Zero)
                {
                    DorriLor.help.WindowHelper.Active(hWnd);
                }
                return true;
            }
        }
        /// <summary>
        /// Kills each process whose Process.ToString() text contains dfsvc after its first
        /// character. One exception ends the whole loop and is only logged.
        /// </summary>
        private static void Stop_dfsvc()
        {
            try
            {
                Process[] p = Process.GetProcesses();
                for (int i = 0; i < p.Length; i++)
                {
                    if (p[i].ToString().IndexOf("dfsvc") > 0)
                    {
                        p[i].Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Stop_dfsvc() Error!!", ex);
            }
        }

        public static bool UpdateDisplayIcon()
        {
            if (core.click_once.ClickOnceInfo.IsNetworkDeployed == false)
            {
                return false;
            }
            core.click_once.help.ClickOnceUninstallHelper.UpdateDisplayIcon(WMDSProductFactory.GetAppFullName());
            return true;
        }

        public static bool UpdateUninstallInfo()
        {
            if (!core.click_once.ClickOnceInfo.IsNetworkDeployed)
            {
                return false;
            }
            core.click_once.help.ClickOnceUninstallHelper.UpdateUnInstallInfo(WMDSProductFactory.GetAppFullName());
            return true;
        }

        /// <summary>
        /// Returns true only for a network deployment whose first argument is exactly -u, once the
        /// uninstall steps have run. Null or empty args, any other first argument, or a thrown
        /// exception give false.
        /// </summary>
        public static bool IsUninstall(string[] args)
        {
            if (core.click_once.ClickOnceInfo.IsNetworkDeployed == false)
            {
                return false;
            }
            if (args == null)
            {
                return false;
            }
            if (args.Length == 0)
            {
                return false;
            }

            try
            {
                if (args[0].Equals("-u") == false)
                {
                    return false;
                }

                WMDSFilePath.ClearForUpdate();
                core.click_once.help.ClickOnceUninstallHelper.UnInstall(WMDSProductFactory.GetAppFullName());
                WMDSRegisterHelper.Unregister();

                // Polls s_bUninstallExited every 20 ms. After 2000 polls, about 40 s, it stops
                // waiting, kills dfsvc processes and still returns true.
                int i = 0;
                do
                {
                    i++;
                    Thread.Sleep(20);
                    if (i >= 2000)
                    {
                        Stop_dfsvc();
                        return true;
                    }
                } while (core.click_once.help.ClickOnceUninstallHelper.s_bUninstallExited == false);
                Thread.Sleep(20);
                return true;
            }
            catch (Exception ex)
            {
                log.Error("IsUninstall() Error!!", ex);
            }

            return false;
        }

        /// <summary>
        /// Asks the OS to keep the working set between 260000 and 280000 bytes. Any failure is
        /// silently ignored.
        /// </summary>
        public static void SetWorkingSet()
        {
            int maxWorkingSet = 280000;
            int minWorkingSet = 260000;

            try
            {
                Process p = System.Diagnostics.Process.GetCurrentProcess();
                p.MaxWorkingSet = (IntPtr)maxWorkingSet;
                p.MinWorkingSet = (IntPtr)minWorkingSet;
            }
            catch
            {
            }
        }
    }
}
