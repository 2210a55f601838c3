/*
 * Whether an RFID reader module is present: None 0 or RFID 1.
 */
using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum RFIDReaderModule
    {
        None = 0,
        RFID = 1,
    }
}
