/*
 * Classifies a TaskDevice's deployment outcome as yes/no answers, using its status message ID
 * first and, where no ID decides, its progress counters, error and stop flags and used time span.
 * Every method is static and stateless and reads the device only through GetTaskStatusMessageID
 * and its Deployment properties. IsTransferSucceeded builds on the single-code ADC checks and on
 * IsTransferFailed, while the switch-based methods group several codes into report, other-failure
 * and wait-end categories. A null device gives false everywhere except IsDeploymentOtherFailed and
 * IsADCDeploymentWaitEnd, which give true.
 */
using System;
using WMDS.core.data.obj.task.type;

namespace WMDS.core.data.obj.task.help
{
    public class TaskDeviceStatusHelper
    {
        #region Static Functions
        public static bool IsTransferSucceeded(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            // An explicit TransferSucceeded code is checked before anything else, so it holds even
            // when the progress counters are not complete.
            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded)
                return true;

            // A used time span still at or below TimeSpan.MinValue rules out success.
            // IsTransferFailed treats the same value as failure when no message ID is set.
            if (taskDevice.DeploymentUsedTimeSpan <= TimeSpan.MinValue)
                return false;

            // Any of these ten ADC codes forces false even with full progress; they cover the
            // reboot, OS update, in-progress and ADC failure states. ADCDeploymentSucceeded (106)
            // and ADCDeploymentFailed (107) are not among them, so those codes fall through to the
            // progress test.
            if (IsADCDeployReboot(taskDevice) ||
                IsADCDeployUpdateOS(taskDevice) ||
                IsADCDeploymentSucceededReboot(taskDevice) ||
                IsADCDeploymentFailededReboot(taskDevice) ||
                IsADCDeploymentSucceededUpdateOS(taskDevice) ||
                IsADCDeploymentFailedUpdateOS(taskDevice) ||
                IsADCDeployStatus(taskDevice) ||
                IsADCDeployStatus_UpdateOSFail(taskDevice) ||
                IsADCDeploymentFailed_Reboot_UpdateOSFail(taskDevice) ||
                IsADCDeploymentFailed_NoResponse(taskDevice))
                return false;

            // Success by progress needs both counters positive and equal, and no failure. For
            // example, total 5 and progress 5 with no message ID, no error and not stopped gives
            // true, while 3 of 5, or 0 of 0, gives false. IsTransferFailed turns a full count into
            // false when the code is TransferFailed, or when no code is set and the error or stop
            // flag is on.
            if (taskDevice.DeploymentTotalProgress > 0
                && taskDevice.DeploymentProgress > 0
                && taskDevice.DeploymentTotalProgress == taskDevice.DeploymentProgress
                && taskDevice.DeploymentUsedTimeSpan > TimeSpan.MinValue
                && !IsTransferFailed(taskDevice))
                return true;

            return false;
        }

        /// <summary>
        /// Failure is read from the TransferFailed code first. The flags and the time span are
        /// consulted only when no message ID is set, so any other code, even an ADC failure code,
        /// gives false here.
        /// </summary>
        public static bool IsTransferFailed(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            TaskStatusMessageIDType statusMsgID = taskDevice.GetTaskStatusMessageID();
            if (statusMsgID == TaskStatusMessageIDType.TaskStatusMessage_TransferFailed)
                return true;

            // This enum comparison against zero means Empty (0) and any negative stored value both
            // count as no message ID.
            if (statusMsgID <= 0)
            {
                if (taskDevice.DeploymentError)
                    return true;

                // A stopped deployment also counts as failed, so the same device can be failed
                // here and stopped in IsTransferStopped.
                if (taskDevice.DeploymentActionStopped) 
                {
                    return true;
                }

                // With no message ID, a time span still at TimeSpan.MinValue is failure. For
                // example, a device with no code, no error, not stopped and MinValue time gives
                // true.
                if (taskDevice.DeploymentUsedTimeSpan <= TimeSpan.MinValue)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// This follows the same shape as IsTransferFailed: it checks the TransferStopped code, or
        /// the stop flag when no message ID is set. The error flag and the time span play no part.
        /// </summary>
        public static bool IsTransferStopped(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            TaskStatusMessageIDType statusMsgID = taskDevice.GetTaskStatusMessageID();
            if (statusMsgID == TaskStatusMessageIDType.TaskStatusMessage_TransferStopped)
                return true;

            if (statusMsgID <= 0 && taskDevice.DeploymentActionStopped) 
                return true;

            return false;
        }

        /// <summary>
        /// A null device counts as failed. TransferStopped, ADCDeployReboot and ADCDeployStatus are
        /// in this bucket. TransferFailed (102), TaskScheduleOn (410), Empty and the ADC report
        /// outcome codes are not listed and give false.
        /// </summary>
        public static bool IsDeploymentOtherFailed(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return true;

            switch (taskDevice.GetTaskStatusMessageID()) 
            {
                case TaskStatusMessageIDType.TaskStatusMessage_TransferStopped:
                case TaskStatusMessageIDType.TaskStatusMessage_TransferResumeFailed:
                case TaskStatusMessageIDType.DeploymentMessage_TheSelectedDeviceHasNotSupport:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployReboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus:
                case TaskStatusMessageIDType.TaskConditionMessage_DeploymentFailed:
                case TaskStatusMessageIDType.TaskConditionMessage_NoProjectFound:
                case TaskStatusMessageIDType.TaskConditionMessage_NoDeviceFound:
                case TaskStatusMessageIDType.TaskConditionMessage_NoCoreClientFound:
                case TaskStatusMessageIDType.TaskConditionMessage_TheDeviceIsNotConnectedToTheServer:
                case TaskStatusMessageIDType.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace:
                case TaskStatusMessageIDType.TaskConditionMessage_PleaseInsertSD_Card:
                case TaskStatusMessageIDType.TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace:
                case TaskStatusMessageIDType.TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist:
                case TaskStatusMessageIDType.TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject:
                case TaskStatusMessageIDType.DeviceTableMessage_OffLineNotAllowed:
                case TaskStatusMessageIDType.ZipMessage_TheFileSizeIsTooBigToOpen:
                case TaskStatusMessageIDType.Others:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Report success covers 106, 109, 110 and 112, so ADCDeployUpdateOS already reports as
        /// succeeded while ADCDeployReboot (108) does not.
        /// </summary>
        public static bool IsReportDeploymentSucceeded(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            switch (taskDevice.GetTaskStatusMessageID())
            {
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Report failure covers 107, 111, 113, 115, 116 and 117. No code is in both this list and
        /// that of IsReportDeploymentSucceeded, and 108 and 114 are in neither.
        /// </summary>
        public static bool IsReportDeploymentFailed(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            switch (taskDevice.GetTaskStatusMessageID())
            {
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus_UpdateOSFail:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true once the ADC code is a final outcome, and also for a null device.
        /// ADCDeployReboot (108), ADCDeployStatus (114) and ADCDeployStatus_UpdateOSFail (115) are
        /// not final here, nor is any non-ADC code, although 115 does count as a report failure.
        /// </summary>
        public static bool IsADCDeploymentWaitEnd(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return true;

            switch (taskDevice.GetTaskStatusMessageID()) 
            {
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail:
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the exact code 106 counts; the _Reboot and _UpdateOS success variants give false
        /// here, and IsReportDeploymentSucceeded covers them.
        /// </summary>
        public static bool IsADCDeploymentSucceeded(TaskDevice taskDevice) 
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded)
                return true;

            return false;
        }

        public static bool IsADCDeploymentFailed(TaskDevice taskDevice) 
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed)
                return true;

            return false;
        }

        /// <summary>
        /// Each of the ten single-code checks from here down returns false for null and true only
        /// when GetTaskStatusMessageID equals its one code. IsTransferSucceeded uses all ten to
        /// block success.
        /// </summary>
        public static bool IsADCDeployReboot(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeployReboot)
                return true;

            return false;
        }

        public static bool IsADCDeployUpdateOS(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS)
                return true;

            return false;
        }

        public static bool IsADCDeploymentSucceededReboot(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot)
                return true;

            return false;
        }

        public static bool IsADCDeploymentFailededReboot(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot)
                return true;

            return false;
        }

        public static bool IsADCDeploymentFailed_Reboot_UpdateOSFail(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail)
                return true;

            return false;
        }

        public static bool IsADCDeploymentFailed_NoResponse(TaskDevice taskDevice) 
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse)
                return true;

            return false;
        }

        public static bool IsADCDeploymentSucceededUpdateOS(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS)
                return true;

            return false;
        }

        public static bool IsADCDeploymentFailedUpdateOS(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS)
                return true;

            return false;
        }

        public static bool IsADCDeployStatus(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus)
                return true;

            return false;
        }

        public static bool IsADCDeployStatus_UpdateOSFail(TaskDevice taskDevice)
        {
            if (taskDevice == null)
                return false;

            if (taskDevice.GetTaskStatusMessageID() == TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus_UpdateOSFail)
                return true;

            return false;
        }

        #endregion
    }
}
