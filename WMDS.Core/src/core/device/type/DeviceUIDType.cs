/*
 * Kinds of identifier used to tell devices apart; None is 0.
 */
using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum DeviceUIDType
    {
        None = 0,
        MacAddress = 1,
        IMEI = 2,
        SN = 3,
        System = 4,
    }
}
