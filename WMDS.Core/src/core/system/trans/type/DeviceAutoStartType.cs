/*
 * Device auto-start setting: ON 1, OFF 2, Unknown 0.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum DeviceAutoStartType
    {
        Unknown = 0,
        ON = 1,
        OFF = 2,
    }
}
