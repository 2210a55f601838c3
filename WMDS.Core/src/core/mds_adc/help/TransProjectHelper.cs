/*
 * Builds a TransProject package from a loaded project description. It copies every Description
 * field onto the package, then gathers files from four sources and registers each one through
 * AddMDSFileFromInfo: setting files from the top level of the project folder, filtered by
 * per-feature flags; auto-installation and file-transfer entries from their lists; and OS,
 * partition and splash images from the paths in Description. AddMDSFileFromInfo checks that a file
 * exists, records its name, size and both paths, and returns false instead of throwing, so a
 * missing file is logged and skipped while the build continues.
 */
using System;
using System.IO;
using log4net;
using WMDS.core.data.obj.task;
using WMDS.core.device.type;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.core.mds_adc.declare;

namespace WMDS.core.mds_adc.help
{
    /// <summary>
    /// TransProject Helper
    /// </summary>
    public class TransProjectHelper
    {
        /// <summary>
        /// Log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(TransProjectHelper));

        /// <summary>
        /// Transfer to TransProject
        /// </summary>
        /// <param name="projectDescription">ProjectDescription</param>
        /// <param name="task">Task</param>
        /// <returns>TransProject</returns>
        public static TransProject ToTransProject(WMDS.core.mds_adc.ProjectDescription projectDescription, Task task)
        {
            //Check projectDescription
            if (projectDescription == null)
            {
                // Returns null instead of throwing, so callers must handle a null package for
                // either missing input.
                log.Warn("No project-description is on ToTransProject()!!");
                return null;
            }

            //Check Description
            if (projectDescription.Description == null)
            {
                // Description is dereferenced for every copied field below, so it must be checked
                // before the package is created.
                log.Warn("No description is on ToTransProject()!!");
                return null;
            }

            //New TransProject
            TransProject package = new TransProject();
            package.ProjectPCName = System.Environment.MachineName;
            package.ProjectName = projectDescription.Description.ProjectName;
            
            // The description type drives both this log label and, further down, the file
            // extension used to match setting files.
            log.Info("["+package.ProjectName+"]Load " + package.ProjectPCName + "/" + package.ProjectName + " of " + WMDS.core.device.type.ProjectDescriptionTypeHelper.GetName(projectDescription.ProjectDescriptionType) + "-Project");

            //For Description
            package.DeviceName = projectDescription.Description.DeviceName;
            package.DeviceNameID = (int)projectDescription.DeviceNameID;
            package.DeviceOSType = projectDescription.Description.DeviceOSType;
            package.ReaderID = projectDescription.Description.ReaderID;
            package.KeypadType = projectDescription.Description.KeypadType;
            package.IsExistRFID = projectDescription.Description.IsExistRFID;
            package.UpdateOS = projectDescription.Description.UpdateOS;
            package.UpdatePartition = projectDescription.Description.UpdatePartition;
            package.UpdateSplash = projectDescription.Description.UpdateSplash;
            package.UpdateConfiguration = projectDescription.Description.UpdateConfiguration;
            package.UpdateFromSD = projectDescription.Description.UpdateFromSD;
            package.SystemUpdate = projectDescription.Description.SystemUpdate;
            package.OSPath = projectDescription.Description.OSPath;
            package.PartitionPath = projectDescription.Description.PartitionPath;
            package.SplashPath = projectDescription.Description.SplashPath;
            package.SDCardPath = projectDescription.Description.SDCardPath;

            package.AutoInstallation = projectDescription.Description.AutoInstallation;
            package.FileTransfer = projectDescription.Description.FileTransfer;
            package.AutoRun = projectDescription.Description.AutoRun;
            package.ComPort = projectDescription.Description.ComPort;
            package.BarcodeReader = projectDescription.Description.BarcodeReader;
            package.RFIDReader = projectDescription.Description.RFIDReader;
            package.ButtonAssignment = projectDescription.Description.ButtonAssignment;
            package.Wireless = projectDescription.Description.Wireless;
            package.WiFi = projectDescription.Description.WiFi;
            package.CellularData = projectDescription.Description.CellularData;
            package.Network = projectDescription.Description.Network;
            package.Telnet = projectDescription.Description.Telnet;
            package.AppLock = projectDescription.Description.AppLock;
            package.WiFiType = projectDescription.Description.WiFiType;
            package.Encryped = projectDescription.Description.Encryped;
            package.Reboot = projectDescription.Description.Reboot;
            package.TimeSync = projectDescription.Description.TimeSync;
            package.CustomDefine = projectDescription.Description.CustomDefine;
            package.SyncValue = projectDescription.Description.SyncValue;
            package.TimeZoneId = projectDescription.Description.TimeZoneId;

            // With time sync on but no custom value, the copied SyncValue is overwritten with this
            // machine's local time in the absolute format. The device is therefore set to the
            // server clock as of build time; for example, a build at five past two in the
            // afternoon gives a time part of 14:05:09.
            if (projectDescription.Description.TimeSync && !projectDescription.Description.CustomDefine)
            {
                // Invariant culture keeps the slashes and colons fixed regardless of the machine's
                // regional settings, and HH gives 24-hour time.
                String nowDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                package.SyncValue = nowDateTime;
            }

            // The extension returned here is appended to each known setting name, such as
            // "autorun" plus the extension, when filtering the folder.
            string trans_build_data_type = WMDS.core.device.type.ProjectDescriptionTypeHelper.GetFileExtension(projectDescription.ProjectDescriptionType);

            log.Info("[" + package.ProjectName + "]Load *" + trans_build_data_type);

            //Get the files under settings folder
            string[] files = System.IO.Directory.GetFiles(projectDescription.ProjectPath);

            //Filter files
            if (files != null)
            {
                // Only files directly in ProjectPath are listed and subfolders are not searched; a
                // missing folder makes GetFiles throw out of this method.
                foreach (string file in files)
                {
                    // Matching runs on the lowercased full path, so names compare
                    // case-insensitively and can also match text in folder names, not only in the
                    // file name.
                    string fn = file.ToLower();

                    //Filter logs
                    if (fn.LastIndexOf(".log") > 0)
                    {
                        // Any path containing .log after its first character is skipped, including
                        // names such as x.log.bak.
                        continue;
                    }

                    // The description file is always taken. Any other file is taken unless its
                    // path contains one of the known setting names whose feature flag is off, and
                    // files matching no known name are taken. For example, with extension .xml and
                    // AutoRun false, ...\autorun.xml fails the autorun clause and is skipped,
                    // while ...\notes.txt passes every clause and is added. The three AppLock
                    // sub-files are matched on .xml, and te_settings on .json, whatever the type's
                    // extension; te_settings follows the Telnet flag.
                    if (fn.LastIndexOf("description" + trans_build_data_type) > 0
                        || ((fn.LastIndexOf("autoinstallation" + trans_build_data_type) <= 0 || projectDescription.Description.AutoInstallation)
                        && (fn.LastIndexOf("autorun" + trans_build_data_type) <= 0 || projectDescription.Description.AutoRun)
                        && (fn.LastIndexOf("barcodereader" + trans_build_data_type) <= 0 || projectDescription.Description.BarcodeReader)
                        && (fn.LastIndexOf("buttonassignment" + trans_build_data_type) <= 0 || projectDescription.Description.ButtonAssignment)
                        && (fn.LastIndexOf("cellulardata" + trans_build_data_type) <= 0 || projectDescription.Description.CellularData)
                        && (fn.LastIndexOf("comportmapping" + trans_build_data_type) <= 0 || projectDescription.Description.ComPort)
                        && (fn.LastIndexOf("filetransfer" + trans_build_data_type) <= 0 || projectDescription.Description.FileTransfer)
                        && (fn.LastIndexOf("network" + trans_build_data_type) <= 0 || projectDescription.Description.Network)
                        && (fn.LastIndexOf("rfidreader" + trans_build_data_type) <= 0 || projectDescription.Description.RFIDReader)
                        && (fn.LastIndexOf("telnet" + trans_build_data_type) <= 0 || projectDescription.Description.Telnet)
                        && (fn.LastIndexOf("wifi" + trans_build_data_type) <= 0 || projectDescription.Description.WiFi)
                        && (fn.LastIndexOf("wirelessmanager" + trans_build_data_type) <= 0 || projectDescription.Description.Wireless)
                        && (fn.LastIndexOf("applock_applications" + trans_build_data_type) <= 0 || projectDescription.Description.AppLock)
                        && (fn.LastIndexOf("applock_buttonlock" +  ".xml") <= 0 || projectDescription.Description.AppLock)
                        && (fn.LastIndexOf("applock_language" +  ".xml") <= 0 || projectDescription.Description.AppLock)
                        && (fn.LastIndexOf("applock_options" +  ".xml") <= 0 || projectDescription.Description.AppLock)
                        && (fn.LastIndexOf("te_settings" + ".json") <= 0 || projectDescription.Description.Telnet))
                        )
                    {
                        log.Info("[" + package.ProjectName + "]Get " + file);

                        // Setting files are registered with a null device path, and a false return
                        // here is ignored.
                        AddMDSFileFromInfo(package, ProjectFileType.Setting, file, null);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            //Get a WMDS-Language
            WMDSLanguageHelper.GetWMDSLanguage();

            //Get the AutoInstallation xml file
            if (projectDescription.Description.AutoInstallation)
            {
                string installationFileNamePath = projectDescription.GetSettingFileNamePath("AutoInstallation");

                // Entries come from the project's auto-installation settings; a null list simply
                // adds nothing.
                InstallationList installationList = ProjectDescriptionHelper.GetAutoInstallationList(projectDescription);

                if (installationList != null)
                {
                    foreach (Installation item in installationList)
                    {
                        log.Info("[" + package.ProjectName + "]Load AutoInstallation file " + item.LocalPath);

                        // LocalPath is the file read on this machine and FilePath becomes its
                        // device path. A missing or unreadable file is logged and skipped without
                        // stopping the loop.
                        if (!AddMDSFileFromInfo(package, ProjectFileType.AutoInstallation, item.LocalPath, item.FilePath))
                        {
                            log.Info("[" + package.ProjectName + "]File not found in Auto Installation Settings:" + item.LocalPath);
                        }
                    }
                }
            }

            //Get File Transfer
            if (projectDescription.Description.FileTransfer)
            {
                // Follows the same pattern as auto-installation, but the entry's SourcePath is
                // what gets passed as the device path.
                TransferList fileTransferList = ProjectDescriptionHelper.GetTransferList(projectDescription);

                if (fileTransferList != null)
                {
                    foreach (Transfer item in fileTransferList)
                    {
                        log.Info("[" + package.ProjectName + "]Load FileTransfer file " + item.LocalPath);

                        // A false return covers a null or empty LocalPath as well as a missing
                        // file, though the log says not found in every case.
                        if (!AddMDSFileFromInfo(package, ProjectFileType.FileTransfer, item.LocalPath, item.SourcePath))
                        {
                            log.Info("[" + package.ProjectName + "]File not found in File Transfer Settings:" + item.LocalPath);
                        }
                    }
                }
            }

            //The files of OS
            if (package.UpdateOS)
            {
                // These three checks read the flags already copied onto the package, which match
                // the description's flags.
                log.Info("[" + package.ProjectName + "]Get " + projectDescription.Description.OSPath);

                // Registering the OS image also sets package.OSFileName inside AddMDSFileFromInfo.
                // If the path is empty or the file is missing, the flag stays true while no file
                // and no file name are recorded.
                AddMDSFileFromInfo(package, ProjectFileType.OS, projectDescription.Description.OSPath, null);
            }

            //The files of Partition
            if (package.UpdatePartition)
            {
                log.Info("[" + package.ProjectName + "]Get " + projectDescription.Description.PartitionPath);

                AddMDSFileFromInfo(package, ProjectFileType.Partition, projectDescription.Description.PartitionPath, null);
            }

            //The files of Splash
            if (package.UpdateSplash)
            {
                log.Info("[" + package.ProjectName + "]Get " + projectDescription.Description.SplashPath);

                // Splash behaves the same way, filling SplashFileName only when the file is found.
                AddMDSFileFromInfo(package, ProjectFileType.Splash, projectDescription.Description.SplashPath, null);
            }

            //Return TransProject
            return package;
        }

        /// <summary>
        /// Load MDSFile from Local
        /// </summary>
        /// <param name="package">Package</param>
        /// <param name="project_file_type">ProjectFileType</param>
        /// <param name="file_name_path">File Path</param>
        /// <param name="deviceFilePath">FilePath on Device</param>
        /// <returns></returns>
        private static bool AddMDSFileFromInfo(TransProject package, ProjectFileType project_file_type, string file_name_path, string deviceFilePath)
        {
            // Each failure path returns false before anything is added, so the package changes
            // only when the file exists and its FileInfo can be read.
            if (package == null)
            {
                log.Debug("The package is null on LoadMDSFileFromLocal"
                            + "(package[" + package
                            + "],project_file_type[" + project_file_type
                            + "],file_name_path[" + file_name_path
                            + "],deviceFilePath[" + deviceFilePath
                            + "])");

                return false;
            }

            // An empty path is rejected here, before File.Exists, so callers passing unset
            // Description paths get false.
            if (string.IsNullOrEmpty(file_name_path))
            {
                log.Debug("The file_name_path is null on LoadMDSFileFromLocal"
                            + "(package[" + package
                            + "],project_file_type[" + project_file_type
                            + "],file_name_path[" + file_name_path
                            + "],deviceFilePath[" + deviceFilePath
                            + "])");

                return false;
            }

            //Check if the file is exist
            if (!File.Exists(file_name_path))
            {
                // File.Exists returns false, without throwing, both for missing files and for
                // paths it cannot check, so both cases land here.
                log.Debug("Cannot get File("
                            + file_name_path
                            + ") on LoadMDSFileFromLocal"
                            + "(package[" + package
                            + "],project_file_type[" + project_file_type
                            + "],file_name_path[" + file_name_path
                            + "],deviceFilePath[" + deviceFilePath
                            + "])"
                            );

                return false;
            }

            ProjectFileInfo info = new ProjectFileInfo();
            info.ProjectFileType = (int)project_file_type;

            try
            {
                // FileInfo.Length throws if the file vanished after the existence check; the catch
                // turns that into a false return.
                FileInfo fi = new System.IO.FileInfo(file_name_path);
                info.FileName = fi.Name;
                info.FileSize = fi.Length;
                // ServerFilePath keeps the full local path as given, while FileName holds only the
                // last path segment.
                info.ServerFilePath = file_name_path;
            }
            catch (Exception ex)
            {
                log.Warn("New FileInfo error", ex);

                return false;
            }

            //指定路徑
            info.MobileFilePath = deviceFilePath;

            package.AddProjectFileInfo(info);

            // Only the three image types record a file name on the package; other types are added
            // to the file list alone.
            if (project_file_type == ProjectFileType.OS)
            {
                package.OSFileName = info.FileName;
            }
            else if (project_file_type == ProjectFileType.Partition)
            {
                package.PartitionFileName = info.FileName;
            }
            else if (project_file_type == ProjectFileType.Splash)
            {
                package.SplashFileName = info.FileName;
            }

            return true;
        }
    }
}
