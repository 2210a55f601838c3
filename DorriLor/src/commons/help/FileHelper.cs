/*
 * Wraps FileInfo, File and Directory calls so that most failures come back as null, 0 or false
 * instead of exceptions. The lookup methods take a path and return its name, extension or
 * FileInfo, and Delete reports 1 or 0. The two backup methods first prune older entries under
 * backupPath and then copy the source file to the destination. Every method checks its path with
 * StringHelper.IsNullOrEmpty before any I/O.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace DorriLor.commons.help
{
    public class FileHelper
    {
        /// <summary>
        /// 取文件名
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns></returns>
        public static String GetFileNameByPath(String fileNamePath)
        {
            // Only an existing file yields a name; a missing file or an invalid path gives null.
            if (StringHelper.IsNullOrEmpty(fileNamePath))
            {
                return null;
            }
            try
            {
                FileInfo fi = new FileInfo(fileNamePath);
                if (fi.Exists)
                {
                    return fi.Name;
                }
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns></returns>
        public static int Delete(String fileNamePath)
        {
            if (StringHelper.IsNullOrEmpty(fileNamePath))
            {
                return 0;
            }
            // 1 means the file was deleted. 0 covers an empty path, a missing file and a failed
            // delete alike.
            if (!File.Exists(fileNamePath))
            {
                return 0;
            }
            try
            {
                File.Delete(fileNamePath);
                return 1;
            }
            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// 由文件路径名得到FileInfo对象
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns></returns>
        public static FileInfo ToFileInfo(String fileNamePath)
        {
            if (StringHelper.IsNullOrEmpty(fileNamePath))
            {
                return null;
            }
            try
            {
                // FileInfo does not require the file to exist, so any well-formed path returns an
                // object; only a malformed path leads to null.
                FileInfo fi = new FileInfo(fileNamePath);
                return fi;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// 获取文件的类型名称。
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns>如果发生异常,将返回null</returns>
        public static String GetFileExtension(String fileNamePath)
        {
            if (StringHelper.IsNullOrEmpty(fileNamePath))
            {
                return null;
            }
            try
            {
                FileInfo fi = new FileInfo(fileNamePath);
                // Extension includes the leading dot, so "data.json" gives ".json" and a name
                // without a dot gives "".
                return fi.Extension;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Prunes backup directories and then copies one file. It returns false for an empty path,
        /// a missing source file or a failed copy.
        /// </summary>
        public static Boolean BackupDirectory(String Source_fileNamePath, String dest_fileNamePath,
            String backupPath, String backup_Directory, int bAutoBackUpWMDSDataSize, string dest_Name)
        {
            if (StringHelper.IsNullOrEmpty(Source_fileNamePath))
            {
                return false;
            }
            if (StringHelper.IsNullOrEmpty(dest_fileNamePath))
            {
                return false;
            }
            if (!File.Exists(Source_fileNamePath))
            {
                return false;
            }
            // backup_Directory is created when needed, but the listing below reads backupPath,
            // which must already exist. That part has no catch, so a missing backupPath throws to
            // the caller.
            if (!Directory.Exists(backup_Directory))
            {
                Directory.CreateDirectory(backup_Directory);
            }

            String[] files = Directory.GetDirectories(backupPath + "\\");
            // When more than bAutoBackUpWMDSDataSize directories exist, directories whose path
            // lacks dest_Name are deleted one at a time, with a recount after each, until the
            // count is at or below the limit. Example: a limit of 3 with 5 directories deletes at
            // most two, and skips any directory whose path contains dest_Name.
            if (files.Length > bAutoBackUpWMDSDataSize)
            {
                foreach (var file in files)
                {
                    if (!file.ToString().Contains(dest_Name))
                    {
                        try
                        {
                            Directory.Delete(file, true);
                        }
                        catch (Exception)
                        {

                        }

                        String[] files2 = Directory.GetDirectories(backupPath + "\\");
                        if (files2.Length <= bAutoBackUpWMDSDataSize)
                        {
                            break;
                        }
                    }

                }
            }

            try
            {
                // File.Copy without overwrite throws if dest_fileNamePath already exists, and the
                // catch turns that into false.
                File.Copy(Source_fileNamePath, dest_fileNamePath);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// 创建APC的备份文件
        /// </summary>
        /// <param name="Source_fileNamePath"></param>
        /// <param name="dest_fileNamePath"></param>
        /// <returns></returns>
        public static Boolean BackupFile(String Source_fileNamePath, String dest_fileNamePath, String backupPath)
        {
            if (StringHelper.IsNullOrEmpty(Source_fileNamePath))
            {
                return false;
            }
            if (StringHelper.IsNullOrEmpty(dest_fileNamePath))
            {
                return false;
            }
            if (!File.Exists(Source_fileNamePath))
            {
                return false;
            }
            try
            {
                // More than 10 files in backupPath removes only the first file in GetFiles order,
                // which is not sorted by age. Only one file goes per call, so the count can stay
                // above 10.
                String[] files = Directory.GetFiles(backupPath + "\\");
                if (files.Length > 10)
                {
                    foreach (var file in files)
                    {
                        File.Delete(file);
                        break;
                    }
                }
                // Any exception from the pruning or the copy, including an existing destination,
                // yields false.
                File.Copy(Source_fileNamePath, dest_fileNamePath);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }


    }
}
