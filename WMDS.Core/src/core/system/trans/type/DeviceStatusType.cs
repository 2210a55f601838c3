/*
 * Device status kinds; the implicit values run from Unknown 0 to RemoteDesktopStatus 6.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum DeviceStatusType
    {
        Unknown = 0,
        Receiving,
        Deploying,
        ADC,
        ADCDeployFinish,
        ADCDeployStatus,
        RemoteDesktopStatus,
    }
}
