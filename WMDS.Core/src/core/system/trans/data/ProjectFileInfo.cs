/*
 * Describes one project file: its kind as a raw int, its name, its size, and its paths on the
 * mobile side and the server side. It can also rebuild an instance from bytes. The int kind is
 * mapped through ProjectFileTypeHelper for both the display string and the enum, so any value
 * outside 1 to 5, including an unset 0, reads as Setting.
 */
using System;
using System.Collections.Generic;
using WMDS.core.system.trans.type;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// Project裡面每個file檔的檔案捯訊息， key為IMAGE_PATH
    /// 因為要使用Project File List 來夾版本檔案，又想要重用此物件，所以加到此處。
    /// </summary>
    [Serializable]
    public class ProjectFileInfo : TransObj
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof (ProjectFileInfo));
        private int projectFileType;
        /// <summary>
        /// 安裝步驟
        /// </summary>
        public int ProjectFileType {
            get {
                return projectFileType;
            }
            set {
                projectFileType = value;
            }
        }

        /// <summary>
        /// Computed on every read rather than stored. For example, ProjectFileType 3 gives
        /// "Splash", and 0 or 9 gives "Settings".
        /// </summary>
        public string FileTypeString
        {
            get { return ProjectFileTypeHelper.GetName(ProjectFileType); }
        }

        private string fileName;
        /// <summary>
        /// 檔名
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        private long fileSize;
        /// <summary>
        /// 大小
        /// </summary>
        public long FileSize
        {
            get
            {
                return fileSize;
            }
            set
            {
                fileSize = value;
            }
        }

        private string mobileFilePath;
        /// <summary>
        /// 要部屬到手機裡面的位置
        /// </summary>
        public string MobileFilePath
        {
            get
            {
                return mobileFilePath;
            }
            set
            {
                mobileFilePath = value;
            }
        }

        private string serverFilePath;
        /// <summary>
        /// 網管那邊的位置
        /// </summary>
        public string ServerFilePath
        {
            get
            {
                return serverFilePath;
            }
            set
            {
                serverFilePath = value;
            }
        }

        /// <summary>
        /// Uses the same int-to-enum mapping as FileTypeString, so the two always agree.
        /// </summary>
        public ProjectFileType GetProjectFileType()
        {
            return ProjectFileTypeHelper.GetType(ProjectFileType);
        }
        
        public override string ToString()
        {
            return "[" +
                    "ProjectFileType" + ProjectFileType +
                    ",FileTypeString=" + FileTypeString +
                    ",FileName=" + FileName +
                    ",FileSize=" + FileSize +
                    ",MobileFilePath=" + MobileFilePath +
                    ",ServerFilePath=" + ServerFilePath +
                    "]";
        }

        /// <summary>
        /// The new keyword hides the base static method. A throwaway instance is created only to
        /// call Deserialize&lt;ProjectFileInfo&gt;. Any exception is logged as an error and null is
        /// returned, so callers must check for null.
        /// </summary>
        public new static ProjectFileInfo DeserializeEx(byte[] data)
        {
            try
            {
                ProjectFileInfo result = new ProjectFileInfo();
                return (ProjectFileInfo)result.Deserialize<ProjectFileInfo>(data);
            }
            catch (Exception ex)
            {
                log.Error("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
