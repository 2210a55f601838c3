/*
 * Builds the cache paths for a task's synchronization files: one cache folder per task family,
 * holding the archive and two JSON side files named after the project. MDS and MDS agent update
 * tasks share one folder, and ADC and ADC agent update tasks share another.
 */
using log4net;
using WMDS.core.data.obj.task.type;
using WMDS.core.setting.help;
using WMDS.core.system.trans.type;
using WMDS.info;

namespace WMDS.core.zip
{
    public class TaskZipPathHelper
    {
        public static string GetProjectZipPath(TaskType taskType)
        {
            switch (taskType)
            {
                case TaskType.MDS:
                case TaskType.UpdateMDSAgent:
                    return WMDSFilePath.GetMDSProjectCachePath();
                case TaskType.ADC:
                case TaskType.UpdateADCAgent:
                    return WMDSFilePath.GetADCProjectCachePath();
            }
            // Other task types, such as Normal, yield null, which CreateZipFile treats as having
            // no cache path.
            return null;
        }

        public static string GetTransProjectFilePath(TaskType taskType, string projectName)
        {
            return GetProjectZipPath(taskType) + "\\" + projectName + "_TransMDSProject.json";
        }

        public static string GetProjectDescriptionFilePath(TaskType taskType, string projectName)
        {
            return GetProjectZipPath(taskType) + "\\" + projectName + "_MDSDescription.json";
        }

        public static string GetProjectZipFilePath(TaskType taskType, string projectName)
        {
            // For project "P" of an MDS task this is the MDS cache path followed by "\P.zip".
            return GetProjectZipPath(taskType) + "\\" + projectName + ".zip";
        }

    }
}
