/*
 * Wraps one MDS or ADC project folder, and the type chosen at construction decides how settings
 * files are read: MDS files as XML through MDSFileSerializeHelper, ADC files as JSON through
 * JSonFileHelper. LoadDescription stores the folder path, builds the Description file path with
 * GetSettingFileNamePath and reads it through GetMDSSetting. It then copies the Description's
 * Encryped flag into Encrypt, which later reads of other settings files use. Until a Description
 * is loaded, every property backed by it returns an empty string, false, 0 or Unknown instead of
 * throwing. The device checks and display names are all derived from that one loaded Description.
 */
using System;
using System.IO;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.mds_adc.declare;
using WMDS.core.mds_adc.help.mds;
using WMDS.core.system;
using WMDS.core.system.trans.data;

namespace WMDS.core.mds_adc
{
    [Serializable]
    public class ProjectDescription : TransObj
    {
        /// <summary>
        /// The type is left as Unknows here, so GetSettingFileNamePath returns null and
        /// LoadDescription fails until a typed instance is used.
        /// </summary>
        public ProjectDescription()
        {
            ProjectDescriptionType = ProjectDescriptionType.Unknows;
        }

        /// <summary>
        /// Use this constructor before LoadDescription, because the type is what picks the file
        /// extension and the reader.
        /// </summary>
        public ProjectDescription(ProjectDescriptionType type)
        {
            ProjectDescriptionType = type;
        }

        public string ToString()
        {
            return ProjectName;
        }

        /// <summary>
        /// Compares case-insensitively, so "Common", "GENERAL" and "general" all count as general
        /// projects; any other model, or a missing one, does not.
        /// </summary>
        public bool IsGeneralProject()
        {
            if (string.IsNullOrEmpty(DeviceModel))
            {
                log.Warn("No deviceModel, on IsGeneralProject()");
                return false;
            }

            // DeviceModel returns the same Description.DeviceName value as DeviceName does.
            var temp = DeviceModel.ToLower();
            if (temp.Equals("common"))
            {
                return true;
            }
            if (temp.Equals("general"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when both version strings are present and map to the same key. Two
        /// different strings such as minor releases can still match if getAndroidVersionKey gives
        /// them the same key.
        /// </summary>
        public bool IsSameOsVersion(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                log.Warn("No transDevice, on IsSameOsVersion(transDevice=" + transDevice + ")");
                return false;
            }
            if (string.IsNullOrEmpty(DeviceVer))
            {
                log.Warn("No DeviceVer, on IsSameOsVersion(transDevice=" + transDevice + ")");
                return false;
            }
            if (string.IsNullOrEmpty(transDevice.DeviceOSVerion))
            {
                log.Warn("No deviceOSVerion, on IsSameOsVersion(transDevice" + transDevice + ")");
                return false;
            }
            var deviceOSVerion = DeviceOSTypeHelper.getAndroidVersionKey(DeviceVer);
            var temp2 = DeviceOSTypeHelper.getAndroidVersionKey(transDevice.DeviceOSVerion);
            if (deviceOSVerion != temp2)
            {
                log.Warn("Not same OS version, on IsSameOsVersion(transDevice=" + transDevice + ")");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The setter is private, so only the constructors fix the type, and it decides both the
        /// extension and the reader for every settings file.
        /// </summary>
        public ProjectDescriptionType ProjectDescriptionType { get; private set; }

        public TaskType TaskType { get; set; }

        public string ProjectPath { get; set; }

        public Description Description { get; set; }

        /// <summary>
        /// Copied from the Description in LoadDescription, so it stays false until a load succeeds.
        /// </summary>
        public bool Encrypt { get; set; }

        /// <summary>
        /// True once LoadDescription has read a Description; a failed load leaves it false.
        /// </summary>
        public bool Exists
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The path is stored before the read because GetSettingFileNamePath builds on ProjectPath.
        /// For example, an ADC instance given "C:\p" reads "C:\p\Description.json".
        /// </summary>
        public bool LoadDescription(string project_path)
        {
            ProjectPath = project_path;
            var DescriptionFilePath = GetSettingFileNamePath("Description");
            // The Description file itself is always read with encryption off; its Encryped flag
            // then governs how the other settings files are read.
            Description = GetMDSSetting<Description>(DescriptionFilePath, false);
            if (Description == null)
            {
                log.Info("Project-Description not found in " + project_path);
                return false;
            }
            Encrypt = Description.Encryped;

            if (Description.AutoInstallation)
            {
                var AutoInstallationFilePath = GetSettingFileNamePath("AutoInstallation");
            }
            return true;
        }

        /// <summary>
        /// Joins the folder and name with a backslash and adds the extension for the type. For
        /// example, ProjectPath "C:\p" and name "FileTransfer" give "C:\p\FileTransfer.xml" for
        /// MDS. An Unknows type gives null, which GetMDSSetting treats as a missing path.
        /// </summary>
        public string GetSettingFileNamePath(string name)
        {
            var path = ProjectPath + "\\" + name;
            switch (ProjectDescriptionType)
            {
                case ProjectDescriptionType.MDS:
                    return path = path + ".xml";
                case ProjectDescriptionType.ADC:
                    return path = path + ".json";
                default:
                    log.Warn("No DescriptionType is on GetSettingFileNamePath(name=" + name + ")");
                    return null;
            }
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, on an empty path, a missing file,
        /// an unknown type or any exception while reading. Exceptions are logged here and are not
        /// rethrown.
        /// </summary>
        public T GetMDSSetting<T>(string fileNamePath, bool bEncryped)
        {
            if (string.IsNullOrEmpty(fileNamePath))
            {
                log.Warn("The fileNamePath is null or empty");
                return default(T);
            }
            if (!File.Exists(fileNamePath))
            {
                log.Warn("Cannot get " + fileNamePath);
                return default(T);
            }
            switch (ProjectDescriptionType)
            {
                case ProjectDescriptionType.MDS:
                    try
                    {
                        Object temp = null;
                        if (bEncryped)
                        {
                            temp = MDSFileSerializeHelper.DecryptAndDeserialize(typeof(T), fileNamePath);
                        }
                        else
                        {
                            temp = MDSFileSerializeHelper.OnlyDeserialize(typeof(T), fileNamePath);
                        }

                        // The cast is inside the try, so a file that deserializes to some other
                        // type is logged and turned into default(T) like a read failure.
                        return (T)temp;
                    }
                    catch (Exception ex)
                    {
                        log.Error("Cannot read " + fileNamePath, ex);
                    }
                    // After a caught MDS or ADC read error, control breaks out of the switch and
                    // reaches the default(T) return at the end.
                    break;
                case ProjectDescriptionType.ADC:
                    try
                    {
                        return JSonFileHelper.Read<T>(fileNamePath, bEncryped);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Cannot read " + fileNamePath, ex);
                    }
                    break;
                default:
                    return default(T);
            }
            return default(T);
        }

        public string ProjectName
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }
                return Description.ProjectName;
            }
        }

        public string DeviceName
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return Description.DeviceName;
            }
        }

        /// <summary>
        /// Maps DeviceName to a model ID through DeviceModelIDHelper. The update flags below use
        /// this ID to refuse devices that resolve to Unknown.
        /// </summary>
        public DeviceModelID DeviceNameID
        {
            get
            {
                if (Description == null)
                {
                    return DeviceModelID.Unknown;
                }

                return DeviceModelIDHelper.GetName(Description.DeviceName);
            }
        }

        public string DeviceModel
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return Description.DeviceName;
            }
        }

        public int DeviceOSType
        {
            get
            {
                if (Description == null)
                {
                    return 0;
                }

                return Description.DeviceOSType;
            }
        }

        /// <summary>
        /// Has no null check of its own; with no Description, DeviceOSType gives 0 and that 0 is
        /// passed to GetType.
        /// </summary>
        public DeviceOSType DeviceOSTypeID
        {
            get
            {
                return DeviceOSTypeHelper.GetType(DeviceOSType);
            }
        }

        public string DeviceOSString
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return DeviceOSTypeHelper.GetName(Description.DeviceOSType);
            }
        }

        public string DeviceVer
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return Description.DeviceVer;
            }
        }

        /// <summary>
        /// The reader name also depends on whether the product factory reports a Valderia product,
        /// so the same ReaderID can yield different names.
        /// </summary>
        public string ReaderModuleString
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }
                var temp = WMDS.info.WMDSProductFactory.IsValderiaProduct();
                return ReaderModuleHelper.GetName(Description.ReaderID, temp);
            }
        }

        /// <summary>
        /// The keypad name is resolved from both the device name and the keypad type, not from the
        /// keypad type alone.
        /// </summary>
        public string KeypadString
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return KeypadTypeHelper.GetName(Description.DeviceName, Description.KeypadType);
            }
        }

        public string RFIDReaderString
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }
                return StringHelper.ToString(Description.RFIDReader);
            }
        }

        /// <summary>
        /// False unless a Description is loaded and its DeviceName maps to a known model; only then
        /// is the stored flag returned.
        /// </summary>
        public bool UpdateOS
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.Unknown)
                {
                    return false;
                }

                return Description.UpdateOS;
            }
        }

        public string OSPath
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return Description.OSPath;
            }
        }

        /// <summary>
        /// On top of the rules for UpdateOS, CP55 and CPT9200 devices always report false, whatever
        /// the Description says.
        /// </summary>
        public bool UpdatePartition
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.Unknown)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.CP55)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.CPT9200)
                {
                    return false;
                }
                return Description.UpdatePartition;
            }
        }

        public string PartitionPath
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }

                return Description.PartitionPath;
            }
        }

        /// <summary>
        /// Follows the same rules as UpdatePartition: false with no Description, an Unknown model,
        /// CP55 or CPT9200, and otherwise the stored flag.
        /// </summary>
        public bool UpdateSplash
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.Unknown)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.CP55)
                {
                    return false;
                }
                if (DeviceNameID == DeviceModelID.CPT9200)
                {
                    return false;
                }
                return Description.UpdateSplash;
            }
        }

        public bool TimeSync
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }

                return Description.TimeSync;
            }
        }

        /// <summary>
        /// Reads the flag live from the Description; Encrypt holds the copy taken at load time.
        /// </summary>
        public bool Encryped
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }

                return Description.Encryped;
            }
        }

        public bool SystemUpdate
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                return Description.SystemUpdate;
            }
        }

        public bool AppLock
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                return Description.AppLock;
            }
        }

        public bool Telnet
        {
            get
            {
                if (Description == null)
                {
                    return false;
                }
                return Description.Telnet;
            }
        }

        public string ADC_Version
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }
                return Description.ADC_Version;
            }
        }

        /// <summary>
        /// The temporary instance is there only to call the instance method Deserialize; the object
        /// that method returns is cast and handed back.
        /// </summary>
        public static ProjectDescription DeserializeEx(byte[] data)
        {
            var entity = new ProjectDescription();
            return (ProjectDescription)entity.Deserialize<ProjectDescription>(data);
        }

        /// <summary>
        /// Follows the same pattern as DeserializeEx, but reads from a file instead of a byte
        /// array.
        /// </summary>
        public static ProjectDescription ReadEx(string fileName)
        {
            var entity = new ProjectDescription();
            return (ProjectDescription)entity.Read<ProjectDescription>(fileName);
        }

        /// <summary>
        /// Orders by ProjectName with string.CompareTo. A null argument, or an empty name on either
        /// side, counts as equal (0) instead of sorting first or last.
        /// </summary>
        public int CompareTo(ProjectDescription obj)
        {
            if (obj == null)
            {
                return 0;
            }
            var left = ProjectName;
            var right = obj.ProjectName;
            if (string.IsNullOrEmpty(left))
            {
                return 0;
            }
            if (string.IsNullOrEmpty(right))
            {
                return 0;
            }
            return left.CompareTo(obj.ProjectName);
        }

        /// <summary>
        /// A single static logger is shared by all instances.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ProjectDescription));
    }
}
