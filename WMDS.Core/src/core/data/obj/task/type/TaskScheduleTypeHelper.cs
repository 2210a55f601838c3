/*
 * Converts schedule kinds between stored numbers, enum names and display text. A name that fails
 * to parse is logged through log4net and falls back to NoSchedule.
 */
using log4net;
using System;

namespace WMDS.core.data.obj.task.type
{
    public class TaskScheduleTypeHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(TaskScheduleTypeHelper));

        /// <summary>
        /// 1 is Weekly, 2 is Periodically and 3 is Once_; 0, negative numbers and anything above 3
        /// give NoSchedule.
        /// </summary>
        public static TaskScheduleType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return TaskScheduleType.Weekly;
                case 2:
                    return TaskScheduleType.Periodically;
                case 3:
                    return TaskScheduleType.Once_;
                default:
                    return TaskScheduleType.NoSchedule;
            }
        }

        /// <summary>
        /// Uses case-sensitive Enum.Parse, which also accepts numeric text. A null, empty or
        /// unknown name is logged and yields NoSchedule.
        /// </summary>
        public static TaskScheduleType GetType(String name)
        {
            try
            {
                object obj = Enum.Parse(typeof(TaskScheduleType), name);

                return (TaskScheduleType)obj;

            }
            catch (System.Exception ex)
            {
                log.Warn("Set TaskScheduleType error!!", ex);
            }

            return TaskScheduleType.NoSchedule;
        }
        /// <summary>
        /// Returns the number of the type parsed from the name, so an unparsable name yields
        /// NoSchedule's number.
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
        /// Once_ shows as "At once", Weekly as "At Weekly", and NoSchedule or any unlisted value as
        /// "No Schedule".
        /// </summary>
        public static String GetName(TaskScheduleType type)
        {
            switch (type)
            {
                case TaskScheduleType.Weekly:
                    return "At Weekly";
                case TaskScheduleType.Periodically:
                    return "Periodically";
                case TaskScheduleType.Once_:
                    return "At once";
                default:
                    break;
            }

            return "No Schedule";
        }
    }
}
