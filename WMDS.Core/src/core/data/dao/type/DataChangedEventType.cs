/*
 * Kinds of data change, from Unknown 0 to Synchronizing 4, and a handler receiving the kind with
 * the changed object.
 */
using System;

namespace WMDS.core.data.dao.type
{
    [Serializable]
    public enum DataChangedEventType
    {
        Unknown = 0,
        Added = 1,
        Updated = 2,
        Deleted = 3,
        Synchronizing = 4,
    }

    public delegate void DataChangedEventHandler(DataChangedEventType type, object obj);
}
