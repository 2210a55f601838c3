/*
 * Scans one folder's subdirectories on a background thread and raises DirectoryListChanged when
 * the scanned list differs from the last one kept. VerifyDirectory stores the path and starts a
 * single scan. DirectoryWatcherWorker performs the scan, stores a changed list in DirectoryList
 * and sets m_bUpdated. RunWorkerCompleted then reads that flag and list to decide whether to fire
 * the event. Each call scans only once, so rescanning needs another VerifyDirectory call.
 */
using DorriLor.commons.help;
using System;
using System.ComponentModel;
using System.IO;

namespace DorriLor.help
{
    public class DirectoryWatcher
    {
        /// <summary>
        /// Last list kept; null until a scan finds a changed, non-null list. It is written on the
        /// worker thread and read when the scan completes.
        /// </summary>
        public string[] DirectoryList { get; set; } = null;
        private string m_Path;
        /// <summary>
        /// Set by the worker and read by RunWorkerCompleted to decide whether to fire the event.
        /// </summary>
        private bool m_bUpdated = false;
        private BackgroundWorker m_DirectoryWatcherBackgroundWorker = null;
        public bool VerifyDirectory(string path) {
            if (string.IsNullOrEmpty(path)) {
                return false;
            }
            if (!Directory.Exists(path)) {
                return false;
            }
            // The path is stored before the scan starts, so a call that fails because a scan is
            // still running still changes the path used by later scans.
            this.m_Path = path;
            InitBackgroundWorker();
            try
            {
                // BackgroundWorker throws if an earlier scan is still busy; that case lands in the
                // catch and returns false.
                m_DirectoryWatcherBackgroundWorker.RunWorkerAsync();
                return true;
            }
            catch (Exception) {
            }
            return false;
        }

        #region Event
        public event DirectoryListChangedEventHandler DirectoryListChanged;
        private void FireDirectoryListChanged(string[] directoryList) {
            if (this.DirectoryListChanged == null) {
                return;
            }
            this.DirectoryListChanged(directoryList);
        }
        #endregion

        #region 迴圈比對
        /// <summary>
        /// Compares element by element, so order matters: {"a","b"} against {"b","a"} counts as a
        /// change. Null and empty are treated alike, so going from null to empty is no change.
        /// </summary>
        private bool Updated(string[] oldDirList, string[] newDirList) {
            try
            {
                if (IsNullOrEmpty(newDirList)) {
                    if (IsNullOrEmpty(oldDirList)) {
                        return false;
                    } else {
                        return true;
                    }
                }
                if (IsNullOrEmpty(oldDirList)) {
                    return true;
                }
                if (oldDirList.Length != newDirList.Length) {
                    return true;
                }
                int count = oldDirList.Length;
                for (int i = 0; i < count; i++) {
                    if (oldDirList[i] != newDirList[i]) {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception) {
            }
            return false;
        }
        private bool IsNullOrEmpty(string[] list) {
            if (list == null || list.Length == 0) {
                return true;
            }
            return false;
        }
        #endregion

        #region 背景工作員
        private void InitBackgroundWorker()
        {
            // The worker is created once and reused, so each handler is attached only one time and
            // a repeated call does not fire the event twice.
            if (this.m_DirectoryWatcherBackgroundWorker == null)
            {
                this.m_DirectoryWatcherBackgroundWorker = new BackgroundWorker();
                this.m_DirectoryWatcherBackgroundWorker.WorkerSupportsCancellation = true;
                this.m_DirectoryWatcherBackgroundWorker.RunWorkerCompleted += RunWorkerCompleted;
                this.m_DirectoryWatcherBackgroundWorker.DoWork += DirectoryWatcherWorker;
            }
        }
        /// <summary>
        /// BackgroundWorker runs this through the synchronization context captured at
        /// RunWorkerAsync, so in a UI app handlers receive the event on that thread.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            
            if (!this.m_bUpdated) {
                return;
            }
            FireDirectoryListChanged(this.DirectoryList); 
        }
        private void DirectoryWatcherWorker(object sender, DoWorkEventArgs e) {
            // Cleared first so a change found by an earlier scan is not reported again when this
            // scan exits early or fails.
            m_bUpdated = false;
            try
            {
                if (string.IsNullOrEmpty(m_Path))
                {
                    return;
                }
                bool bSuccess = DirectoryHelper.CreateDirectory(m_Path);
                if (!bSuccess)
                {
                    return;
                }
                string[] directoryList = DirectoryHelper.GetDirectories(m_Path, true);
                // A null result leaves the flag false, so nothing is stored or reported.
                if (directoryList == null) {
                    return;
                }
                this.m_bUpdated = Updated(this.DirectoryList, directoryList);
                if (m_bUpdated) {
                    this.DirectoryList = directoryList;
                }
            }
            catch (Exception)
            {                
            }
        }
        #endregion

    }
}
