/*
 * Runs the application shutdown sequence for the main window and reports whether the caller may
 * close. It first checks for a null form, then whether exit is currently allowed, then asks the
 * user to confirm, and it returns false at the first refusal before anything has been stopped.
 * Past those checks it may clear generated reports and then stops the helper processes and servers
 * and closes the task and log dialogs. After that it saves state, deletes the project cache, may
 * back up the data file and returns true. Most shutdown steps sit in their own try blocks, so a
 * failure is logged and later blocks still run.
 */
using log4net;
using System;
using System.Windows.Forms;
using WMDS.core.form;
using WMDS.core.form.manage.device_status;
using WMDS.core.form.option_security;
using WMDS.core.manage.device_status.help;
using WMDS.core.setting;
using WMDS.core.system.server.broadcast;
using WMDS.core.system.server.Deployment;
using WMDS.core.form.other;
using WMDS.info;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using WMDS.core.web_service;
using MidaNor.core.log;

namespace WMDS.core.form.help
{
    /// <summary>
    /// 程序主窗口帮助类
    /// </summary>
    public class MainFormHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MainFormHelper));

        /// <summary>
        /// 关闭系统
        /// </summary>
        public static bool CloseSystem(Form form)
        {
            log.Info("CloseSystem Start!");  
            if (form == null)
            {
                return false;
            }

            // 还有任务在进行时，无法退出
            if (OptionSecurityAskHelper.btnExitSystemEnabled() == false)
            {
                return false;
            }

            // 退出提示
            Boolean yes = DeployStatusManagerDialogHelper.TaskIsStillInProgressAreYouSureYouWantToExit(form);
            // False from the confirmation dialog cancels the shutdown while everything is still
            // running.
            if (yes == false)
            {
                log.Info("TaskIsStillInProgressAreYouSureYouWantToExit : " + yes.ToString());
                return false;
            }

            // Generated reports are deleted only when the AutoClearGeneratedReports setting is on.
            if (AbstractXMLSetting<WMDSSetting>.GetInstance().AutoClearGeneratedReports)
            {
                DirectoryHelper.Clear(WMDSFilePath.GetReportFilePath(), true);
            }

            TaskStatusManagerDialog taskStatusManagerDialog = TaskStatusManagerDialog.GetInstance();
            // wmds_Exited_scrcpy is called only when remote desktop entries exist.
            if (taskStatusManagerDialog.RemoteDesktopList.Count > 0)
            {
                  taskStatusManagerDialog.wmds_Exited_scrcpy();
            }
                     
            // 停止部署服务器
            String ret;
            // These stops share one try block, so if an earlier step throws, the steps after it in
            // this block are skipped, though the later blocks still run.
            try
            {
                //扩展关闭adb
                taskStatusManagerDialog.close_adb();
                LogManagerEx.GetInstance().SetLogUI(null);
                WMDSFilePath.ClearForClose();

                DeploymentServer.GetInstance().Stop();
                BroadcastServer.GetInstance().Stop();
                // web service client close
                WebLogClient.GetInstance().Stop();
            }
            catch (Exception e)
            {
                log.Error("Close WMDS Server error", e);
            }
        
            try
            {
                // 任务一览画面关闭
                TaskStatusManagerDialog.GetInstance().CloseDialog();
            }
            catch (Exception e)
            {
                log.Error("Close DeployStatusManagerDialog error", e);
            }

            try
            {
                // 关闭日志显示Form
                LogForm.GetInstance().CloseDialog();
            }
            catch (Exception e)
            {
                log.Error("Close LogForm error", e);
            }

            try
            {
                // 保存WMDS属性文件信息到数据库
                WMDSFilePath.ExitAndSave();
            }
            catch (Exception e)
            {
                log.Error("ExitAndSave() error", e);
            }

            // 删除临时文件夹
            ret = WMDSFilePath.GetProjectCachePath();
            try
            {
                // Waits one second before deleting the cache folder; the delete result is only
                // logged, and a failure does not stop the shutdown.
                ThreadHelper.Sleep(1000);
                Boolean deleted = DirectoryHelper.Delete(ret);
                log.Debug("Deleted " + ret + "(deleted=" + deleted.ToString() + ")");
            }
            catch (Exception e)
            {
                log.Warn("Cannot delete " + ret, e);
            }

            try
            {
                // Backup runs only when AutoBackUpWMDSData is on, ReadOnly_Backup is not 1 and
                // ReadOnly is false. The destination is a subfolder named from the current time in
                // yyyy_MM_dd_HHmmss form, so each run copies WMDSData.xml into its own folder
                // under the backup path. AutoBackUpWMDSDataSize is passed on to
                // FileHelper.BackupDirectory.
                Int32 readOnly_Backup = AbstractXMLSetting<WMDSSetting>.GetInstance().ReadOnly_Backup;
                Boolean readOnly = AbstractXMLSetting<WMDSSetting>.GetInstance().ReadOnly;
                Boolean AutoBackUpWMDSData = AbstractXMLSetting<WMDSSetting>.GetInstance().AutoBackUpWMDSData;
                Int32 AutoBackUpWMDSDataSize = AbstractXMLSetting<WMDSSetting>.GetInstance().AutoBackUpWMDSDataSize;
                if (AutoBackUpWMDSData && readOnly_Backup != 1 && readOnly == false)
                {
                    String backupDirectory = WMDSFilePath.GetBackUpFilePath();
                    String workingDirectory = WMDSFilePath.GetWMDSDataPath();
                    String now = System.DateTime.Now.ToString("yyyy_MM_dd_HHmmss");
                    String srcFile = workingDirectory + "/WMDSData.xml";
                    String destFile = backupDirectory + "/" + now + "/WMDSData.xml";
                    String destDir = backupDirectory + "/" + now;
                    FileHelper.BackupDirectory(srcFile, destFile, backupDirectory, destDir,
                        AutoBackUpWMDSDataSize, now);
                }
            }
            catch (Exception e)
            {
                log.Warn("BackupDirectory error" + e);
            }

            // Reset to 0 after the backup step, whether the backup ran, was skipped or failed.
            AbstractXMLSetting<WMDSSetting>.GetInstance().ReadOnly_Backup = 0;

            log.Info("CloseSystem Done!");
            return true;
        }
    }
}
