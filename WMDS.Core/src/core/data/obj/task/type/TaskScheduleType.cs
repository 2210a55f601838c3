/*
 * Schedule kinds; the implicit values give Weekly 1, Periodically 2, Once_ 3.
 */
using System;

namespace WMDS.core.data.obj.task.type
{
    [Serializable]
    public enum TaskScheduleType
    {
        NoSchedule = 0,
        Weekly ,
        Periodically,
        Once_,
    }
}
