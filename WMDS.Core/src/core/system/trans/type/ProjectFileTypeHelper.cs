/*
 * Converts ProjectFileType to and from int codes, member names and display labels. There is no
 * Unknown value: any int outside 1 to 5, and any name that fails to parse, becomes Setting.
 */
using System;

namespace WMDS.core.system.trans.type
{
    public class ProjectFileTypeHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(ProjectFileTypeHelper));
        /// <summary>
        /// Setting is the fallback for every unlisted code, for example 0, 6 or -1.
        /// </summary>
        public static ProjectFileType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return ProjectFileType.OS;
                case 2:
                    return ProjectFileType.Partition;
                case 3:
                    return ProjectFileType.Splash;
                case 4:
                    return ProjectFileType.AutoInstallation;
                case 5:
                    return ProjectFileType.FileTransfer;
                default:
                    return ProjectFileType.Setting;
            }
        }

        /// <summary>
        /// A parse failure, including a null name, is logged as a warning and yields Setting.
        /// </summary>
        public static ProjectFileType GetType(string name)
        {
            try
            {
                return (ProjectFileType)Enum.Parse(typeof(ProjectFileType), name);
            }
            catch (Exception ex)
            {
                log.Warn("Set ProjectFileType error", ex);
            }
            return ProjectFileType.Setting;
        }

        public static string GetName(int value)
        {
            return GetName(GetType(value));
        }

        /// <summary>
        /// The label "Settings" differs from the member name Setting; every other known value's
        /// label equals its member name.
        /// </summary>
        public static string GetName(ProjectFileType type)
        {
            switch (type)
            {
                case ProjectFileType.Setting:
                    return "Settings";
                case ProjectFileType.OS:
                    return "OS";
                case ProjectFileType.Partition:
                    return "Partition";
                case ProjectFileType.Splash:
                    return "Splash";
                case ProjectFileType.AutoInstallation:
                    return "AutoInstallation";
                case ProjectFileType.FileTransfer:
                    return "FileTransfer";
                default:
                    return "";
            }
        }
    }
}
