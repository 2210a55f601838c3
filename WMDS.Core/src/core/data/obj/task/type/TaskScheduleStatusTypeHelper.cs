/*
 * Converts the schedule on/off status between a stored number, an enum name and display text,
 * logging a warning through log4net when a name cannot be parsed.
 */
using log4net;
using System;

namespace WMDS.core.data.obj.task.type
{
    public class TaskScheduleStatusTypeHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(TaskScheduleStatusTypeHelper));

        /// <summary>
        /// 0 gives Off, 1 gives On, and any other number gives Unknown.
        /// </summary>
        public static TaskScheduleStatusType GetType(int value)
        {
            switch (value)
            {
                case 0:
                    return TaskScheduleStatusType.Off;
                case 1:
                    return TaskScheduleStatusType.On;
                default:
                    return TaskScheduleStatusType.Unknown;
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numeric text. A null, empty or unmatched
        /// name is logged and yields Off, not Unknown as in the numeric overload.
        /// </summary>
        public static TaskScheduleStatusType GetType(String name)
        {
            try
            {
                object obj = Enum.Parse(typeof(TaskScheduleStatusType), name);

                return (TaskScheduleStatusType)obj;

            }
            catch (System.Exception ex)
            {
                log.Warn("Set TaskScheduleStatusType error!!", ex);
            }

            return TaskScheduleStatusType.Off;
        }
        /// <summary>
        /// Returns the number of the enum parsed from the name, so an unparsable name gives Off's
        /// number.
        /// </summary>
        public static int GetValue(String name)
        {
            try
            {
                return (int)GetType(name);
            }
            catch (System.Exception ex)
            {
                log.Warn("GetValue(name=" + name + ") error!!", ex);
            }

            return 0;
        }
        /// <summary>
        /// Off and On map to their names; every other value, Unknown included, gives "Unknown".
        /// </summary>
        public static String GetName(TaskScheduleStatusType type)
        {
            switch (type)
            {
                case TaskScheduleStatusType.Off:
                    return "Off";
                case TaskScheduleStatusType.On:
                    return "On";
                default:
                    break;
            }

            return "Unknown";
        }
    }
}
