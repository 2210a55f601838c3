/*
 * Holds one device in three groups. The first is what the device reports about itself, which
 * UpdateFrom copies wholesale from a newer report. The second is the server's state for it, such
 * as connection and selection, and the third is the progress of the current deployment. Integer
 * code fields become enum values and display names through helper classes, and the display
 * properties are computed anew on each read. DeserializeEx turns received data into an instance
 * and returns null instead of throwing.
 */
using System;
using System.Xml.Serialization;
using WMDS.core.data.obj.task.type;
using WMDS.core.device.type;
using WMDS.core.system.trans.type;
using WMDS.info;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// A device as it reports itself (TransDataType.TransDevice and Disconnected packs, JSON) and
    /// as the server keeps it in WMDSData.xml. Fields marked XmlIgnore are runtime state of the
    /// current connection and deployment, and are not written.
    /// </summary>
    [Serializable]
    public class TransDevice : TransObj
    {
        /// <summary>
        /// Used by DeserializeEx to log data that cannot be read.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransDevice));

        /// <summary>
        /// The id logged for a missing device.
        /// </summary>
        public static string NO_UID = "NO_UID";

        #region Device
        /// <summary>
        /// The key that TransDeviceDAO and ServerProcessorList look devices up by; EqualsDeviceUID
        /// compares it.
        /// </summary>
        public string DeviceUID { get; set; }
        public string IPAddress { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// UpdateFrom copies it like the other device fields, so each report replaces the stored
        /// value.
        /// </summary>
        public string DeviceCustomName { get; set; }
        public string DeviceModel { get; set; }

        /// <summary>
        /// DeviceModelID code; zero or below means the model is taken from DeviceModel.
        /// </summary>
        public int DeviceModelID { get; set; }

        /// <summary>
        /// DeviceOSType code: 1 CE, 2 WEH, 3 Android.
        /// </summary>
        public int DeviceOSType { get; set; }

        /// <summary>
        /// Feeds the display name and the OS string together with GetDeviceOSType; OSVersion is
        /// kept separately and no display property here reads it.
        /// </summary>
        public string DeviceOSVerion { get; set; }
        public string OSVersion { get; set; }
        public int DeviceReaderModule { get; set; }
        public int DeviceKeypadType { get; set; }
        public string WMDSAgentVersion { get; set; }
        public string MDSClientVersion { get; set; }
        /// <summary>
        /// The device's own clock as it reported it, not the server's time.
        /// </summary>
        public DateTime DeviceDatetime { get; set; }
        public string DeviceID { get; set; }
        public string IMEI { get; set; }
        public string MACAddress { get; set; }
        public string SSID { get; set; }
        public int WiFiStatusValue { get; set; }
        public int BatteryStatusValue { get; set; }
        public string BatteryHealthString { get; set; }
        public string UpTimeString { get; set; }
        public string DeviceUserDataPath { get; set; }
        public double DeviceUserDataFreeSpace { get; set; }
        public string DeviceSDCardPath { get; set; }
        public double DeviceSDCardFreeSpace { get; set; }
        public bool DeviceCDSExisted { get; set; }

        /// <summary>
        /// DeviceAutoStartType code: 1 ON, 2 OFF.
        /// </summary>
        public int DeviceAutoStart { get; set; }

        /// <summary>
        /// The server address and port as the device reports them.
        /// </summary>
        public string DeploymentServerIP { get; set; }
        public int DeploymentServerPort { get; set; }

        /// <summary>
        /// DeviceStatusType code of the device's own work, with the TaskDevice and deploy version
        /// it last finished.
        /// </summary>
        public int DeviceStatus { get; set; }
        public string DeviceDeployTaskDeviceUID { get; set; }
        public int DeviceDeployTaskDeviceDeployeVersion { get; set; }
        #endregion Device

        #region Server
        /// <summary>
        /// Stored, so a flag left by a run that did not close is cleared at the next start.
        /// </summary>
        public bool DeviceConnected { get; set; }
        /// <summary>
        /// DeploymentServer sets this to the language text for online, offline or not allowed,
        /// whenever it changes DeviceConnected or Allowed.
        /// </summary>
        public string DeviceConnectedString { get; set; }
        /// <summary>
        /// Start of the current connection and the base of ConnectedUpTimeString; UpdateFrom does
        /// not touch it.
        /// </summary>
        public DateTime DeviceConnectedDate { get; set; }
        /// <summary>
        /// Without XmlIgnore these two are written with the device and come back after a restart.
        /// </summary>
        public bool WaitDeploying { get; set; }
        public bool UI_Selected { get; set; }

        [XmlIgnore]
        public bool UI_SmallSelected { get; set; }
        [XmlIgnore]
        public bool Allowed { get; set; }
        [XmlIgnore]
        public int ProjectCount { get; set; }
        [XmlIgnore]
        public bool Deploying { get; set; }
        [XmlIgnore]
        public bool Receiving { get; set; }
        [XmlIgnore]
        public bool Deployed { get; set; }
        #endregion Server

        #region Deployment
        /// <summary>
        /// The Deployment region is runtime state of the current deployment; UpdateFrom does not
        /// copy it, and none of it is written.
        /// </summary>
        [XmlIgnore]
        public bool DeploymentActionStopped { get; set; }
        [XmlIgnore]
        public bool DeploymentSucceed { get; set; }
        [XmlIgnore]
        public bool DeploymentError { get; set; }
        [XmlIgnore]
        public int DeploymentMessageID { get; set; }
        [XmlIgnore]
        public string DeploymentMessage { get; set; }
        [XmlIgnore]
        public string DeploymentExceptionMessage { get; set; }
        [XmlIgnore]
        public int DeploymentProgress { get; set; }
        [XmlIgnore]
        public int DeploymentTotalProgress { get; set; }
        [XmlIgnore]
        public DateTime DeploymentStartedDate { get; set; }
        [XmlIgnore]
        public DateTime DeploymentEndedDate { get; set; }

        public void SetDeploymentMessageID(TaskStatusMessageIDType type)
        {
            // Stored as the enum's integer value.
            this.DeploymentMessageID = (int)type;
        }
        #endregion Deployment

        #region Display
        public string DeviceDisplayName
        {
            // Built from the UID, both names, the OS type and the OS version, so a change to any
            // of them changes the displayed name.
            get { return DeviceOSTypeHelper.getDeviceDisplayString(this.DeviceUID, this.DeviceName, this.DeviceCustomName, GetDeviceOSType(), this.DeviceOSVerion); }
        }

        public string DeviceOSTypeString
        {
            get { return DeviceOSTypeHelper.getDeviceOSNameWithVersion(GetDeviceOSType(), this.DeviceOSVerion); }
        }

        public string DeviceReaderModuleString
        {
            // The name depends on the product as well as on the module code.
            get { return ReaderModuleHelper.GetName(this.DeviceReaderModule, WMDSProductFactory.IsValderiaProduct()); }
        }

        public string DeviceKeypadTypeString
        {
            // The keypad name depends on the model text as well as on the keypad code.
            get { return KeypadTypeHelper.GetName(this.DeviceModel, this.DeviceKeypadType); }
        }

        public string DeviceAutoStartString
        {
            // Two steps: the stored code becomes a DeviceAutoStartType, then that enum value
            // becomes its name.
            get { return DeviceAutoStartTypeHelper.GetName(DeviceAutoStartTypeHelper.GetType(this.DeviceAutoStart)); }
        }

        public string BatteryStatusString
        {
            // The raw number as text, with no unit added.
            get { return this.BatteryStatusValue.ToString(); }
        }

        /// <summary>
        /// Time since DeviceConnectedDate while connected, else empty.
        /// </summary>
        public string ConnectedUpTimeString
        {
            get
            {
                if (!this.DeviceConnected) return "";
                // For a connection made 1 day, 2 h, 3 min and 4 s ago this gives "1.02:03:04";
                // days are not padded.
                TimeSpan span = DateTime.Now - this.DeviceConnectedDate;
                return string.Format("{0}.{1:00}:{2:00}:{3:00}", span.Days, span.Hours, span.Minutes, span.Seconds);
            }
        }
        #endregion Display

        public DeviceModelID GetDeviceModelID()
        {
            // Zero or a negative code falls back to a lookup by the DeviceModel text.
            if (this.DeviceModelID <= 0)
            {
                return DeviceModelIDHelper.GetName(this.DeviceModel);
            }
            // A positive code is mapped straight to its DeviceModelID value.
            return DeviceModelIDHelper.GetType(this.DeviceModelID);
        }

        public void SetDeviceModelID(DeviceModelID type)
        {
            this.DeviceModelID = (int)type;
        }

        public DeviceOSType GetDeviceOSType()
        {
            return DeviceOSTypeHelper.GetType(this.DeviceOSType);
        }

        public void SetDeviceOSType(DeviceOSType type)
        {
            this.DeviceOSType = (int)type;
        }

        /// <summary>
        /// Null on either side counts as empty.
        /// </summary>
        public bool EqualsDeviceUID(string aDeviceUID)
        {
            // string.Equals compares ordinally and case-sensitively: null equals "", but "abc"
            // does not equal "ABC".
            return (this.DeviceUID ?? "").Equals(aDeviceUID ?? "");
        }

        public bool EqualsDeviceCustomName(string aDeviceCustomName)
        {
            // The same null-as-empty, case-sensitive rule as EqualsDeviceUID.
            return (this.DeviceCustomName ?? "").Equals(aDeviceCustomName ?? "");
        }

        /// <summary>
        /// Takes over everything the device reports about itself; the server's state of this
        /// device (connection, selection, deployment) stays as it is.
        /// </summary>
        public void UpdateFrom(TransDevice aTransDevice)
        {
            // A null report or the same instance leaves everything unchanged.
            if (aTransDevice == null || aTransDevice == this)
            {
                return;
            }

            // Every field is copied as reported, so a null or zero in the report overwrites the
            // stored value.
            this.DeviceUID = aTransDevice.DeviceUID;
            this.IPAddress = aTransDevice.IPAddress;
            this.SerialNumber = aTransDevice.SerialNumber;
            this.DeviceName = aTransDevice.DeviceName;
            this.DeviceCustomName = aTransDevice.DeviceCustomName;
            this.DeviceModel = aTransDevice.DeviceModel;
            this.DeviceModelID = aTransDevice.DeviceModelID;
            this.DeviceOSType = aTransDevice.DeviceOSType;
            this.DeviceOSVerion = aTransDevice.DeviceOSVerion;
            this.OSVersion = aTransDevice.OSVersion;
            this.DeviceReaderModule = aTransDevice.DeviceReaderModule;
            this.DeviceKeypadType = aTransDevice.DeviceKeypadType;
            this.WMDSAgentVersion = aTransDevice.WMDSAgentVersion;
            this.MDSClientVersion = aTransDevice.MDSClientVersion;
            this.DeviceDatetime = aTransDevice.DeviceDatetime;
            this.DeviceID = aTransDevice.DeviceID;
            this.IMEI = aTransDevice.IMEI;
            this.MACAddress = aTransDevice.MACAddress;
            this.SSID = aTransDevice.SSID;
            this.WiFiStatusValue = aTransDevice.WiFiStatusValue;
            this.BatteryStatusValue = aTransDevice.BatteryStatusValue;
            this.BatteryHealthString = aTransDevice.BatteryHealthString;
            this.UpTimeString = aTransDevice.UpTimeString;
            this.DeviceUserDataPath = aTransDevice.DeviceUserDataPath;
            this.DeviceUserDataFreeSpace = aTransDevice.DeviceUserDataFreeSpace;
            this.DeviceSDCardPath = aTransDevice.DeviceSDCardPath;
            this.DeviceSDCardFreeSpace = aTransDevice.DeviceSDCardFreeSpace;
            this.DeviceCDSExisted = aTransDevice.DeviceCDSExisted;
            this.DeviceAutoStart = aTransDevice.DeviceAutoStart;
            this.DeploymentServerIP = aTransDevice.DeploymentServerIP;
            this.DeploymentServerPort = aTransDevice.DeploymentServerPort;
            this.DeviceStatus = aTransDevice.DeviceStatus;
            this.DeviceDeployTaskDeviceUID = aTransDevice.DeviceDeployTaskDeviceUID;
            this.DeviceDeployTaskDeviceDeployeVersion = aTransDevice.DeviceDeployTaskDeviceDeployeVersion;
        }

        public override string ToString()
        {
            // Used in log lines; it shows identity and connection only.
            return "[DeviceUID=" + DeviceUID + ",IPAddress=" + IPAddress + ",SerialNumber=" + SerialNumber + ",DeviceName=" + DeviceName + ",DeviceModel=" + DeviceModel + ",DeviceConnected=" + DeviceConnected + "]";
        }

        /// <summary>
        /// Null when the data cannot be deserialized; the error is logged.
        /// </summary>
        public new static TransDevice DeserializeEx(byte[] data)
        {
            try
            {
                // Deserialize<T> is inherited from TransObj, and the new modifier hides the base
                // DeserializeEx.
                return (TransDevice)new TransDevice().Deserialize<TransDevice>(data);
            }
            catch (Exception ex)
            {
                // The error is logged and control falls through to return null, so callers must
                // check the result for null.
                log.Warn("DeserializeEx() error", ex);
            }
            return null;
        }
    }
}
