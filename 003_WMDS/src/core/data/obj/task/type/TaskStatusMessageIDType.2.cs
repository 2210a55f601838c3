namespace WMDS.core.data.obj.task.type
{
    /// <summary>
    /// Message IDs are grouped by range: 1xx for MDS and ADC transfer and deployment, 4xx for task
    /// conditions, 5xx for table and zip checks, and 901 for others. New IDs should stay inside
    /// their group's range.
    /// </summary>
    public enum TaskStatusMessageIDType
    {
        #region MDS
        Empty = 0,

        //TaskStatusMessage
        TaskStatusMessage_TransferSucceeded = 101,
        TaskStatusMessage_TransferFailed = 102,
        TaskStatusMessage_TransferStopped = 103,
        TaskStatusMessage_TransferResumeFailed = 104,
        DeploymentMessage_TheSelectedDeviceHasNotSupport = 105,


        //For ADC
        #region ADC
        TaskStatusMessage_ADCDeploymentSucceeded = 106,
        TaskStatusMessage_ADCDeploymentFailed = 107,
        TaskStatusMessage_ADCDeployReboot = 108,
        TaskStatusMessage_ADCDeployUpdateOS = 109,
        TaskStatusMessage_ADCDeploymentSucceeded_Reboot = 110,
        TaskStatusMessage_ADCDeploymentFailed_Reboot = 111,
        TaskStatusMessage_ADCDeploymentSucceeded_UpdateOS = 112,
        TaskStatusMessage_ADCDeploymentFailed_UpdateOS = 113,
        TaskStatusMessage_ADCDeployStatus = 114,
        TaskStatusMessage_ADCDeployStatus_UpdateOSFail = 115,
        TaskStatusMessage_ADCDeploymentFailed_Reboot_UpdateOSFail = 116,
        TaskStatusMessage_ADCDeploymentFailed_NoResponse = 117,
        #endregion ADC
        #endregion MDS

        #region Device Live
        //TaskConditionMessage
        TaskConditionMessage_DeploymentFailed = 400,
        TaskConditionMessage_NoProjectFound = 401,//No project was found.
        TaskConditionMessage_NoDeviceFound = 402,//No device was found.
        TaskConditionMessage_NoCoreClientFound = 403,//No mobile device was found.
        TaskConditionMessage_TheDeviceIsNotConnectedToTheServer = 404,//The device is not connected to the server.
        TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace = 405,
        TaskConditionMessage_PleaseInsertSD_Card = 406,
        TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace = 407,
        TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist = 408,//No support.
        TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject = 409,//Device model does not have supported Generic project.
        TaskConditionMessage_TaskScheduleOn = 410,
        #endregion Device Live

        /// <summary>
        /// Values 501 and 502 are outside the deployment groups.
        /// </summary>
        DeviceTableMessage_OffLineNotAllowed = 501,
        ZipMessage_TheFileSizeIsTooBigToOpen = 502,

        #region Other Message
        Others = 901,
        #endregion Other Message
    }
}
