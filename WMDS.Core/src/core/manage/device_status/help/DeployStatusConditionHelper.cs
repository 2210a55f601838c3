/*
 * Screens the devices chosen for a deployment task in two passes and records on each TaskDevice
 * whether it may take the task. GetNoErrorTaskDevice first rejects devices that have no transport
 * record, no client version or are not allowed. It updates the Task itself when the list is empty
 * or every device fails, and can notify listeners through TaskDAO. For project tasks it then
 * resets the surviving devices and hands each one to a check chosen by the project description's
 * OS type or model ID. Each check clears the device's status, applies its storage and prerequisite
 * rules, and returns 1 or 0 so the caller can sum the passing devices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.data;
using WMDS.core.device.type;
using WMDS.core.mds_adc;
using WMDS.core.data.dao;
using WMDS.core.setting;
using WMDS.core.setting.help;

namespace WMDS.core.manage.device_status.help
{
    /// <summary>
    /// Decides, per device picked for a deployment task, whether it can take the task, and stamps
    /// each failing device with an error flag, a status message ID and a localized message.
    /// </summary>
    public class DeployStatusConditionHelper
    {
        /// <summary>
        /// Shared by all methods here. Each rejection writes a Debug entry naming the device UID
        /// and the method before the error fields are set, so the log shows which rule failed.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(DeployStatusConditionHelper));

        #region Task Status

        public static Boolean ChangeNoDeviceFoundMessage()
        {
            // Returns true without reading or changing any state.
            return true;
        }

        /// <summary>
        /// Returns how many devices passed every check. Returns 0 for a null task or list, -1 for
        /// an empty list, and 0 when no device passes or the project description is missing.
        /// </summary>
        public static int GetNoErrorTaskDevice(Task task, List<TaskDevice> taskDeviceList)
        {
            // A null task returns 0 at once, so no device and no task field is touched.
            if (task == null)
            {
                return 0;
            }

            // A null list also returns 0 with nothing changed. Only an empty list marks the task
            // with 402 and returns -1 further down.
            if (taskDeviceList == null)
            {
                return 0;
            }

            // The language is fetched once per call, and every localized message set during this
            // call comes from it.
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            // The null test here repeats the one above, so only an empty list reaches this branch.
            // It is the only path that returns -1.
            if (taskDeviceList == null || taskDeviceList.Count <= 0)
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 402;
                task.TaskMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_NoDeviceFound);
                return -1;
            }

            // errorCount only decides whether listeners are notified after the first pass.
            // noErrorCount is the value returned after the first pass and is rebuilt from zero in
            // the second pass.
            int errorCount = 0;
            int noErrorCount = 0;
            // First pass: device-level checks that apply to every task type. Each failure sets
            // 402, 403 or 501 and skips the remaining checks for that device.
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                // A device with no TransDevice gets ID 402, the same ID the task gets for an empty
                // list, and is counted as an error.
                TransDevice transDevice = taskDevice.GetTransDevice();
                if (transDevice == null)
                {
                    log.Debug("[No DeviceUID]Set DeploymentError to true on " +
                        "GetNoErrorTaskDevice()" +
                        "[transDevice=null]");
                    taskDevice.DeploymentError = true;
                    taskDevice.IsSupportedCacheDeploying = false;
                    taskDevice.TaskStatusMessageID = 402;
                    taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_NoDeviceFound);
                    errorCount++;
                    continue;
                }

                // The UID is used only in the log text of the checks below.
                string deviceUID = transDevice.DeviceUID;

                //Check MDSClientVersion
                if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(transDevice.MDSClientVersion) ||
                    transDevice.MDSClientVersion.Equals("0.0.0"))
                {
                    log.Debug("[" + deviceUID + "]Set DeploymentError to true on " +
                        "GetNoErrorTaskDevice()" +
                        "[no MDSClientVersion]");
                    // An empty version and the literal "0.0.0" are both treated as having no
                    // client and give 403.
                    taskDevice.DeploymentError = true;
                    taskDevice.IsSupportedCacheDeploying = false;
                    taskDevice.TaskStatusMessageID = 403;
                    taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_NoCoreClientFound);
                    errorCount++;
                    continue;
                }

                //Check Allowed
                if (!transDevice.Allowed)
                {
                    log.Debug("[" + deviceUID + "]Set DeploymentError to true on " +
                        "GetNoErrorTaskDevice()" +
                        "[Allowed=false]");
                    // This failure takes its message from the device-table text set, not the
                    // task-condition set that the other rejections use.
                    taskDevice.DeploymentError = true;
                    taskDevice.IsSupportedCacheDeploying = false;
                    taskDevice.TaskStatusMessageID = 501;
                    taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.DeviceTableMessage_OffLineNotAllowed);
                    errorCount++;
                    continue;
                }

                //OK
                taskDevice.DeploymentError = false;
                // A passing device only has its error flag cleared here. Its message ID, message,
                // progress and IsSupportedCacheDeploying keep their earlier values until the
                // second pass resets them.
                noErrorCount++;
            }

            // When every device failed, the whole task is marked failed with ID 400. Listeners are
            // notified, and 0 is returned before any project checks run.
            if (noErrorCount <= 0)
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 400;
                task.TaskMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_DeploymentFailed);

                // This increment and the reset below never affect the return value.
                errorCount++;

                // The event is raised on the TaskDAO singleton with the task whose status fields
                // were just set.
                TaskDAO.GetInstance().FireUpdatedDataEvent(task);

                return 0;
            }
            else
            {
                // Listeners are told only when at least one device failed, so partial failures
                // still get shown.
                if (errorCount > 0)
                {
                    TaskDAO.GetInstance().FireUpdatedDataEvent(task);
                }

                errorCount = 0;
            }

            // System tasks and the task types listed below need no project checks, so the
            // first-pass count is final for them.
            if (task.IsSystemTask())
            {
                // Passing devices of these tasks keep any message ID, message and progress left
                // from earlier, because the reset is done only in the second pass.
                return noErrorCount;
            }


            // Any task type not listed here falls through to the project checks.
            switch (task.GetTaskType())
            {
                case WMDS.core.data.obj.task.type.TaskType.Message:
                case WMDS.core.data.obj.task.type.TaskType.UpdateMDSAgent:
                case WMDS.core.data.obj.task.type.TaskType.UpdateADCAgent:
                case WMDS.core.data.obj.task.type.TaskType.UpdateDeviceInfo:
                    {
                        return noErrorCount;
                    }
            }

            //取得MDSProjectDescription
            ProjectDescription projectDescription = task.GetProjectDescription();

            // Without a project description every device is marked 401, even those that passed the
            // first pass.
            if (projectDescription == null)
            {
                // Failures from the first pass are overwritten with 401 as well, so every device
                // ends with the same message.
                foreach (TaskDevice taskDevice in taskDeviceList)
                {
                    log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                        "GetNoErrorTaskDevice()" +
                        "[mdsDescription=null]");
                    taskDevice.DeploymentError = true;
                    taskDevice.IsSupportedCacheDeploying = false;
                    taskDevice.TaskStatusMessageID = 401;
                    taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_NoProjectFound);
                }
                // Unlike the case where every device fails, the task's own error fields are not
                // set and no event is raised here.
                return 0;
            }


            // Whether the project is general is read once and applies to every device in the loop.
            bool IsGeneralProject = projectDescription.IsGeneralProject();
            
            //若No Error
            noErrorCount = 0;
            // Devices rejected in the first pass are skipped, so they keep their 402, 403 or 501
            // and are not counted again.
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                //若沒錯誤的時候
                if (!taskDevice.DeploymentError)
                {
                    log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on " +
                        "GetNoErrorTaskDevice()" );

                    // Resets status and progress left from an earlier run. The per-model checks
                    // below may set the error again.
                    taskDevice.DeploymentError = false;
                    taskDevice.TaskStatusMessageID = 0;
                    taskDevice.DeploymentMessage = "";
                    taskDevice.DeploymentProgress = 0;
                    taskDevice.DeploymentTotalProgress = 0;

                    // A device that passes every later check keeps this true. Each rejecting
                    // branch sets it back to false.
                    taskDevice.IsSupportedCacheDeploying = true;

                    // Each check method returns 0 without marking the device if this is null, so
                    // such a device would keep the cleared state and not be counted.
                    TransDevice transDevice = taskDevice.GetTransDevice();

                    //若是一般project
                    if (IsGeneralProject)
                    {
                        // Only Android has a case. For any other OS type no case matches, and the
                        // device keeps the cleared state with DeploymentError false but adds
                        // nothing to noErrorCount.
                        DeviceOSType deviceOSType = projectDescription.DeviceOSTypeID;

                        switch (deviceOSType)
                        {
                            case DeviceOSType.Android:
                                {
                                    //若沒generala project
                                    if (!taskDevice.IsSupportedGeneralProject())
                                    {
                                        // ID 409 is set only here, for an Android device whose
                                        // model has no general project support.
                                        taskDevice.DeploymentError = true;
                                        taskDevice.IsSupportedCacheDeploying = false;
                                        taskDevice.TaskStatusMessageID = 409;
                                        taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject);
                                    }
                                    else
                                    {
                                        // Adds 1 if the device has a client and enough user-data
                                        // space, otherwise 0.
                                        noErrorCount += CheckAndroidStatus(task, projectDescription, taskDevice, transDevice);
                                    }
                                    break;
                                }
                                //end　case
                        }
                        //end　switch

                        continue;
                    }



                    // Known Android models go through the Android check before the model switch,
                    // so they never reach the default branch.
                    if (DeviceModelIDHelper.IsKnownAndroidDevice(projectDescription.DeviceNameID))
                    {
                        noErrorCount += CheckAndroidStatus(task, projectDescription, taskDevice, transDevice);
                        continue;
                    }

                    // The model comes from the project description, not from the device, so every
                    // device in the task goes through the same check.
                    switch (projectDescription.DeviceNameID)
                    {
                        case DeviceModelID.CPT9200:
                            {
                                noErrorCount += Check9200Status(task, projectDescription, taskDevice, transDevice);
                                break;
                            }
                        case DeviceModelID.CP55:
                            {
                                noErrorCount += CheckCP55Status(task, projectDescription, taskDevice, transDevice);
                                break;
                            }
                        case DeviceModelID.CP60:
                        // Both models share one check, so they share its threshold and status IDs.
                        case DeviceModelID.CPT9700:
                            {
                                noErrorCount += CheckCP60Status(task, projectDescription, taskDevice, transDevice);
                                break;
                            }
                        // Models with no check of their own are rejected with ID 105.
                        default:
                            {
                                // The model text is used only in the log message.
                                string deviceModel = projectDescription.DeviceModel;

                                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                                    "GetNoErrorTaskDevice()" +
                                    "[DeviceModel=(" + deviceModel + ") is not support]");

                                taskDevice.DeploymentError = true;
                                taskDevice.IsSupportedCacheDeploying = false;
                                taskDevice.TaskStatusMessageID = 105;
                                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.DeploymentMessage_TheSelectedDeviceHasNotSupport);
                                break;
                            }
                            //end　case
                    }
                    //end　switch

                }
                //end　if
                
            }
            //end　foreach

            return noErrorCount;
        }

        /// <summary>
        /// Returns 1 when the device can take the task and 0 otherwise, so callers can add the
        /// result to a count. Message tasks return 1 before the device is reset or checked at all.
        /// </summary>
        private static int CheckAndroidStatus(Task task, ProjectDescription projectDescription, TaskDevice taskDevice, TransDevice transDevice)
        {
            // Each null guard returns 0 without marking the device, so it keeps whatever state the
            // caller left.
            if (task == null)
            {
                return 0;
            }

            if (task.GetTaskType() == WMDS.core.data.obj.task.type.TaskType.Message)
            {
                return 1;
            }

            if (projectDescription == null)
            {
                return 0;
            }

            if (taskDevice == null)
            {
                return 0;
            }


            if (transDevice == null)
            {
                return 0;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on " +
                "CheckAndroidStatus()");

            // The status and progress are cleared again here. IsSupportedCacheDeploying is not
            // touched, so on success it keeps the value the caller set.
            taskDevice.DeploymentError = false;
            taskDevice.TaskStatusMessageID = 0;
            taskDevice.DeploymentMessage = "";
            taskDevice.DeploymentProgress = 0;
            taskDevice.DeploymentTotalProgress = 0;

            //Check MDSClientVersion
            bool hasMDSClientVersion = false;

            // hasMDSClientVersion is set true when the version is missing. An empty string or
            // "0.0.0" sets it, while a value such as "1.2.0" leaves it false and the device goes
            // on to the space check.
            if (DorriLor.commons.help.StringHelper.IsNullOrEmpty(transDevice.MDSClientVersion))
            {
                hasMDSClientVersion = true;
            }
            else if (transDevice.MDSClientVersion.Equals("0.0.0"))
            {
                hasMDSClientVersion = true;
            }

            //沒有WMDSClient
            if (hasMDSClientVersion)
            {
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "CheckAndroidStatus()" +
                    "[MDSClientVersion=" + transDevice.MDSClientVersion + "]");

                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 403;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_NoCoreClientFound);
                return 0;
            }

            //記憶體不足
            if (transDevice.DeviceUserDataFreeSpace <= 0.5D)
            {
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "CheckAndroidStatus()" +
                    "[DeviceSDCardFreeSpace<=0.5]");

                // The limit is inclusive: a free-space value of 0.5 fails and 0.51 passes. The
                // unit is whatever TransDevice reports.
                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 405;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace);
                return 0;
            }
            
            return 1;
        }

        /// <summary>
        /// CP55 check. It applies a storage threshold that depends on whether the OS is being
        /// updated, and needs the OS update folder when it is.
        /// </summary>
        private static int CheckCP55Status(Task task, ProjectDescription projectDescription, TaskDevice taskDevice, TransDevice transDevice)
        {
            if (task == null)
            {
                return 0;
            }

            if (projectDescription == null)
            {
                return 0;
            }

            if (taskDevice == null)
            {
                return 0;
            }


            if (transDevice == null)
            {
                return 0;
            }

            // Unlike the Android check, there is no client-version check here. Only space and, for
            // OS updates, the update folder are tested.
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            
            log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on " +
                "CheckCP55Status()");

            taskDevice.DeploymentError = false;
            taskDevice.TaskStatusMessageID = 0;
            taskDevice.DeploymentMessage = "";
            taskDevice.DeploymentProgress = 0;
            taskDevice.DeploymentTotalProgress = 0;

            
            //記憶體不足
            double userDataFreeSpace = 0.1;
            // Example: with 0.2 free, a normal deployment passes the 0.1 limit, but an OS update
            // fails against 0.3 with ID 405.
            if (projectDescription.UpdateOS)
            {
                //OS更新需要更多的空間
                userDataFreeSpace = 0.3;
            }
            // The comparison is inclusive, so free space equal to the threshold counts as too
            // little.
            if (transDevice.DeviceUserDataFreeSpace <= userDataFreeSpace)
            {
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "CheckCP55Status()" +
                    "[DeviceUserDataFreeSpace<=userDataFreeSpace]");

                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 405;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace);
                return 0;
            }


            //缺少OS Update檔案
            if (projectDescription.UpdateOS)
            {
                // This runs after the space check, so a device that is both short of space and
                // missing the folder reports 405, not 408.
                if (!transDevice.DeviceCDSExisted)
                {
                    log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                        "CheckCP55Status()" +
                        "[DeviceCDSExisted=false]");

                    taskDevice.DeploymentError = true;
                    taskDevice.IsSupportedCacheDeploying = false;
                    taskDevice.TaskStatusMessageID = 408;
                    taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist);
                    return 0;
                }
            }

            
            return 1;
        }

        /// <summary>
        /// CPT9200 check. It tests SD card space rather than user-data space.
        /// </summary>
        private static int Check9200Status(Task task, ProjectDescription projectDescription, TaskDevice taskDevice, TransDevice transDevice)
        {
            if (task == null)
            {
                return 0;
            }

            if (projectDescription == null)
            {
                return 0;
            }

            if (taskDevice == null)
            {
                return 0;
            }


            if (transDevice == null)
            {
                return 0;
            }

            // Like the CP55 check, this one has no client-version check. Only SD card space is
            // tested.
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on " +
                "Check9200Status()");

            taskDevice.DeploymentError = false;
            taskDevice.TaskStatusMessageID = 0;
            taskDevice.DeploymentMessage = "";
            taskDevice.DeploymentProgress = 0;
            taskDevice.DeploymentTotalProgress = 0;

            //沒SD Card
            if (transDevice.DeviceSDCardFreeSpace <= 0D)
            {
                // Zero or negative SD space is read as no card (406). This test must come before
                // the 0.5 test, or a missing card would be reported as too little space (407).
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "Check9200Status()" +
                    "[DeviceSDCardFreeSpace<=0]");

                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 406;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_PleaseInsertSD_Card);
                return 0;
            }

            //記憶體不足
            if (transDevice.DeviceSDCardFreeSpace <= 0.5D)
            {
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "Check9200Status()" +
                    "[DeviceSDCardFreeSpace<=0.5]");

                // Only values above 0 and up to 0.5 reach here. For example, 0.3 gives 407, while
                // 0.8 passes and returns 1.
                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 407;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace);
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Shared by CP60 and CPT9700. Only user-data space is checked, against the same 0.5 limit
        /// as Android.
        /// </summary>
        private static int CheckCP60Status(Task task, ProjectDescription projectDescription, TaskDevice taskDevice, TransDevice transDevice)
        {
            if (task == null)
            {
                return 0;
            }

            if (projectDescription == null)
            {
                return 0;
            }

            if (taskDevice == null)
            {
                return 0;
            }


            if (transDevice == null)
            {
                return 0;
            }

            // Only user-data space is tested here. There is no client-version or SD card check.
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to false on " +
                "CheckCP60Status()");

            taskDevice.DeploymentError = false;
            taskDevice.TaskStatusMessageID = 0;
            taskDevice.DeploymentMessage = "";
            taskDevice.DeploymentProgress = 0;
            taskDevice.DeploymentTotalProgress = 0;

            //記憶體不足
            if (transDevice.DeviceUserDataFreeSpace <= 0.5D)
            {
                log.Debug("[" + taskDevice.DeviceUID + "]Set DeploymentError to true on " +
                    "CheckCP60Status()" +
                    "[DeviceUserDataFreeSpace<=0.5]");

                // The same ID 405 and message are used for storage failures in the Android and
                // CP55 checks, so the ID alone does not show which model's rule failed.
                taskDevice.DeploymentError = true;
                taskDevice.IsSupportedCacheDeploying = false;
                taskDevice.TaskStatusMessageID = 405;
                taskDevice.DeploymentMessage = DorriLor.commons.help.StringHelper.ToString(language.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace);
                return 0;
            }

            return 1;
        }


        #endregion
    }
}
