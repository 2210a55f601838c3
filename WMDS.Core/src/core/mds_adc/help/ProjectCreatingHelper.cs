/*
 * Builds TransProject packages for transfer. AddProjectFileInfo checks that a local file exists,
 * records its name, size, local path and device path in a ProjectFileInfo, and adds it to the
 * package. CreateAgentInstallationProject uses it to make a one-off agent update project. It picks
 * APK/JSON/reboot settings for ADC or CAB/XML settings for anything else, writes Description and
 * AutoInstallation files into a new folder, and adds those files plus the agent installer to a
 * package. The files must be written before they are added, because AddProjectFileInfo skips any
 * file that does not exist yet.
 */
using System;
using System.IO;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.system.trans.data;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using WMDS.core.mds_adc.declare;
using WMDS.core.mds_adc.help.mds;
using WMDS.core.system;
using WMDS.core.zip.result;
using WMDS.info;
using WMDS.core.system.trans.type;

namespace WMDS.core.mds_adc.help
{
    public class ProjectCreatingHelper
    {
        /// <summary>
        /// Returns false and adds nothing when the package is null, the path is empty or the file
        /// is absent. A true result means exactly one ProjectFileInfo was appended.
        /// </summary>
        public static bool AddProjectFileInfo(TransProject package, ProjectFileType file_type, string file_name_path, string deviceFilePath)
        {
            if (package == null)
            {
                log.Debug("The package is null on LoadMDSFileFromLocal(package[" + package + "],file_type[" + file_type + "],file_name_path[" + file_name_path + "],deviceFilePath[" + deviceFilePath + "])");
                return false;
            }
            if (string.IsNullOrEmpty(file_name_path))
            {
                log.Debug("The file_name_path is null on LoadMDSFileFromLocal(package[" + package + "],file_type[" + file_type + "],file_name_path[" + file_name_path + "],deviceFilePath[" + deviceFilePath + "])");
                return false;
            }
            if (!File.Exists(file_name_path))
            {
                log.Debug("Cannot get File(" + file_name_path + ") on LoadMDSFileFromLocal(package[" + package + "],file_type[" + file_type + "],file_name_path[" + file_name_path + "],deviceFilePath[" + deviceFilePath + "])");
                return false;
            }
            // Forces a full garbage collection before each file is examined, which has a cost on
            // every call.
            GC.Collect();
            var fileInfo = new ProjectFileInfo();
            // The enum is stored as its integer value in ProjectFileType.
            fileInfo.ProjectFileType = (int)file_type;
            try
            {
                // The file is read through FileInfo, so a file that vanishes or is locked after
                // the File.Exists check ends up in the catch and returns false.
                var file = new FileInfo(file_name_path);
                fileInfo.FileName = file.Name;
                fileInfo.FileSize = file.Length;
                // ServerFilePath keeps the full local path while FileName keeps only the last
                // segment; MobileFilePath may be null for files that need no device destination.
                fileInfo.ServerFilePath = file_name_path;
            }
            catch (Exception ex)
            {
                log.Warn("AddMDSFileFromInfo()", ex);
                return false;
            }

            fileInfo.MobileFilePath = deviceFilePath;
            package.AddProjectFileInfo(fileInfo);
            return true;
        }

        /// <summary>
        /// Returns null when the ADC temp path or the project folder cannot be created, or when the
        /// agent file is missing from the setup folder. ADC targets an Android .apk with JSON
        /// settings and a reboot. Anything else targets a Windows .cab with XML settings and no
        /// reboot.
        /// </summary>
        public static ProjectCreatingResult CreateAgentInstallationProject(ProjectDescriptionType projectType)
        {
            string taskPath = null;
            string DescriptionFileName = "";
            string AutoInstallationFileName = "";
            string AutoRunFileName = "";
            string OrgInstallFileName = "";
            string TransferFileName = "";
            string LocalPath_UpdateAgent = "";
            bool reboot = false;
            // Every per-platform value is chosen here, and everything after this point is shared.
            // Only the ADC branch can return early on a null temp path.
            if (projectType == ProjectDescriptionType.ADC)
            {
                taskPath = WMDSFilePath.GetCheckADCAgentTempPath();
                if (taskPath == null)
                {
                    return null;
                }
                OrgInstallFileName = WMDSProductFactory.GetProductAndroidAgentName() + ".apk";
                // The device destination is a fixed folder plus the installer name. For example,
                // an Android agent named "Agent" goes to "\storage\sdcard0\ADC\File\Agent.apk".
                TransferFileName = "\\storage\\sdcard0\\ADC\\File\\" + OrgInstallFileName;
                // Despite its name, this suffix only tags the project names with "_adc" or "_mds";
                // the settings file names come from DescriptionFileName and AutoRunFileName.
                AutoInstallationFileName = "_adc";
                DescriptionFileName = "Description.json";
                AutoRunFileName = "AutoInstallation.json";
                // Only the ADC update asks for a reboot; for MDS the flag keeps its false default.
                reboot = true;
            }
            else
            {
                taskPath = WMDSFilePath.GetCheckMDSAgentTempPath();
                OrgInstallFileName = WMDSProductFactory.GetProductWindowsAgentName() + ".cab";
                TransferFileName = "\\USER_DATA\\OEM\\File\\" + OrgInstallFileName;
                AutoInstallationFileName = "_mds";
                DescriptionFileName = "Description.xml";
                AutoRunFileName = "AutoInstallation.xml";
            }

            LocalPath_UpdateAgent = WMDSFilePath.GetAgentSetupPath() + "\\" + OrgInstallFileName;
            // The random key between 1000 and 9999 makes repeated runs use separate folders. For
            // example, with an agent "Agent" on ADC the result could be
            // "Update_Agent.apk_adc_4821".
            string ProjectName = "Update_" + OrgInstallFileName + AutoInstallationFileName + "_" + KeyHelper.GetRandomNumberKey(1000, 9999);
            string projectPath = taskPath + "\\" + ProjectName;
            string DescriptionFileNamePath = projectPath + "\\" + DescriptionFileName;
            string AutoInstallationFilePath = projectPath + "\\" + AutoRunFileName;

            var Description = new Description();
            // DeviceName "System" does not map to a device model in this code's checks here, and
            // the Description carries no OS or reader settings.
            Description.DeviceName = "System";
            // The Description's project name uses the fixed agent key and no random part, so it
            // differs from the folder and package name built above.
            Description.ProjectName = "Update_" + WMDSAgentInfo.KEY_WMDS_AGENT_NAME + AutoInstallationFileName;
            Description.AutoInstallation = true;
            Description.Reboot = reboot;
            var autoInstallation2 = new Installation();
            autoInstallation2.Filename = OrgInstallFileName;
            autoInstallation2.FilePath = TransferFileName;
            // LocalPath points into the agent setup folder, and the later AddProjectFileInfo call
            // checks that this file exists.
            autoInstallation2.LocalPath = LocalPath_UpdateAgent;
            var AutoInstallation = new InstallationList();
            AutoInstallation.Add(autoInstallation2);

            // The folder is created only after all objects are built and before any file is
            // written, since the serializers write into it.
            if (!DirectoryHelper.CreateDirectory(projectPath))
            {
                log.Info("Cannot check and update Agent!!");
                return null;
            }

            var package = new TransProject();
            package.ProjectPCName = System.Environment.MachineName;
            package.ProjectName = ProjectName;
            package.AutoInstallation = true;
            // For ADC, AutoRun is also set and JSON is written; for MDS, AutoRun is not set here
            // and XML is written unencrypted.
            if (projectType == ProjectDescriptionType.ADC)
            {
                package.AutoRun = true;
                JSonFileHelper.Write(DescriptionFileNamePath, Description);
                JSonFileHelper.Write(AutoInstallationFilePath, AutoInstallation);
            }
            else
            {
                MDSFileSerializeHelper.OnlySerialize(Description, DescriptionFileNamePath);
                MDSFileSerializeHelper.OnlySerialize(AutoInstallation, AutoInstallationFilePath);
            }
            // The settings files are added with no device path. Only the agent file gets a device
            // destination (FilePath). The returns of the settings calls are ignored; a missing
            // agent file makes the method return null.
            AddProjectFileInfo(package, ProjectFileType.Setting, DescriptionFileNamePath, null);
            AddProjectFileInfo(package, ProjectFileType.Setting, AutoInstallationFilePath, null);

            // The agent installer is the one required file: if it is missing from the setup
            // folder, the whole result is null even though the settings files were already
            // written.
            if (!AddProjectFileInfo(package, ProjectFileType.AutoInstallation, autoInstallation2.LocalPath, autoInstallation2.FilePath))
            {
                log.Info("Cannot find Agent file(" + autoInstallation2.LocalPath + ")!!");
                return null;
            }
            // Returns the folder path, the in-memory Description and the filled package together,
            // so callers do not have to reload the files just written.
            var result = new ProjectCreatingResult();
            result.ProjectPath = projectPath;
            result.Description = Description;
            result.TransProject = package;
            return result;
        }

        private static ILog log = LogManager.GetLogger(typeof(ProjectCreatingHelper));
    }
}
