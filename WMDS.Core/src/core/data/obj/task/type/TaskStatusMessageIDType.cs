using log4net;
using System;

namespace WMDS.core.data.obj.task.type
{
    #region Enum
    /// <summary>
    /// To speciafy the same value if you intend to retract the user defined type. eg. TaskStatusMessageIDType.IOError == TaskStatusMessageIDType.TaskStatusMessage_TransferFailed
    /// Message IDs are grouped by range: 1xx for MDS and ADC transfer and deployment, 4xx for task
    /// conditions, 5xx for table and zip checks, and 901 for others. New IDs should stay inside
    /// their group's range.
    /// </summary>
    [Serializable]
    public enum TaskStatusMessageIDType
    {
        /// <summary>
        /// Fallback code that GetType(int) returns for any number it does not list, and that
        /// GetName(TaskStatusMessageIDType) shows as "Empty". It is also the value of a new
        /// record's message ID (0).
        /// </summary>
        Empty = 0,

        /// <summary>
        /// The "All" filter item of the status report: the same value as Empty.
        /// </summary>
        All = Empty,

        // Device Status: 100
        /** The device transfer succeeded. */
        TaskStatusMessage_TransferSucceeded = 101,
        /** The device is transfer failed. */
        TaskStatusMessage_TransferFailed = 102,
        /** The device is transfer stopped. */
        TaskStatusMessage_TransferStopped = 103,
        /** The device is transfer resume failed. */
        TaskStatusMessage_TransferResumeFailed = 104,
        /** The device is transfer the folder that needs OS permission on ce7. */
        DeploymentMessage_TheSelectedDeviceHasNotSupport = 105,
        /** ADC was succeeded. */
        TaskStatusMessage_ADCDeploymentSucceeded = 106,
        /** ADC was failed. */
        TaskStatusMessage_ADCDeploymentFailed = 107,
        /** ADC was succeeded and waitiing to reboot device. */
        TaskStatusMessage_ADCDeployReboot = 108,
        /** ADC was succeeded and waitiing to update OS. */
        TaskStatusMessage_ADCDeployUpdateOS = 109,
        /** ADC was succeeded and device rebooted. */
        TaskStatusMessage_ADCDeploymentSucceeded_Reboot = 110,
        /** ADC was succeeded and device rebooted. But reboot failed. */
        TaskStatusMessage_ADCDeploymentFailed_Reboot = 111,
        /** ADC was succeeded and device update OS. */
        TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS = 112,
        /** ADC was succeeded and device update OS. Fail. */
        TaskStatusMessage_ADCDeploymentFailed_UpdateOS = 113,
        /** ADC is doing... */
        TaskStatusMessage_ADCDeployStatus = 114,
        /** ADC is doing... and occurs update OS fail.*/
        TaskStatusMessage_ADCDeployStatus_UpdateOSFail = 115,
        /** ADC was succeeded and device rebooted. But reboot failed. and occurs update OS fail.*/
        TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail = 116,
        /** ADC deployment failed. Can't response to server*/
        TaskStatusMessage_ADCDeploymentFailed_NoResponse = 117,

        // Condition: 400
        /** The deployment is failed. */
        TaskConditionMessage_DeploymentFailed = 400,
        /** Can not find the project in device. */
        TaskConditionMessage_NoProjectFound = 401,
        /** Can not find the device on DB. */
        TaskConditionMessage_NoDeviceFound = 402,
        /** Core is broken, the WMDS Client and Cp55 client are not compatible. */
        TaskConditionMessage_NoCoreClientFound = 403,
        /** The device is not connected to the server. */
        TaskConditionMessage_TheDeviceIsNotConnectedToTheServer = 404,
        /** The device storage does not have enough space. */
        TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace = 405,
        /** Please insert the SD card. */
        TaskConditionMessage_PleaseInsertSD_Card = 406,
        /** The SD card does not have enough space. */
        TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace = 407,
        /** The OS update folder in CP55 does not exist. */
        TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist = 408,
        /** The device model does not have the generic project that support to update OS. */
        TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject = 409,//Device model does not have supported Generic project.
        TaskConditionMessage_TaskScheduleOn = 410,

        // Device Table: 500
        /** Device table offline are not allowed, please reset the offline time. */
        DeviceTableMessage_OffLineNotAllowed = 501,

        // Zip: 502
        /** The zipo file size is too big to open. */
        ZipMessage_TheFileSizeIsTooBigToOpen = 502,

        // Others: 901
        Others = 901,
    }
    #endregion

    /// <summary>
    /// Converts between raw message IDs, enum names and short display names for
    /// TaskStatusMessageIDType. A new enum member has to be added to both GetType(int) and GetName,
    /// or it reads back as Empty.
    /// </summary>
    public class TaskStatusMessageIDTypeHelper
    {
        #region Static Fields
        private static ILog log = LogManager.GetLogger(typeof(TaskStatusMessageIDTypeHelper));
        #endregion
        #region Sttatic Function
        /// <summary>
        /// Maps a stored integer to its message ID by explicit cases rather than a cast, so an
        /// unknown number such as 100 becomes Empty instead of an undefined enum value.
        /// </summary>
        public static TaskStatusMessageIDType GetType(int value)
        {
            switch (value)
            {
                case 101:
                    return TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded;
                case 102:
                    return TaskStatusMessageIDType.TaskStatusMessage_TransferFailed;
                case 103:
                    return TaskStatusMessageIDType.TaskStatusMessage_TransferStopped;
                case 104:
                    return TaskStatusMessageIDType.TaskStatusMessage_TransferResumeFailed;
                case 105:
                    return TaskStatusMessageIDType.DeploymentMessage_TheSelectedDeviceHasNotSupport;
                case 106:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded;
                case 107:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed;
                case 108:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeployReboot;
                case 109:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS;
                case 110:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot;
                case 111:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot;
                case 112:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS;
                case 113:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS;
                case 114:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus;
                case 115:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus_UpdateOSFail;
                case 116:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail;
                case 117:
                    return TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse;
                case 400:
                    return TaskStatusMessageIDType.TaskConditionMessage_DeploymentFailed;
                case 401:
                    return TaskStatusMessageIDType.TaskConditionMessage_NoProjectFound;
                case 402:
                    return TaskStatusMessageIDType.TaskConditionMessage_NoDeviceFound;
                case 403:
                    return TaskStatusMessageIDType.TaskConditionMessage_NoCoreClientFound;
                case 404:
                    return TaskStatusMessageIDType.TaskConditionMessage_TheDeviceIsNotConnectedToTheServer;
                case 405:
                    return TaskStatusMessageIDType.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace;
                case 406:
                    return TaskStatusMessageIDType.TaskConditionMessage_PleaseInsertSD_Card;
                case 407:
                    return TaskStatusMessageIDType.TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace;
                case 408:
                    return TaskStatusMessageIDType.TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist;
                case 409:
                    return TaskStatusMessageIDType.TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject;
                case 410:
                    return TaskStatusMessageIDType.TaskConditionMessage_TaskScheduleOn;
                case 501:
                    return TaskStatusMessageIDType.DeviceTableMessage_OffLineNotAllowed;
                case 502:
                    return TaskStatusMessageIDType.ZipMessage_TheFileSizeIsTooBigToOpen;
                case 901:
                    return TaskStatusMessageIDType.Others;
                default:
                    return TaskStatusMessageIDType.Empty;
            }
        }

        /// <summary>
        /// Parses an enum member name such as "TaskStatusMessage_TransferFailed", not the short
        /// display name from GetName, so GetType(GetName(x)) does not round-trip.
        /// </summary>
        public static TaskStatusMessageIDType GetType(string name)
        {
            try
            {
                // Enum.Parse also accepts a numeric string, so "250" parses to an undefined value
                // 250 instead of Empty. A null, empty or unknown name throws and ends up as Empty
                // below.
                return (TaskStatusMessageIDType)Enum.Parse(typeof(TaskStatusMessageIDType), name);
            }
            catch (Exception ex) { log.Warn("Set TaskStatusMessageIDType error", ex); }

            // Every parse failure is logged at Warn and collapses to Empty, so callers cannot tell
            // a bad name from a stored Empty.
            return TaskStatusMessageIDType.Empty;
        }

        /// <summary>
        /// A name that does not parse returns 0, the value of Empty, because
        /// GetType(string) already catches the failure.
        /// </summary>
        public static int GetValue(string name)
        {
            try
            {
                return (int)GetType(name);
            }
            catch (Exception ex) { log.Warn("GetValue(name=" + name + ") error", ex); }

            // Reached only if GetType itself throws, which the catch inside GetType(string) makes
            // unlikely.
            return 0;
        }

        /// <summary>
        /// Casting int to an enum never throws, so any number passes straight through. A value with
        /// no case, such as 100, gets the default display name "Empty".
        /// </summary>
        public static string GetName(int id)
        {
            TaskStatusMessageIDType type = TaskStatusMessageIDType.Empty;

            try
            {
                type = (TaskStatusMessageIDType)id;
            }
            catch { }

            return GetName(type);
        }

        /// <summary>
        /// Gives the display name, which is the member name without its group prefix, such as
        /// "TransferFailed" for 102. Empty and any undefined value give "Empty".
        /// </summary>
        public static string GetName(TaskStatusMessageIDType type)
        {
            switch (type)
            {
                case TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded:
                    return "TransferSucceeded";
                case TaskStatusMessageIDType.TaskStatusMessage_TransferFailed:
                    return "TransferFailed";
                case TaskStatusMessageIDType.TaskStatusMessage_TransferStopped:
                    return "TransferStopped";
                case TaskStatusMessageIDType.TaskStatusMessage_TransferResumeFailed:
                    return "TransferResumeFailed";
                case TaskStatusMessageIDType.DeploymentMessage_TheSelectedDeviceHasNotSupport:
                    return "TheSelectedDeviceHasNotSupport";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded:
                    return "ADCDeploymentSucceeded";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed:
                    return "ADCDeploymentFailed";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployReboot:
                    return "ADCDeployReboot";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployUpdateOS:
                    return "ADCDeployUpdateOS";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_Reboot:
                    return "ADCDeploymentSucceeded_Reboot";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot:
                    return "ADCDeploymentFailed_Reboot";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS:
                    return "ADCDeploymentSucceeded_UpdateOS";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_UpdateOS:
                    return "ADCDeploymentFailed_UpdateOS";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus_UpdateOSFail:
                    return "ADCDeployStatus_UpdateOSFail";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeployStatus:
                    return "ADCDeployStatus";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail:
                    return "ADCDeploymentFailed_Reboot_UpdateOSFail";
                case TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed_NoResponse:
                    return "ADCDeploymentFailed_NoResponse";
                case TaskStatusMessageIDType.TaskConditionMessage_DeploymentFailed:
                    return "DeploymentFailed";
                case TaskStatusMessageIDType.TaskConditionMessage_NoProjectFound:
                    return "NoProjectFound";
                case TaskStatusMessageIDType.TaskConditionMessage_NoDeviceFound:
                    return "NoDeviceFound";
                case TaskStatusMessageIDType.TaskConditionMessage_NoCoreClientFound:
                    return "NoCoreClientFound";
                case TaskStatusMessageIDType.TaskConditionMessage_TheDeviceIsNotConnectedToTheServer:
                    return "TheDeviceIsNotConnectedToTheServer";
                case TaskStatusMessageIDType.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace:
                    return "DeviceStorageDoesNotHaveEnoughSpace";
                case TaskStatusMessageIDType.TaskConditionMessage_PleaseInsertSD_Card:
                    return "PleaseInsertSD_Card";
                case TaskStatusMessageIDType.TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace:
                    return "SD_CardDoesNotHaveEnoughSpace";
                case TaskStatusMessageIDType.TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist:
                    return "TheOSUpdateFolderInCP55DoesNotExist";
                case TaskStatusMessageIDType.TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject:
                    return "DeviceModelDoesNotHaveSupportedGenericProject";
                case TaskStatusMessageIDType.TaskConditionMessage_TaskScheduleOn:
                    return "TaskScheduleOn";
                case TaskStatusMessageIDType.DeviceTableMessage_OffLineNotAllowed:
                    return "OffLineNotAllowed";
                case TaskStatusMessageIDType.ZipMessage_TheFileSizeIsTooBigToOpen:
                    return "TheFileSizeIsTooBigToOpen";
                case TaskStatusMessageIDType.Others:
                    return "Others";
                default:
                    return "Empty";
            }
        }
        #endregion
    }
}
