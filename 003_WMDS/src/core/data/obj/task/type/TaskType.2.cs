using System;

namespace WMDS.core.data.obj.task.type
{
    /// <summary>
    /// The values are explicit and should not be renumbered. Message=1 and ADC=4 are separate
    /// values.
    /// </summary>
    [Serializable]
    public enum TaskType
    {
        Unknown = 0,
        Message = 1,//MDS
        MDS = 2,
        UpdateMDSAgent = 3,
        ADC = 4,//不應為 1。
        UpdateADCAgent = 5,
        UpdateDeviceInfo = 6,
        FindMyDevice = 7,
        RebootDevice = 8,
        CheckStatus = 9,
        RemoteDesktop = 10,
        CloseRemoteDesktop = 11,
    }
}
