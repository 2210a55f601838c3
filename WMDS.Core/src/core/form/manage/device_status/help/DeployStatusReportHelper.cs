/*
 * Writes a task status report as an Excel or PDF file under the report folder and then opens it
 * with the program the system associates with that file type. Column titles come from the current
 * language settings. Each task device is added as one row only if it passes two filters: a task
 * filter that accepts all tasks, the system-task name or one task UID, and a status filter that
 * compares the device's transfer and agent report flags with the chosen status message ID. The
 * file name carries a date-time tag so that reports made at different times get different names.
 */
using log4net;
using System;
using System.Collections.Generic;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.help;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;
using WMDSReportLib.core;
using WMDSReportLib.core.task_status;
using WMDSReportLib.core.type;

namespace WMDS.core.form.manage.device_status.help {
    public class DeployStatusReportHelper {

        private static ILog log = LogManager.GetLogger(typeof(DeployStatusReportHelper));

        /// <summary>
        /// Any type other than Excel produces a PDF. With a report folder "R" and tag "X", an Excel
        /// request writes "R\TaskStatusReport_X.xls". A null taskUID accepts devices of every task.
        /// </summary>
        public static void OpenReportFile(List<TaskDevice> taskDeviceList, ReportFileType type, string taskUID, TaskStatusMessageIDType taskStatusID) {
            String reportPath = WMDSFilePath.GetReportFilePath();
            TaskStatusReport report;

            String DateTimeTag = DorriLor.commons.help.DateHelper.GetDateTimeTag();
            if (type == ReportFileType.Excel) {
                reportPath = reportPath + "\\TaskStatusReport_" + DateTimeTag + ".xls";
                report = new TaskStatusExcelReport(reportPath);
            }
            else {
                reportPath = reportPath + "\\TaskStatusReport_" + DateTimeTag + ".pdf";
                report = new TaskStatusPdfReport(reportPath);
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            report.Title_Report = language.TaskStatusReport_TaskStatusReport;//title
            report.Title_DeviceUID = language.DeviceTable_DeviceUID;
            report.Title_DeviceName = language.DeviceTable_DeviceName;
            report.Title_SerialNumber = language.DeviceTable_SerialNumber;
            report.Title_TaskName = language.Task_TaskName;
            report.Title_Progress = language.DeviceTable_Progress;
            report.Title_DeploymentStatus = language.TaskDeviceMessage_TheStatusOfDeviceDeployment;
            report.Title_ActivatedDate = language.TaskDevice_TaskActivatedDate;
            report.Title_StartedDate = language.TaskDevice_DeploymentStartedDate;
            report.Title_EndedDate = language.TaskDevice_DeploymentEndedDate;
            report.Title_UsedTime = language.TaskDevice_DeploymentUsedTime;
            // A null or empty list adds no rows, but the method still calls OpenReport, so a
            // report with titles only can be produced.
            if (taskDeviceList != null && taskDeviceList.Count > 0) {
                foreach (TaskDevice taskDevice in taskDeviceList) {
                    if (taskDevice != null && VerifyTaskUID(taskDevice, taskUID) && VerifyTaskStatusMessageID(taskDevice, taskStatusID)) {
                        TaskStatusReportItem taskStatusReportItem = new TaskStatusReportItem();
                        taskStatusReportItem.DeviceUID = taskDevice.DeviceUID;
                        taskStatusReportItem.DeviceName = taskDevice.GetDeviceDisplayName();
                        taskStatusReportItem.DeviceSerialNumber = taskDevice.SerialNumber;
                        taskStatusReportItem.TaskName = taskDevice.TaskName;
                        taskStatusReportItem.DeploymentProgressText = taskDevice.DeploymentProgressText;
                        // An empty message becomes "..." only for devices that are not yet
                        // deployed; for deployed devices the item's message is left unset.
                        if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(taskDevice.DeploymentMessage)) {
                            if (!taskDevice.Deployed) {
                                taskStatusReportItem.DeploymentMessage = "...";
                            }
                        }
                        else {
                            taskStatusReportItem.DeploymentMessage = taskDevice.DeploymentMessage;
                        }
                        taskStatusReportItem.TaskActivatedDate = DorriLor.commons.help.DateHelper.ToStringYYYYMMDDHHMMSS(taskDevice.TaskActivatedDate);
                        taskStatusReportItem.DeploymentStartedDate = DorriLor.commons.help.DateHelper.ToStringYYYYMMDDHHMMSS(taskDevice.DeploymentStartedDate);
                        taskStatusReportItem.DeploymentEndedDate = DorriLor.commons.help.DateHelper.ToStringYYYYMMDDHHMMSS(taskDevice.DeploymentEndedDate);
                        taskStatusReportItem.DeploymentUsedTime = taskDevice.DeploymentUsedTime;
                        report.AddTaskStatusReportInfo(taskStatusReportItem);
                    }
                }
            }
            // The file is opened only if OpenReport returns true. A failure to start the viewer is
            // logged as a warning and is not rethrown.
            if (report.OpenReport()) {
                try {
                    System.Diagnostics.Process.Start(reportPath);
                }
                catch (Exception ex) {
                    log.Warn("Process.Start(" + reportPath + ") error", ex);
                }
            }
        }

        //task_uid沒選, 都合法
        //task_uid系統任務名稱:合法
        //task_uid不是null, 檢查task_uid, task_name是否相等
        private static bool VerifyTaskUID(TaskDevice taskDevice, String taskUID) {
            // The checks run in order: a null filter accepts all devices, the system-task sentinel
            // then accepts any system-task device, and only after that does the UID comparison
            // run, with devices whose TaskName is null rejected first.
            if (taskDevice == null) {
                return false;
            }
            if (taskUID == null) {
                return true;
            }
            if (taskUID.Equals(TaskTypeHelper.Task_system_name)) {
                if (TaskTypeHelper.IsSystemTask(taskDevice.GetTaskType())) {
                    return true;
                }
                return false;
            }
            if (taskDevice.TaskName == null) {
                return false;
            }
            if (taskDevice.EqualsTaskUID(taskUID)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null name accepts every device; otherwise a device needs a non-null TaskName and a
        /// non-empty TaskUID before the name comparison runs.
        /// </summary>
        private static bool VerifyTaskName(TaskDevice taskDevice, String taskName) {
            if (taskDevice == null) {
                return false;
            }
            if (taskName == null) {
                return true;
            }
            if (taskDevice.TaskName == null) {
                return false;
            }
            if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(taskDevice.TaskUID)) {
                return false;
            }
            if (taskDevice.EqualsTaskName(taskName)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All accepts every non-null device. For any other ID the device's transfer flags and
        /// agent report flags are read once and then tested against the requested ID.
        /// </summary>
        private static bool VerifyTaskStatusMessageID(TaskDevice aTaskDevice, TaskStatusMessageIDType taskStatusMessageID) {
            if (aTaskDevice == null) {
                return false;
            }
            if (taskStatusMessageID == TaskStatusMessageIDType.All) {                 
                return true;
            }
            //---------------
            //TaskMonitor部分
            //---------------
            Boolean transferSucceeded = TaskDeviceStatusHelper.IsTransferSucceeded(aTaskDevice);
            Boolean transferFailed = TaskDeviceStatusHelper.IsTransferFailed(aTaskDevice);
            TaskDeviceStatusHelper.IsTransferStopped(aTaskDevice);
            Boolean isDeploymentOtherFailed = TaskDeviceStatusHelper.IsDeploymentOtherFailed(aTaskDevice);
            //---------------
            //Agent部份
            //---------------
            Boolean isReportDeploymentSucceeded = TaskDeviceStatusHelper.IsReportDeploymentSucceeded(aTaskDevice);
            Boolean isReportDeploymentFailed = TaskDeviceStatusHelper.IsReportDeploymentFailed(aTaskDevice);
            aTaskDevice.GetTaskStatusMessageID();
            // Transfer filters require that no agent report exists, so a device with
            // transferSucceeded and isReportDeploymentSucceeded both true fails TransferSucceeded
            // but passes ADCDeploymentSucceeded. Each success group requires its failure flag to
            // be false, and each failure group requires its success flag to be false.
            switch (taskStatusMessageID) {
                case TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded:
                    if (transferSucceeded && !transferFailed && !isReportDeploymentSucceeded && !isReportDeploymentFailed) {
                        return true;
                    }
                    break;
                case TaskStatusMessageIDType.TaskStatusMessage_TransferFailed:
                    if (!transferSucceeded && transferFailed && !isReportDeploymentSucceeded && !isReportDeploymentFailed) {
                        return true;
                    }
                    break;
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                    if (isReportDeploymentSucceeded && !isReportDeploymentFailed) {
                        return true;
                    }
                    break;
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus_UpdateOSFail:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse:
                    if (!isReportDeploymentSucceeded && isReportDeploymentFailed) {
                        return true;
                    }
                    break;
            }
            //---------------
            //Others
            //---------------
            if (taskStatusMessageID == TaskStatusMessageIDType.Others) {
                if (!transferSucceeded && !transferFailed) {
                    if (isDeploymentOtherFailed) {
                        return true;
                    }
                }
            }
	        return false;
        }
    }
}
