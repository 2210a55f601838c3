/*
 * Wraps directory operations so that, in most paths, failures come back as false or null instead
 * of as exceptions. Clear empties a folder with File.Delete for its own files and Clear(d, true)
 * for each subfolder, and that call ends in Delete. Delete removes children bottom-up, deleting
 * files through FileHelper.Delete, and then removes the emptied folder. GetDirectories uses
 * GetFiles to drop subfolders that hold no files.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace DorriLor.commons.help
{
    public class DirectoryHelper
    {
        public static bool Clear(string path)
        {
            return Clear(path, false);
        }

        public static bool Exists(string path)
        {
            if (StringHelper.IsNullOrEmpty(path)) return false;
            try
            {
                return Directory.Exists(path);
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// With delSelf false the folder ends up existing and empty, and is created if it was
        /// missing; with delSelf true it is emptied and then removed. A throw while listing or
        /// deleting returns false, and deletions made before the throw stay done.
        /// </summary>
        public static bool Clear(string path, bool delSelf)
        {
            if (StringHelper.IsNullOrEmpty(path)) return false;
            if (!Directory.Exists(path))
            {
                bool diskResult = true;
                if (!delSelf) diskResult = CreateDirectory(path);
                return diskResult;
            }
            try
            {
                string[] files = Directory.GetFiles(path);
                if (files != null && files.Length > 0)
                {
                    foreach (string f in files)
                    {
                        File.Delete(f);
                    }
                }
                string[] dirs = Directory.GetDirectories(path);
                if (dirs != null && dirs.Length > 0)
                {
                    foreach (string d in dirs)
                    {
                        // The bool from each subfolder is not checked, so a subfolder that
                        // survives still lets this call return true.
                        Clear(d, true);
                    }
                }

                if (delSelf) Delete(path);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Delete(string path)
        {
            if (StringHelper.IsNullOrEmpty(path)) return false;
            if (!Directory.Exists(path)) return true;
            string[] dirs = null;
            try
            {
                dirs = Directory.GetDirectories(path);
            }
            catch
            {

            }
            //逐级目录删除
            if (dirs != null && dirs.Length > 0)
            {
                // Children go first because Directory.Delete below is non-recursive and throws on
                // a folder that still has entries, and that throw is what turns a leftover entry
                // into false. A listing failure above only leaves the array null, so that step is
                // skipped.
                foreach (string d in dirs)
                {
                    Delete(d);
                }
            }

            string[] files = null;
            try
            {
                files = Directory.GetFiles(path);
            }
            catch
            {

            }
            //删除目录下文件
            if (files != null && files.Length > 0)
            {
                foreach (string f in files)
                {
                    FileHelper.Delete(f);
                }
            }

            try
            {
                //删除目录
                Directory.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CreateDirectory(string path)
        {
            if (StringHelper.IsNullOrEmpty(path)) return false;
            if (Directory.Exists(path)) return true;
            try
            {
                var info = Directory.CreateDirectory(path);
                if (info == null) return false;
                if (info.Exists) return true;
            }
            catch (Exception ) { }
            return false;
        }

        /// <summary>
        /// The DirectoryInfo constructor doesn't check that the folder exists, so a missing but
        /// well-formed path still gives an object; null means an empty path or a constructor
        /// exception.
        /// </summary>
        public static DirectoryInfo GetDirectoryInfo(string path)
        {
            if (StringHelper.IsNullOrEmpty(path)) return null;
            try
            {
                var info = new DirectoryInfo(path);
                return info;
            }
            catch (Exception )
            {

            }
            return null;
        }

        public static string[] GetDirectories(string path)
        {
            return GetDirectories(path,false);
        }

        public static string[] GetDirectories(string path,bool bCheckFiles)
        {
            string[] infos = null;
            try
            {
                infos = Directory.GetDirectories(path);
            }
            catch (Exception )
            {
            }
            // With bCheckFiles, only subfolders whose direct file list StringHelper.IsNullOrEmpty
            // reports as not empty are kept, and files deeper down are not looked at. A listing
            // failure leaves infos null, and that null is returned as is.
            if (bCheckFiles && infos != null)
            {
                List<string> dirs = new List<string>();
                foreach (string p in infos)
                {
                    string[] fs = GetFiles(p);
                    if (!StringHelper.IsNullOrEmpty(fs)) dirs.Add(p);
                }
                return dirs.ToArray();
            }
            return infos;
        }

        public static string[] GetFiles(string path)
        {
            // Only direct files are listed; null covers an empty path, a missing folder and a
            // listing error alike.
            if (StringHelper.IsNullOrEmpty(path)) return null;
            if (!Directory.Exists(path)) return null;
            string[] infos = null;
            try
            {
                infos = Directory.GetFiles(path);
            }
            catch (Exception )
            {
                return null;
            }
            return infos;
        }
    }
}
