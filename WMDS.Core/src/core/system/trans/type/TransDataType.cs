/*
 * Kinds of transferred data, with explicit values. Disconnected 4 marks a device connection
 * ending, and 0 means no default kind.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum TransDataType
    {
        NoDefault = 0,
        TransMessage = 1,
        TransDevice = 2,
        TransProject = 3,
        Disconnected = 4,
        TransDeviceInfo = 5,
        TransFile = 6,
        TransDeviceSetting = 7,//MDS+
    }
}
