/*
 * Carries one project as a serializable object: what to update on the device, the source paths, a
 * large set of feature switches, time settings and the list of project files. Several settings are
 * stored as plain ints and only turned into enums on demand through the matching helper classes.
 * AddProjectFileInfo keeps the file list, count and total size moving together. The static
 * DeserializeEx and ReadEx build an instance from bytes or from a file through the TransObj base
 * methods; if that throws, they log a warning and return null.
 */
using System;
using System.Collections.Generic;
using log4net;
using DorriLor.commons.help;
using WMDS.core.device.type;
using WMDS.core.system.trans.type;
using WMDS.core.data.dao;

namespace WMDS.core.system.trans.data
{
    [Serializable]
    public class TransProject : TransObj
    {
        private static ILog log = LogManager.GetLogger(typeof(TransProject));

        /// <summary>
        /// New instances start enabled. Every other bool starts false, every number 0, and every
        /// string and the file list null.
        /// </summary>
        public TransProject()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Stored as an int and exposed as an enum through GetTransProjectType, which ToString
        /// uses.
        /// </summary>
        public int TransProjectType { get; set; }

        public int ProjectID { get; set; }

        public string ProjectPCName { get; set; }

        public string ServerPath { get; set; }

        public bool Enabled { get; set; }

        public string ProjectName { get; set; }


        public string DeviceName { get; set; }


        /// <summary>
        /// A value of 0 or below means the id is not yet resolved, and GetDeviceModelID then fills
        /// it from DeviceName.
        /// </summary>
        public int DeviceNameID { get; set; }


        public int DeviceOSType { get; set; }


        public int ReaderID { get; set; }


        public int KeypadType { get; set; }


        public bool IsExistRFID { get; set; }

        public bool UpdateOS { get; set; }

        public bool UpdatePartition { get; set; }

        public bool UpdateSplash { get; set; }

        public bool UpdateConfiguration { get; set; }

        public bool UpdateFromSD { get; set; }


        public bool SystemUpdate { get; set; }

        public string OSPath { get; set; }

        public string PartitionPath { get; set; }

        public string SplashPath { get; set; }

        public string SDCardPath { get; set; }

        public bool AutoInstallation { get; set; }

        public bool FileTransfer { get; set; }

        public bool AutoRun { get; set; }

        public bool ComPort { get; set; }

        public bool BarcodeReader { get; set; }

        public bool RFIDReader { get; set; }

        public bool ButtonAssignment { get; set; }


        public bool Wireless { get; set; }

        public bool WiFi { get; set; }

        public bool CellularData { get; set; }

        public bool Network { get; set; }

        public bool Telnet { get; set; }

        public bool AppLock { get; set; }

        public int WiFiType { get; set; }


        public bool Encryped { get; set; }


        public bool Reboot { get; set; }

        public bool TimeSync { get; set; }


        public bool CustomDefine { get; set; }

        public string SyncValue { get; set; }

        public string TimeZoneId { get; set; }

        /// <summary>
        /// Together with ProjectFileSize, this matches ProjectFileInfoList only while files are
        /// added through AddProjectFileInfo; setting either property directly breaks that link.
        /// </summary>
        public int ProjectFileCount { get; set; }

        public long ProjectFileSize { get; set; }

        /// <summary>
        /// Null until the first AddProjectFileInfo call, so readers must handle null.
        /// </summary>
        public List<ProjectFileInfo> ProjectFileInfoList { get; set; }

        public string OSFileName { get; set; }

        public string PartitionFileName { get; set; }

        public string SplashFileName { get; set; }
        
        public int TaskTestState { get; set; }
        


        public TransProjectType GetTransProjectType()
        {
            return TransProjectTypeHelper.GetType(this.TransProjectType);
        }

        public DeviceModelID GetDeviceModelID()
        {
            // When no id is stored, the model is looked up by DeviceName and its int value is
            // written back. Later calls then take the id path, and ToString, which prints
            // DeviceNameID raw, shows the resolved id instead of 0.
            if(this.DeviceNameID <= 0)
            {
                DeviceModelID deviceModelID0 = DeviceModelIDHelper.GetName(this.DeviceName);
                this.DeviceNameID = (int)deviceModelID0;
                return deviceModelID0;
            }
            return DeviceModelIDHelper.GetType(this.DeviceNameID);
        }

        public DeviceOSType GetDeviceOSType()
        {
            return DeviceOSTypeHelper.GetType(this.DeviceOSType);
        }

        public ReaderModule GetReaderID()
        {
            return ReaderModuleHelper.GetType(this.ReaderID);
        }

        public KeypadType GetKeypadType()
        {
            // Unlike the other getters, this passes DeviceName to the helper as well as the stored
            // int.
            return KeypadTypeHelper.GetType(DeviceName, this.KeypadType);
        }
        /// <summary>
        /// ProjectFileCount+1 and projectFileInfo.FileSize+ProjectFileSize
        /// </summary>
        /// <param name="projectFileInfo"></param>
        /// <returns></returns>
        public bool AddProjectFileInfo(ProjectFileInfo projectFileInfo)
        {
            // A null file is rejected with false and leaves the list, count and size unchanged.
            if(projectFileInfo == null)
            {
                return false;
            }
            if(this.ProjectFileInfoList == null)
            {
                this.ProjectFileInfoList = new List<ProjectFileInfo>();
            }
            // For example, with 2 files totalling 300, adding a file with FileSize 50 gives a
            // count of 3 and a size of 350.
            this.ProjectFileCount += 1;
            this.ProjectFileSize += projectFileInfo.FileSize;
            this.ProjectFileInfoList.Add(projectFileInfo);
            return true;
        }
        
        public override string ToString()
        {
            // Type, OS type, reader and keypad appear as helper results, while DeviceNameID
            // appears raw. The file list, count, size, file names, SDCardPath and TaskTestState
            // are left out.
            return "[TransProjectType=" + GetTransProjectType() + ",ProjectID=" + this.ProjectID + ",ProjectPCName=" + this.ProjectPCName + ",ServerPath=" + this.ServerPath + ",Enabled=" + this.Enabled + ",ProjectName=" + this.ProjectName + ",DeviceName=" + this.DeviceName + ",DeviceNameID=" + this.DeviceNameID + ",DeviceOSType=" + GetDeviceOSType() + ",ReaderID=" + GetReaderID() + ",KeypadType=" + GetKeypadType() + ",IsExistRFID=" + this.IsExistRFID + ",UpdateOS=" + this.UpdateOS + ",UpdatePartition=" + this.UpdatePartition + ",UpdateSplash=" + this.UpdateSplash + ",UpdateConfiguration=" + this.UpdateConfiguration + ",UpdateFromSD=" + this.UpdateFromSD + ",OSPath=" + this.OSPath + ",PartitionPath=" + this.PartitionPath + ",SplashPath=" + this.SplashPath + ",AutoInstallation=" + this.AutoInstallation + ",FileTransfer=" + this.FileTransfer + ",AutoRun=" + this.AutoRun + ",ComPort=" + this.ComPort + ",BarcodeReader=" + this.BarcodeReader + ",RFIDReader=" + this.RFIDReader + ",ButtonAssignment=" + this.ButtonAssignment + ",Wireless=" + this.Wireless + ",WiFi=" + this.WiFi + ",CellularData=" + this.CellularData + ",Network=" + this.Network + ",WiFiType=" + this.WiFiType + ",Encryped=" + this.Encryped + ",Reboot=" + this.Reboot + ",TimeSync=" + this.TimeSync + ",CustomDefine=" + this.CustomDefine + ",SyncValue=" + this.SyncValue + ",TimeZoneId=" + this.TimeZoneId + ",SystemUpdate=" + this.SystemUpdate + ",AppLock=" + this.AppLock + ",Telnet=" + this.Telnet + "]";
        }

        public static TransProject DeserializeEx(Byte[] data)
        {
            try
            {
                // A throwaway instance is needed only to call the generic base Deserialize. Any
                // exception is logged as a warning and turned into null.
                TransProject transObj = new TransProject();
                 return (TransProject)transObj.Deserialize<TransProject>(data);
            }
            catch(Exception ex)
            {
                log.Warn("DeserializeEx() error",ex);
            }
            return null;
        }

        public static TransProject ReadEx(String fileName)
        {
            try
            {
                // Follows the same pattern for a file: an exception is logged together with the
                // file name, and null is returned.
                TransProject transObj = new TransProject();
                return (TransProject)transObj.Read<TransProject>(fileName);
            }
            catch(Exception ex)
            {
                log.Warn("ReadEx(fileName="+fileName+") error",ex);
            }
            return null;
        }

    }
}
