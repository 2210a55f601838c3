/*
 * Extra data kinds; the implicit values give Data 1, OnceZip 2, MutiZip 3.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum ExtraDataType
    {
        None = 0,
        Data,
        OnceZip,
        MutiZip,
    }
}
