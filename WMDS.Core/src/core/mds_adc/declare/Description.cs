using System;
namespace WMDS.core.mds_adc.declare
{

    /// <summary>
    /// New Description
    /// </summary>
    public class Description
    {
        /// <summary>
        /// Project Name
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// Device Name
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// OS Type
        /// </summary>
        public int DeviceOSType { get; set; }

        /// <summary>
        /// Device Ver
        /// </summary>
        public string DeviceVer { get; set; }

        /// <summary>
        /// Reader ID
        /// </summary>
        public int ReaderID { get; set; }

        /// <summary>
        /// Keypad Type
        /// </summary>
        public int KeypadType { get; set; }

        /// <summary>
        /// Exist RFID
        /// </summary>
        public bool IsExistRFID { get; set; }

        /// <summary>
        /// Is update OS
        /// </summary>
        public bool UpdateOS { get; set; }

        /// <summary>
        /// Is update partition
        /// </summary>
        public bool UpdatePartition { get; set; }

        /// <summary>
        /// Is update Splash
        /// </summary>
        public bool UpdateSplash { get; set; }

        /// <summary>
        /// Is update Configuration
        /// </summary>
        public bool UpdateConfiguration { get; set; }

        /// <summary>
        /// Is update from SD card
        /// </summary>
        public bool UpdateFromSD { get; set; }

        /// <summary>
        /// Is system update
        /// </summary>
        public bool SystemUpdate { get; set; }

        /// <summary>
        /// OS file path
        /// </summary>
        public string OSPath { get; set; }

        /// <summary>
        /// Partition file path
        /// </summary>
        public string PartitionPath { get; set; }

        /// <summary>
        /// Splash file path
        /// </summary>
        public string SplashPath { get; set; }

        /// <summary>
        /// SDCard file path
        /// </summary>
        public string SDCardPath { get; set; }

        /// <summary>
        /// Is update auto installation
        /// </summary>
        public bool AutoInstallation { get; set; }

        /// <summary>
        /// Is update file transfer
        /// </summary>
        public bool FileTransfer { get; set; }

        /// <summary>
        /// Is update auto-run
        /// </summary>
        public bool AutoRun { get; set; }

        /// <summary>
        /// Is update com port
        /// </summary>
        public bool ComPort { get; set; }

        /// <summary>
        /// Is update barcode reader
        /// </summary>
        public bool BarcodeReader { get; set; }

        /// <summary>
        /// Is update rfid reader
        /// </summary>
        public bool RFIDReader { get; set; }

        /// <summary>
        /// Is update button assignment
        /// </summary>
        public bool ButtonAssignment { get; set; }

        /// <summary>
        /// Is update wireless
        /// </summary>
        public bool Wireless { get; set; }

        /// <summary>
        /// Is update WiFi
        /// </summary>
        public bool WiFi { get; set; }

        /// <summary>
        /// Is update CellularData
        /// </summary>
        public bool CellularData { get; set; }

        /// <summary>
        /// Is update network
        /// </summary>
        public bool Network { get; set; }

        /// <summary>
        /// Is update telnent
        /// </summary>
        public bool Telnet { get; set; }

        /// <summary>
        /// Is update app lock
        /// </summary>
        public bool AppLock { get; set; }

        /// <summary>
        /// Is update setting
        /// </summary>
        public bool Setting { get; set; }

        public int WiFiType { get; set; }

        /// <summary>
        /// Is enable encrytion
        /// </summary>
        public bool Encryped { get; set; }

        /// <summary>
        /// Is reboot
        /// </summary>
        public bool Reboot { get; set; }

        /// <summary>
        /// Client version
        /// </summary>
        public string ClientVersion { get; set; }

        /// <summary>
        /// ADC version
        /// </summary>
        public string ADC_Version { get; set; }

        /// <summary>
        /// Barcode version
        /// </summary>
        public string BarcodeReader_Version { get; set; }

        /// <summary>
        /// Button version
        /// </summary>
        public string ButtonAssignment_Version { get; set; }

        /// <summary>
        /// System version
        /// </summary>
        public string SystemSetting_Vsersion { get; set; }

        /// <summary>
        /// Appllock version
        /// </summary>
        public string AppLock_Version { get; set; }

        /// <summary>
        /// Terminal version version
        /// </summary>
        public string TerminalEmulation_Version { get; set; }

        /// <summary>
        /// Setting this to true can let the device to update the current date time by the one given by the following setting SyncValue
        /// </summary>
        public bool TimeSync { get; set; }

        /// <summary>
        /// Whether to use the Custom Date&Time to sync or just current data time of WMDS itself
        /// </summary>
        public bool CustomDefine { get; set; }

        /// <summary>
        /// Can be Relative Date&Time text (ex. "-1y-2M+1d+12h-30m") or Absolute Date&Time (ex. "2013/01/01 13:30")
        /// only works when CustomDefine is set to true
        /// </summary>
        public string SyncValue { get; set; }

        /// <summary>
        /// Setting the zone of the date time given by the settings above
        /// </summary>
        public string TimeZoneId { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Description()
        {
            //New member
            ProjectName = string.Empty;

            //Define init value
            DeviceName = "CP60";

            ReaderID = 1;
            KeypadType = 1;
            IsExistRFID = false;

            UpdateOS = false;
            UpdatePartition = false;
            UpdateSplash = false;
            UpdateConfiguration = false;
            UpdateFromSD = false;

            AutoInstallation = false;
            FileTransfer = false;
            AutoRun = false;
            ComPort = false;
            BarcodeReader = false;
            RFIDReader = false;
            ButtonAssignment = false;
            Wireless = false;
            WiFi = false;
            CellularData = false;
            Network = false;
            Telnet = false;
            AppLock = false;
            WiFiType = 1;

            Encryped = false;

            Reboot = false;

            TimeSync = false;
            CustomDefine = false;
            SyncValue = string.Empty;
        }
    }
}
