/*
 * Device operating system kinds, with Unknown 0 as the default.
 */
using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum DeviceOSType
    {
        Unknown = 0,
        CE = 1,
        WEH = 2,
        Android = 3,
    }
}
