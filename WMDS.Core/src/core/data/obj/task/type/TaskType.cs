using log4net;
using System;
using System.Threading.Tasks;

namespace WMDS.core.data.obj.task.type
{
    #region Enum
    /// <summary>
    /// Numeric values are stored and compared as integers through TaskTypeHelper.GetType(int), so
    /// existing numbers must not be renumbered. Message=1 and ADC=4 are separate values.
    /// </summary>
    [Serializable]
    public enum TaskType
    {
        /// <summary>
        /// Fallback type for any number or name the helper cannot map.
        /// </summary>
        Unknown = 0,

        /*System Type*/
        /** Task type is message */
        Message = 1,

        /*MDS Type*/
        /* Task type is MDS */
        MDS = 2,

        /** Task type is update MDS Agent. */
        UpdateMDSAgent = 3,

        /*ADC Type*/
        /** Task type is ADC */
        ADC = 4,//不應為 1。

        /** Task type is update ADC Agent. */
        UpdateADCAgent = 5,

        /*Device Type*/
        /** Task type is Update Device Info. */
        UpdateDeviceInfo = 6,

        /** Task type is Find My Device. */
        FindMyDevice = 7,

        /** Task type is Reboot Device. */
        RebootDevice = 8,

        /** Task type is Check Status. */
        CheckStatus = 9,

        /** Task type is Remote Desktop. */
        RemoteDesktop = 10,

        /** Task type is Close Remote Desktop. */
        CloseRemoteDesktop = 11,

        /// <summary>
        /// Named only by TaskZipFileInitWorker, next to MDS and ADC; no task is made with it.
        /// </summary>
        Normal = 12,
    }
    #endregion

    public class TaskTypeHelper
    {
        #region Fields
        private static ILog log = LogManager.GetLogger(typeof(TaskTypeHelper));
        /// <summary>
        /// Prefix that GetSystemTaskName puts before a task's display name, for example
        /// "[System]Reboot Device".
        /// </summary>
        public static string Task_system_name = "[System]";
        #endregion
        #region Static Function
        /// <summary>
        /// An unlisted number, including 0, maps to Unknown.
        /// </summary>
        public static TaskType GetType(int value)
        {
            switch (value)
            {
                case 1: return TaskType.Message;

                case 2: return TaskType.MDS;
                case 3: return TaskType.UpdateMDSAgent;

                case 4: return TaskType.ADC;
                case 5: return TaskType.UpdateADCAgent;

                case 6: return TaskType.UpdateDeviceInfo;
                case 7: return TaskType.FindMyDevice;
                case 8: return TaskType.RebootDevice;
                case 9: return TaskType.CheckStatus;
                case 10: return TaskType.RemoteDesktop;
                case 11: return TaskType.CloseRemoteDesktop;
                default:
                    return TaskType.Unknown;
            }
        }

        public static TaskType GetType(string name)
        {
            try
            {
                // An unknown or null name throws, is logged, and becomes Unknown (0). A numeric
                // string parses without any range check.
                return (TaskType)Enum.Parse(typeof(TaskType), name);
            }
            catch (Exception ex) { log.Warn("Set TaskType error!!", ex); }

            return TaskType.Unknown;
        }

        /// <summary>
        /// A name that does not parse returns 0, the value of Unknown.
        /// </summary>
        public static int GetValue(string name)
        {
            try
            {
                return (int)GetType(name);
            }
            catch (Exception ex) { log.Warn("GetValue(name=" + name + ") error!!", ex); }

            return 0;
        }

        /// <summary>
        /// Unknown and undefined values return an empty string, which GetSystemTaskName turns into
        /// "None".
        /// </summary>
        public static string GetName(TaskType type)
        {
            switch (type)
            {
                case TaskType.MDS:
                    return "MDS";
                case TaskType.UpdateMDSAgent:
                    return "Update MDS-Agent";
                case TaskType.ADC:
                    return "ADC";
                case TaskType.UpdateADCAgent:
                    return "Update ADC-Agent";
                case TaskType.Message:
                    return "Message";
                case TaskType.UpdateDeviceInfo:
                    return "Update Device Info";
                case TaskType.FindMyDevice:
                    return "Find My Device";
                case TaskType.RebootDevice:
                    return "Reboot Device";
                case TaskType.CheckStatus:
                    return "Check Status";
                case TaskType.RemoteDesktop:
                    return "Remote Desktop";
                case TaskType.CloseRemoteDesktop:
                    return "Close Remote Desktop";
                default:
                    return "";
            }
        }

        public static bool IsADCTask(TaskType taskType)
        {
            switch (taskType)
            {
                case TaskType.ADC:
                case TaskType.UpdateADCAgent:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsMDSTask(TaskType taskType)
        {
            switch (taskType)
            {
                case TaskType.MDS:
                case TaskType.UpdateMDSAgent:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Every type except MDS, ADC and Message counts as a system task, including
        /// UpdateMDSAgent, UpdateADCAgent and Unknown.
        /// </summary>
        public static bool IsSystemTask(TaskType taskType)
        {
            switch (taskType)
            {
                case TaskType.MDS:
                case TaskType.ADC:
                case TaskType.Message:
                    return false;
                default :
                    return true;
            }
        }

        public static bool IsUpdateAgentTask(TaskType taskType)
        {
            if (taskType == TaskType.UpdateMDSAgent || taskType == TaskType.UpdateADCAgent)
                return true;

            return false;
        }

        public static bool IsUpdateDeviceInfoTask(TaskType taskType)
        {
            if (taskType == TaskType.UpdateDeviceInfo)
                return true;

            return false;
        }

        /// <summary>
        /// The four types that carry a project: the MDS and ADC deployments and their agent
        /// updates.
        /// </summary>
        public static bool IsUsedProjectDescription(TaskType taskType)
        {
            switch (taskType)
            {
                case TaskType.UpdateADCAgent:
                case TaskType.UpdateMDSAgent:
                case TaskType.ADC:
                case TaskType.MDS:
                    return true;
                default:
                    return false;
            }
        }

        public static string GetSystemTaskName(TaskType taskType) 
        {
            return GetSystemTaskName(GetName(taskType));
        }

        /// <summary>
        /// A null or empty name becomes "None", so the result is never just the bare prefix, for
        /// example "[System]None".
        /// </summary>
        public static string GetSystemTaskName(string task_name) 
        {
            if (string.IsNullOrEmpty(task_name))
                task_name = "None";
            
            return Task_system_name + task_name;
        }
        #endregion
    }
}
