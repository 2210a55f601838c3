/*
 * Adjusts the product's ClickOnce uninstall entry in the registry and runs the saved uninstall.
 * UpdateUnInstallInfo swaps the rundll32 UninstallString for the application's own path with -u
 * and keeps the old value in UninstallStringOld. UnInstall later reads UninstallStringOld back and
 * starts rundll32 with it, so it depends on that earlier swap. s_bUninstallExited is the shared
 * state: false while that process runs, and true once it exits or could not be started.
 */
using System;

using System.Diagnostics;//For Process

using System.ComponentModel;//For SynchronizingObject
using Microsoft.Win32;

namespace WMDS.core.click_once.help
{
    public class ClickOnceUninstallHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(ClickOnceUninstallHelper));

        /// <summary>
        /// 更改 DisplayIcon。
        /// </summary>
        public static void UpdateDisplayIcon(string productName)
        {
            if (!ClickOnceInfo.IsNetworkDeployed)
                return;

            //DisplayIcon
            string displayIcon = ClickOnceInfo.ApplicationExePath.Replace(".appref-ms", ".ico");

            // A missing key for the product means nothing is written. The icon path is
            // ApplicationExePath with .appref-ms replaced by .ico, so ...\App.appref-ms becomes
            // ...\App.ico.
            RegistryKey key = ClickOnceRegHelper.GetClickOnceAppRegistryKey(productName);
            if (key == null)
                return;

            key.SetValue("DisplayIcon", displayIcon);

            key.Close();
            return;
        }

        /// <summary>
        /// 更改為執行自己的 Uninstall 程式。
        /// </summary>
        public static void UpdateUnInstallInfo(string productName)
        {
            if (!ClickOnceInfo.IsNetworkDeployed)
                return;

            //UninstallStringNew
            string uninstallStringNew = ClickOnceInfo.ApplicationExePath + " -u";

            RegistryKey key = ClickOnceRegHelper.GetClickOnceAppRegistryKey(productName);
            if (key == null)
                return;

            string uninstallString = (string)key.GetValue("UninstallString");
            // Only a string that still contains rundll32.exe is swapped. A second call after the
            // swap therefore leaves both values alone, and UninstallStringOld keeps the original.
            if (uninstallString.IndexOf("rundll32.exe") > -1)
            {
                key.SetValue("UninstallStringOld", uninstallString, RegistryValueKind.String);//Backup the old UninstallString.
                key.SetValue("UninstallString", uninstallStringNew);//Update the UninstallString.
            }

            key.Close();
            return;
        }

        /// <summary>
        /// 執行系統的 UnInstall 流程。
        /// </summary>
        public static bool s_bUninstallExited { get; private set; }
        /// <summary>
        /// Returns true when the rundll32 process was started or when no key exists, and false when
        /// starting it threw. The end of the process is signalled through s_bUninstallExited, not
        /// through the return value.
        /// </summary>
        public static bool UnInstall(string productName)
        {
            RegistryKey key = ClickOnceRegHelper.GetClickOnceAppRegistryKey(productName);
            if (key == null)
            {
                s_bUninstallExited = true;
                return true;//因為在 UpdateUnInstallInfo() 已經變更 Name 與 Value，為防止重複中斷，故 return。
            }

            try
            {
                s_bUninstallExited = false;

                string uninstallStringOld = (string)key.GetValue("UninstallStringOld");
                // Removes the rundll32.exe prefix because the executable is given separately as
                // FileName; the rest becomes the argument list.
                uninstallStringOld = uninstallStringOld.Replace("rundll32.exe ", "");

                Process process = new Process() {
                    StartInfo = {
                        FileName = @"C:\\Windows\\System32\\rundll32.exe",
                        Arguments = uninstallStringOld,
                        WindowStyle = ProcessWindowStyle.Normal,
                        UseShellExecute = true,
                        CreateNoWindow = false//false 則為顯示 Console，反之。
                    },
                    SynchronizingObject = ProgramCore._MainForm, 
                    EnableRaisingEvents = true
                };
                // With SynchronizingObject set to the main form and EnableRaisingEvents on, Exited
                // is raised on the form's thread.
                process.Exited += Process_Exited;//事件註冊
                process.Refresh();

                process.Start();
                return true;
            }
            catch (System.Exception se)
            {
                log.Error("Process(C:\\Windows\\System32\\rundll32.exe) Error!!", se);
            }

            s_bUninstallExited = true;
            return false;
        }
        /// <summary>
        /// Marks the uninstall as finished. If the process is still running, it is asked to close
        /// its main window, or killed when it is not responding.
        /// </summary>
        private static void Process_Exited(object sender, EventArgs e)
        {
            s_bUninstallExited = true;

            Process process = (Process)sender;
            if (!process.HasExited)
            {                
                if (process.Responding)
                {
                    process.CloseMainWindow();
                    return;
                }

                process.Kill();
            }
        }
    }
}
