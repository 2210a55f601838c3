/*
 * Builds the per-project archive that TaskZipFileLoadHelper later reads into a deployment pack,
 * and unpacks agent setup archives. CreateZipFile picks a project description by task type and
 * converts it to a TransProject whose ProjectFileInfoList names the server files. For two Windows
 * device models it first swaps the OS and partition archives in that list for their extracted
 * files. It then adds every listed file to a new archive in the task family's cache folder and
 * writes the trans-project and description JSON beside it. The task's UI_Synchronizing flag is
 * raised at the start and lowered on each return path, with a DAO event each time.
 */
using System;
using System.IO;
using System.IO.Compression;
using log4net;
using WMDS.core.setting.help;
using WMDS.core.system.trans.type;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.device.type;
using WMDS.core.mds_adc.declare;
using WMDS.core.mds_adc;
using WMDS.core.mds_adc.help;
using WMDS.core.data.obj.task.type;
using WMDS.core.data.obj.task;
using DorriLor.commons.help;
using System.Collections.Generic;
using System.Xml.Serialization;
using WMDS.info;
using WMDS.core.setting;
using WMDS.core.zip.result;
using WMDS.core.data.dao;

namespace WMDS.core.zip
{
    /// <summary>
    /// All members are static; the only shared state is the logger and the compression level.
    /// </summary>
    public class TaskSystemZipFileHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TaskSystemZipFileHelper));

        /// <summary>
        /// Applies to every entry CreateZipFile adds, and is logged once per archive.
        /// </summary>
        private static System.IO.Compression.CompressionLevel ZipCompressionLevel = System.IO.Compression.CompressionLevel.Optimal;

        /// <summary>
        /// Returns the number of files written into the archive, or 0 on failure or when none could
        /// be added. A file that cannot be added is logged and skipped: with three listed files and
        /// one failing, the archive holds two and 2 is returned. An empty, invalid or missing path
        /// in the list instead discards the whole archive.
        /// </summary>
        public static int CreateZipFile(Task task)
        {
            if (task == null)
            {
                log.Warn("Task is illegal");
                return 0;
            }

            // Raised before any other work; each return below this point calls Synchronize_End so
            // the flag is not left set.
            Synchronize_Strat(task);

            log.Debug("CreateZipFile(Task=" + task + ")");

            ProjectDescription description = null;

            TaskType taskType = task.GetTaskType();
            // Only these four types yield a description; any other type, such as Normal, leaves it
            // null and the call ends with 0.
            switch (taskType)
            {
                case TaskType.MDS:
                    description = task.GetProjectDescription();
                    break;
                case TaskType.UpdateMDSAgent:
                    description = GetMDSAgentDescription();
                    break;
                case TaskType.ADC:
                    description = task.GetProjectDescription();
                    break;
                case TaskType.UpdateADCAgent:
                    description = GetADCAgentDescription();
                    break;
            }

            if (description == null)
            {
                log.Warn("MDSDescription is illegal");
                Synchronize_End(task);
                return 0;
            }

            TransProject transProject = TransProjectHelper.ToTransProject(description, task);
            if (transProject == null)
            {
                log.Warn("TransProject is illegal");
                Synchronize_End(task);
                return 0;
            }
            // A null list aborts here; an empty list continues but adds nothing, so the archive is
            // discarded further down.
            if (transProject.ProjectFileInfoList == null)
            {
                log.Warn("No ProjectFileInfo is on TransProject");
                Synchronize_End(task);
                return 0;
            }

            string zip_base_path = TaskZipPathHelper.GetProjectZipPath(task.GetTaskType());
            if (string.IsNullOrEmpty(zip_base_path))
            {
                log.Warn("No temp path!!");
                Synchronize_End(task);
                return 0;
            }

            string projectName = description.ProjectName;

            // The project folder under the cache path holds extracted OS and partition files,
            // while the archive and the two JSON files sit directly in the cache path.
            string projectZipPath = zip_base_path + "\\" + projectName;
            string projectZipFilePath = TaskZipPathHelper.GetProjectZipFilePath(task.GetTaskType(), projectName);
            string projectTransProjectFilePath = TaskZipPathHelper.GetTransProjectFilePath(task.GetTaskType(), projectName);
            string projectDescriptionDescriptionFilePath = TaskZipPathHelper.GetProjectDescriptionFilePath(task.GetTaskType(), projectName);

            log.Info("[" + projectName + "]Create zip file : " + projectZipFilePath);
            if (string.IsNullOrEmpty(projectZipPath))
            {
                log.Warn("[" + projectName + "]No project path!!");
                Synchronize_End(task);
                return 0;
            }
            if (!DirectoryHelper.CreateDirectory(projectZipPath))
            {
                log.Warn("[" + projectName + "]Do not create " + projectZipPath);
                Synchronize_End(task);
                return 0;
            }
            // Emptied so files from an earlier run are neither listed again by
            // UpdateProjectFileInfo nor clash with ExtractToFile, which does not overwrite.
            DirectoryHelper.Clear(projectZipPath, false);

            bool isCreatedTempCP60OSPath = false;
            // Extraction applies only when the device OS is Windows and the model is CP60 or
            // CPT9700.
            if (DeviceOSTypeHelper.IsWindows(description.DeviceOSType))
            {
                DeviceModelID deviceModelID = description.DeviceNameID;
                if (DeviceModelID.CP60 == deviceModelID
                    || DeviceModelID.CPT9700 == deviceModelID)
                {
                    isCreatedTempCP60OSPath = true;
                }
            }

            if (isCreatedTempCP60OSPath)
            {
                // The flag file is created before UpdateProjectFileInfo lists the folder, so on
                // success it joins the list as an OS file. If extraction fails, the original OS
                // archive stays in the list and is zipped as is.
                if (description.UpdateOS)
                {
                    string osFullName = description.OSPath;
                    string cp60_os_path = projectZipPath + WMDSInfo.KEY_ZIP_PATH_OS;
                    bool unzipped = Unzip(osFullName, cp60_os_path, false);
                    CreateCP60Flag(cp60_os_path);
                    if (unzipped)
                    {
                        UpdateProjectFileInfo(cp60_os_path, ProjectFileType.OS, osFullName, transProject.ProjectFileInfoList);
                    }
                }
                if (description.UpdatePartition)
                {
                    string partitionFullName = description.PartitionPath;
                    string cp60_hp_path = projectZipPath + WMDSInfo.KEY_ZIP_PATH_HP;
                    // Partition files are extracted with renaming, so CAB names lose their last
                    // underscore suffix.
                    if (Unzip(partitionFullName, cp60_hp_path, true))
                    {
                        UpdateProjectFileInfo(cp60_hp_path, ProjectFileType.Partition, partitionFullName, transProject.ProjectFileInfoList);
                    }
                }
            }

            // An old archive is removed first because the stream below uses FileMode.CreateNew,
            // which fails if the file exists.
            try
            {
                if (File.Exists(projectZipFilePath))
                {
                    File.Delete(projectZipFilePath);
                }
            }
            catch (Exception ex)
            {
                log.Warn("[" + projectName + "]Delete " + projectZipFilePath, ex);
                Synchronize_End(task);
                return 0;
            }

            int createdCount = 0;

            FileStream fs = null;
            System.IO.Compression.ZipArchive zipArchive = null;
            try
            {
                fs = new FileStream(projectZipFilePath, FileMode.CreateNew);
                if (fs != null)
                {
                    // In Create mode the archive writes its central directory only when disposed,
                    // and by default it closes fs at that point too.
                    zipArchive = new System.IO.Compression.ZipArchive(fs, System.IO.Compression.ZipArchiveMode.Create);
                }
            }
            catch (Exception ex)
            {
                log.Error("[" + projectName + "]Zip(" + projectZipFilePath + ") Error!!", ex);
                Synchronize_End(task);
                return 0;
            }
            log.Info("[" + projectName + "]Set CompressionLevel is " + ZipCompressionLevel);
            foreach (ProjectFileInfo fileInfo in transProject.ProjectFileInfoList)
            {
                string fileFullName = fileInfo.ServerFilePath;
                // An empty path, a path FileInfo rejects or a missing file discards the partial
                // archive and returns 0, unlike a failed add further down.
                if (string.IsNullOrEmpty(fileFullName))
                {
                    log.Warn("[" + projectName + "]Can not get path " + fileFullName);
                    DiscardZip(zipArchive, fs, projectZipFilePath);
                    Synchronize_End(task);
                    return 0;
                }

                FileInfo file = null;
                try
                {
                    file = new FileInfo(fileFullName);
                }
                catch (Exception ex)
                {
                    log.Warn("[" + projectName + "]Get File " + fileFullName, ex);
                    DiscardZip(zipArchive, fs, projectZipFilePath);
                    Synchronize_End(task);
                    return 0;
                }
                if (file == null)
                {
                    log.Warn("[" + projectName + "]" + file + " is illegal");
                    DiscardZip(zipArchive, fs, projectZipFilePath);
                    Synchronize_End(task);
                    return 0;
                }
                if (!file.Exists)
                {
                    log.Warn("[" + projectName + "]" + file + " is not existed");
                    DiscardZip(zipArchive, fs, projectZipFilePath);
                    Synchronize_End(task);
                    return 0;
                }

                string fileTypeString = fileInfo.FileTypeString;

                try
                {
                    // Entries are grouped by file type folder: type string "X" with file "a.bin"
                    // gives entry "X\a.bin".
                    string entryName = fileTypeString + "\\" + file.Name;
                    zipArchive.CreateEntryFromFile(fileFullName, entryName, ZipCompressionLevel);
                    createdCount++;
                }
                catch (Exception ex)
                {
                    log.Warn("[" + projectName + "]Cannot add file[" + fileFullName + "] to zip", ex);
                }
            }

            // Disposing first completes the archive on disk, so the length read below is its final
            // size; the JSON side files are written only after this succeeds.
            if (createdCount > 0)
            {
                try
                {
                    if (zipArchive != null)
                    {
                        zipArchive.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("zipArchive(" + projectZipFilePath + ").Dispose() Error!!", ex);
                    Synchronize_End(task);
                    return 0;
                }

                // Written after the CP60 branch updated the file list, so it names the extracted
                // files rather than the original archives.
                transProject.Write(projectTransProjectFilePath);
                description.Write(projectDescriptionDescriptionFilePath);

                try
                {
                    FileInfo zipFile = new FileInfo(projectZipFilePath);
                    // Stores FileInfo.Length, the archive size in bytes; if reading it fails, the
                    // value is set to 0.
                    task.TaskZipFileSizeKB = zipFile.Length;
                    log.Debug("File(" + projectZipFilePath + "), size(" + task.TaskZipFileSizeKB + ")");
                }
                catch (Exception ex)
                {
                    task.TaskZipFileSizeKB = 0;
                    log.Error("Cannot get zip file(" + projectZipFilePath + ") size!!", ex);
                }

                // The extraction folder is cleared once its files are inside the archive.
                DirectoryHelper.Clear(projectZipPath, true);

                Synchronize_End(task);
                return createdCount;
            }

            // When no file was added, the archive is closed and the partial file is removed.
            DiscardZip(zipArchive, fs, projectZipFilePath);
            Synchronize_End(task);
            return 0;
        }

        /// <summary>
        /// Extracts each entry of zip_file to out_path\file_name plus the extension FileHelper
        /// derives from the entry name. Any existing target is deleted first because ExtractToFile
        /// does not overwrite. With file_name "Setup", an entry whose extension comes back as
        /// ".exe" lands at out_path\Setup.exe, and two entries with the same extension end with the
        /// later one. Returns true once the archive opened and every extraction succeeded,
        /// including when it has no entries.
        /// </summary>
        public static bool UnzipAgentSetupFile(string zip_file, string out_path, string file_name)
        {
            if (StringHelper.IsNullOrEmpty(zip_file))
            {
                log.Debug("No zip_file is on UnzipSetupFile(zip_file=" + zip_file + ",out_path=" + out_path + ",file_name=" + file_name + ")");
                return false;
            }
            if (StringHelper.IsNullOrEmpty(out_path))
            {
                log.Debug("No out_path is on UnzipSetupFile(zip_file=" + zip_file + ",out_path=" + out_path + ",file_name=" + file_name + ")");
                return false;
            }
            if (!File.Exists(zip_file))
            {
                log.Debug("The zip_file is not exist on UnzipSetupFile(zip_file=" + zip_file + ",out_path=" + out_path + ",file_name=" + file_name + ")");
                return false;
            }

            FileStream fs = null;
            System.IO.Compression.ZipArchive zipArchive = null;
            try
            {
                fs = new FileStream(zip_file, FileMode.Open);
                if (fs != null)
                {
                    zipArchive = new System.IO.Compression.ZipArchive(fs, System.IO.Compression.ZipArchiveMode.Read);
                }
            }
            catch (Exception ex)
            {
                log.Error("UnZip(zipFile=" + zip_file + ") Error!!", ex);
                return false;
            }
            if (zipArchive != null && zipArchive.Entries != null)
            {
                foreach (System.IO.Compression.ZipArchiveEntry entry in zipArchive.Entries)
                {
                    if (entry != null)
                    {
                        string fileFullPath = out_path + "\\" + file_name + FileHelper.GetFileExtension(entry.Name);

                        FileHelper.Delete(fileFullPath);
                        try
                        {
                            entry.ExtractToFile(fileFullPath);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Unzip(zipFile=" + zip_file + ",outPath=" + fileFullPath + " ) Error!!", ex);
                            // Disposing the archive also closes the underlying file stream.
                            zipArchive.Dispose();
                            return false;
                        }
                    }
                }
            }
            if (zipArchive != null)
            {
                try
                {
                    zipArchive.Dispose();
                }
                catch (Exception ex)
                {
                    log.Warn("zipArchive(" + zip_file + ").Dispose() Error!!", ex);
                }
            }
            return true;
        }

        #region Creating

        /// <summary>
        /// Marks the task as synchronizing and fires the DAO's synchronizing event so listeners see
        /// the change; a null task does nothing.
        /// </summary>
        private static void Synchronize_Strat(Task task)
        {
            if (task == null)
            {
                return;
            }

            task.UI_Synchronizing = true;

            TaskDAO.GetInstance().FireSynchronizingDataEvent(task);

        }

        /// <summary>
        /// Counterpart of Synchronize_Strat: clears the flag and fires the same event.
        /// </summary>
        private static void Synchronize_End(Task task)
        {
            if (task == null)
            {
                return;
            }

            task.UI_Synchronizing = false;

            TaskDAO.GetInstance().FireSynchronizingDataEvent(task);

        }

        /// <summary>
        /// Closes the archive and its stream, then deletes the archive file. Each step logs and
        /// swallows its own exception, so a failed dispose does not stop the delete.
        /// </summary>
        private static void DiscardZip(System.IO.Compression.ZipArchive zipArchive, FileStream fs, string zipFilePath)
        {
            try
            {
                if (zipArchive != null)
                {
                    zipArchive.Dispose();
                }
            }
            catch (Exception ex)
            {
                log.Warn("zipArchive(" + zipFilePath + ").Dispose() Error!!", ex);
            }
            try
            {
                // fs is disposed as well, which closes the file when the archive was never created
                // or did not close it, so File.Delete is not held up by an open handle.
                if (fs != null)
                {
                    fs.Dispose();
                }
                File.Delete(zipFilePath);
            }
            catch (Exception ex)
            {
                log.Warn("Delete " + zipFilePath, ex);
            }
        }

        #endregion  

        #region UnZip
        /// <summary>
        /// Extracts every file entry of zipFile flat into outPath and returns true only if at least
        /// one file was written. Directory entries, whose Name is empty, are skipped, and each
        /// entry keeps only its file name, so files from subfolders land side by side. A name
        /// already present makes ExtractToFile throw, which returns false and leaves the files
        /// extracted so far in place.
        /// </summary>
        private static bool Unzip(string zipFile, string outPath, bool bRename)
        {
            if (string.IsNullOrEmpty(zipFile))
            {
                return false;
            }

            if (string.IsNullOrEmpty(outPath))
            {
                return false;
            }

            // Its result is not checked; a failed create shows up as an extraction error.
            DirectoryHelper.CreateDirectory(outPath);

            FileStream fs = null;
            System.IO.Compression.ZipArchive zipArchive = null;
            try
            {
                fs = new FileStream(zipFile, FileMode.Open);
                if (fs != null)
                {
                    zipArchive = new System.IO.Compression.ZipArchive(fs, System.IO.Compression.ZipArchiveMode.Read);
                }
            }
            catch (Exception ex)
            {
                log.Error("UnZip(zipFile=" + zipFile + ") Error!!", ex);
                return false;
            }

            int extractedFileCount = 0;
            foreach (System.IO.Compression.ZipArchiveEntry zipEntry in zipArchive.Entries)
            {
                if (string.IsNullOrEmpty(zipEntry.Name))
                {
                    continue;
                }
                string fileFullName = outPath + "\\" + zipEntry.Name;

                if (bRename)
                {
                    FileInfo file = FileHelper.ToFileInfo(fileFullName);
                    string ext = file.Extension;
                    // Strips from the last "_" to the extension, so "a_b_1.cab" becomes "a_b.cab".
                    // A .cab name with no "_" keeps its name.
                    if (ext.ToLower() == ".cab")
                    {
                        int i = file.Name.LastIndexOf("_");
                        if (i >= 0)
                        {
                            fileFullName = file.DirectoryName + "\\" + file.Name.Substring(0, i) + ext;
                        }
                    }
                }

                try
                {
                    zipEntry.ExtractToFile(fileFullName);
                }
                catch (Exception ex)
                {
                    log.Warn("Unzip(zipFile=" + zipFile + ",outPath=" + outPath + ",bRename=" + bRename + " )", ex);
                    zipArchive.Dispose();
                    return false;
                }
                extractedFileCount++;
            }
            if (zipArchive != null)
            {
                try
                {
                    zipArchive.Dispose();
                }
                catch (Exception ex)
                {
                    log.Warn("zipArchive(" + zipFile + ").Dispose() Error!!", ex);
                }
            }
            if (extractedFileCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the list entry for serverFilePath of the given type with one entry per
        /// top-level file now in zipInFilePath, using each file's name, size and full path. Returns
        /// -1 for a missing path, 0 when the list is null or empty or the folder cannot be read,
        /// and otherwise the number added. Example: an OS archive that extracted two files plus the
        /// flag file leaves the list one entry shorter and three longer, and returns 3.
        /// </summary>
        private static int UpdateProjectFileInfo(string zipInFilePath, ProjectFileType projectFileType, string serverFilePath, List<ProjectFileInfo> projectFileInfoList)
        {
            if (string.IsNullOrEmpty(zipInFilePath))
            {
                return -1;
            }
            if (string.IsNullOrEmpty(serverFilePath))
            {
                return -1;
            }
            if (projectFileInfoList == null || projectFileInfoList.Count == 0)
            {
                return 0;
            }
            string[] files = null;
            try
            {
                files = Directory.GetFiles(zipInFilePath);
            }
            catch (Exception ex)
            {
                log.Warn("UpdateProjectFileInfo(zipInFilePath=" + zipInFilePath + ",projectFileType=" + projectFileType + ",serverFilePath=" + serverFilePath + ")", ex);
                return 0;
            }
            if (files == null)
            {
                return 0;
            }
            // Removal happens only after the folder was read, so a failed listing leaves the list
            // unchanged.
            RemoveProjectFile(projectFileType, serverFilePath, projectFileInfoList);

            int updatedCount = 0;

            foreach (string s in files)
            {
                FileInfo fileInfo = null;

                try
                {
                    fileInfo = new FileInfo(s);
                }
                catch (Exception ex)
                {
                    log.Warn("UpdateProjectFileInfo(zipInFilePath=" + zipInFilePath + ",projectFileType=" + projectFileType + ",serverFilePath=" + serverFilePath + ")", ex);
                    return 0;
                }

                ProjectFileInfo newInfo = new ProjectFileInfo();

                newInfo.ProjectFileType = (int)projectFileType;
                newInfo.FileName = fileInfo.Name;
                newInfo.FileSize = fileInfo.Length;
                newInfo.ServerFilePath = s;
                log.Debug("Added " + s + " to zip");

                projectFileInfoList.Add(newInfo);
                updatedCount++;
            }

            return updatedCount;
        }

        /// <summary>
        /// Removes only the first entry that matches both type and path. Returning right after
        /// Remove keeps the foreach from advancing over the changed list, which would throw.
        /// </summary>
        private static bool RemoveProjectFile(ProjectFileType fileType, string serverFilePath, List<ProjectFileInfo> projectFileInfoList)
        {
            if (string.IsNullOrEmpty(serverFilePath))
            {
                return false;
            }
            if (projectFileInfoList == null || projectFileInfoList.Count == 0)
            {
                return false;
            }

            foreach (ProjectFileInfo info in projectFileInfoList)
            {
                if (info.GetProjectFileType() == fileType)
                {
                    if (info.ServerFilePath == serverFilePath)
                    {
                        projectFileInfoList.Remove(info);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Creates an empty marker file in the OS folder if it is absent. Dispose releases the
        /// stream File.Create returns, so the file can later be read into the archive.
        /// </summary>
        private static bool CreateCP60Flag(string os_path)
        {
            if (string.IsNullOrEmpty(os_path))
            {
                return false;
            }
            string flag_file = os_path + "\\CP60Flag.111";
            if (File.Exists(flag_file))
            {
                return true;
            }

            try
            {
                File.Create(flag_file).Dispose();
                return true;
            }
            catch (Exception ex)
            {
                log.Warn("Create " + flag_file, ex);
                return false;
            }
        }
        #endregion  
        #region Agent

        /// <summary>
        /// Builds an MDS agent installation project and loads its description from the returned
        /// ProjectPath, the only part of the result used. Returns null when no project was created.
        /// </summary>
        private static ProjectDescription GetMDSAgentDescription()
        {
            ProjectCreatingResult result = ProjectCreatingHelper.CreateAgentInstallationProject(ProjectDescriptionType.MDS);
            if (result == null)
            {
                return null;
            }
            string path = result.ProjectPath;
            ProjectDescription description = new ProjectDescription(ProjectDescriptionType.MDS);
            description.LoadDescription(path);
            return description;
        }
        /// <summary>
        /// Same steps as GetMDSAgentDescription, for the ADC agent.
        /// </summary>
        private static ProjectDescription GetADCAgentDescription()
        {
            ProjectCreatingResult result = ProjectCreatingHelper.CreateAgentInstallationProject(ProjectDescriptionType.ADC);
            if (result == null)
            {
                return null;
            }
            string path = result.ProjectPath;
            ProjectDescription description = new ProjectDescription(ProjectDescriptionType.ADC);
            description.LoadDescription(path);
            return description;
        }
        #endregion  
    }
}
