/*
 * Schedule switch state: Off 0, On 1, Unknown 2.
 */
using System;

namespace WMDS.core.data.obj.task.type
{
    [Serializable]
    public enum TaskScheduleStatusType
    {
        Off = 0,
        On = 1,
        Unknown = 2,        
    }
}
