/*
 * Finds and loads project descriptions from the configured MDS and ADC folders, and reads each
 * project's transfer and auto-installation lists. The list methods treat every subfolder as a
 * candidate project and keep only those whose Description loads. The by-name methods build one
 * folder path and also set TaskType. All loading goes through GetProjectDescriptionByPath, which
 * makes a typed ProjectDescription and calls LoadDescription. GetTransferList and
 * GetAutoInstallationList then use that instance's type and Encrypt flag to pick the file
 * extension, the reader and the decryption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.mds_adc.declare;
using WMDS.core.mds_adc.help.mds;
using WMDS.core.setting;
using WMDS.core.system;
using WMDS.core.zip.result;
using WMDS.info;

namespace WMDS.core.mds_adc.help
{
    public class ProjectDescriptionHelper
    {
        /// <summary>
        /// Returns null when the MDS folder cannot be listed or has no subfolders. It returns an
        /// empty list when subfolders exist but none holds a readable Description. The listed
        /// descriptions are returned without TaskType being set.
        /// </summary>
        public static List<ProjectDescription> GetMDSProjectDescriptionList()
        {
            string MDSPath = WMDSFilePath.GetMDSPath();
            String[] MDSDirectoryList = null;
            try
            {
                // Listing errors such as a missing or inaccessible folder are logged and handled
                // like an empty folder.
                MDSDirectoryList = Directory.GetDirectories(MDSPath);
            }
            catch (Exception ex)
            {
                log.Warn("Cannot load MDS", ex);
            }
            if ((MDSDirectoryList == null) || (MDSDirectoryList.Length == 0))
            {
                log.Info("No MDS-Project is on " + MDSPath);
                return null;
            }
            return GetProjectDescriptionList(ProjectDescriptionType.MDS, MDSDirectoryList);
        }

        /// <summary>
        /// The name is appended to the MDS path without checks. A folder that is missing shows a
        /// message box in GetProjectDescriptionByPath and then yields null.
        /// </summary>
        public static ProjectDescription GetMDSProjectDescriptionByProjectName(String projectName)
        {
            string MDSPath = WMDSFilePath.GetMDSPath();
            MDSPath = MDSPath + "\\" + projectName;
            var projectDescription = GetProjectDescriptionByPath(ProjectDescriptionType.MDS, MDSPath);
            if (projectDescription != null)
            {
                projectDescription.TaskType = TaskType.MDS;
            }
            return projectDescription;
        }

        /// <summary>
        /// Does the same as the MDS list, against the ADC folder and with the JSON-based ADC type.
        /// </summary>
        public static List<ProjectDescription> GetADCProjectDescriptionList()
        {
            string ADCPath = WMDSFilePath.GetADCPath();
            String[] ADCDirectoryList = null;
            try
            {
                ADCDirectoryList = Directory.GetDirectories(ADCPath);
            }
            catch (Exception ex)
            {
                log.Warn("Cannot load ADC", ex);
            }
            if ((ADCDirectoryList == null) || (ADCDirectoryList.Length == 0))
            {
                log.Info("No ADC-Project is on " + ADCPath);
                return null;
            }
            return GetProjectDescriptionList(ProjectDescriptionType.ADC, ADCDirectoryList);
        }

        /// <summary>
        /// TaskType is set only when the load succeeds; on failure the caller gets null.
        /// </summary>
        public static ProjectDescription GetADCProjectDescriptionByProjectName(String projectName)
        {
            string ADCPath = WMDSFilePath.GetADCPath();
            ADCPath = ADCPath + "\\" + projectName;
            var projectDescription = GetProjectDescriptionByPath(ProjectDescriptionType.ADC, ADCPath);
            if (projectDescription != null)
            {
                projectDescription.TaskType = TaskType.ADC;
            }
            return projectDescription;
        }

        /// <summary>
        /// Returns null for a null or empty array. Otherwise it returns a list that may be shorter
        /// than the input, since folders whose Description fails to load are skipped silently.
        /// </summary>
        public static List<ProjectDescription> GetProjectDescriptionList(ProjectDescriptionType projectDescriptionType, String[] directoryList)
        {
            if (StringHelper.IsNullOrEmpty(directoryList))
            {
                return null;
            }
            List<ProjectDescription> projectDescriptionList = new List<ProjectDescription>();
            foreach (String directory in directoryList)
            {
                ProjectDescription projectDescription = GetProjectDescriptionByPath(projectDescriptionType, directory);
                if (projectDescription != null)
                {
                    projectDescriptionList.Add(projectDescription);
                }
            }
            return projectDescriptionList;
        }

        /// <summary>
        /// A missing folder is the only case that shows a message box, and it blocks until
        /// dismissed. A folder without a readable Description returns null with only a log entry.
        /// </summary>
        public static ProjectDescription GetProjectDescriptionByPath(ProjectDescriptionType projectDescriptionType, String directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                return null;
            }
            if (!Directory.Exists(directory))
            {
                log.Warn("No Description is on " + directory);
                // The dialog title comes from the language settings singleton's Features_AddTask
                // text.
                var strError = StringHelper.ToString(AbstractXMLSetting<WMDS.core.setting.WMDSLanguage>.GetInstance().Features_AddTask);
                MessageBox.Show("No Description is on " + directory, strError);
                return null;
            }
            var projectDescription = new ProjectDescription(projectDescriptionType);
            if (projectDescription.LoadDescription(directory))
            {
                return projectDescription;
            }
            return null;
        }

        /// <summary>
        /// Reads FileTransfer.xml for MDS or FileTransfer.json for ADC, using the Encrypt flag
        /// taken from the Description at load time. Unlike GetMDSSetting, nothing here checks that
        /// the file exists or catches errors, so any exception from the helpers reaches the caller.
        /// Any other type returns null.
        /// </summary>
        public static TransferList GetTransferList(ProjectDescription projectDescription)
        {
            if (projectDescription == null)
            {
                return null;
            }
            if (projectDescription.Description == null)
            {
                return null;
            }
            string FileTransferFilePath = projectDescription.GetSettingFileNamePath("FileTransfer");
            TransferList transferList = null;
            if (projectDescription.ProjectDescriptionType == ProjectDescriptionType.MDS)
            {
                if (projectDescription.Encrypt)
                {
                    transferList = (TransferList) MDSFileSerializeHelper.DecryptAndDeserialize(typeof (TransferList), FileTransferFilePath);
                }
                else
                {
                    transferList = (TransferList) MDSFileSerializeHelper.OnlyDeserialize(typeof (TransferList), FileTransferFilePath);
                }
            }
            else if (projectDescription.ProjectDescriptionType == ProjectDescriptionType.ADC)
            {
                transferList = JSonFileHelper.Read<TransferList>(FileTransferFilePath, projectDescription.Encrypt);
            }

            return transferList;
        }

        /// <summary>
        /// Returns true only for a list with at least one entry; a null list and an empty list both
        /// give false.
        /// </summary>
        public static bool IsAvailableTransfer(ProjectDescription projectDescription)
        {
            TransferList transfers = GetTransferList(projectDescription);
            if (transfers != null && transfers.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works the same way as GetTransferList, for the AutoInstallation settings file and the
        /// InstallationList type.
        /// </summary>
        public static InstallationList GetAutoInstallationList(ProjectDescription projectDescription)
        {
            if (projectDescription == null)
            {
                return null;
            }
            if (projectDescription.Description == null)
            {
                return null;
            }
            string AutoInstallationFilePath = projectDescription.GetSettingFileNamePath("AutoInstallation");
            InstallationList installationList = null;
            if (projectDescription.ProjectDescriptionType == ProjectDescriptionType.MDS)
            {
                if (projectDescription.Encrypt)
                {
                    installationList = (InstallationList) MDSFileSerializeHelper.DecryptAndDeserialize(typeof (InstallationList), AutoInstallationFilePath);
                }
                else
                {
                    installationList = (InstallationList) MDSFileSerializeHelper.OnlyDeserialize(typeof (InstallationList), AutoInstallationFilePath);
                }
            }
            else if (projectDescription.ProjectDescriptionType == ProjectDescriptionType.ADC)
            {
                installationList = JSonFileHelper.Read<InstallationList>(AutoInstallationFilePath, projectDescription.Encrypt);
            }
            return installationList;
        }

        /// <summary>
        /// Returns true only when the auto-installation list holds at least one entry, so a project
        /// whose file exists but is empty counts as unavailable.
        /// </summary>
        public static bool IsAvailableAutoInstallation(ProjectDescription projectDescription)
        {
            InstallationList installations = GetAutoInstallationList(projectDescription);
            if (installations != null && installations.Count > 0)
            {
                return true;
            }
            return false;
        }

        private static ILog log = LogManager.GetLogger(typeof (ProjectDescriptionHelper));
    }
}
