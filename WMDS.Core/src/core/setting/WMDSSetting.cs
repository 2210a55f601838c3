/*
 * Holds the main application settings as unencrypted XML through AbstractXMLSetting: language,
 * broadcast and deployment server networking, MDS and ADC paths, data options, UI selections,
 * barcode contents and task socket tuning. Category, DisplayName and ReadOnly attributes shape how
 * the properties appear when shown in a property grid, and DefaultValueEx supplies defaults.
 * Several properties replace invalid stored values on get or set, such as ports at or below a
 * threshold and empty IPs. The broadcast interval list produced here and
 * BroadcastServerIntervalHelper rely on the same label prefixes. SetMDSPath and SetADCPath report
 * changes through flags on WMDSCashe.
 */
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using DorriLor.commons.type;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using IPHelper = DorriLor.commons.help.IpHelper;
using LanguageHelper = DorriLor.commons.help.file.setting.LanguageHelper;
using StringHelper = DorriLor.commons.help.StringHelper;
using WMDS.info;
using WMDS.core.setting.help;
using WMDS.core.setting.type;
using DorriLor.commons.help.file.attribut;

namespace WMDS.core.setting
{
    [Serializable]
    public class WMDSSetting : AbstractXMLSetting<WMDSSetting>
    {
        #region Constructor
        /// <summary>
        /// In design mode the constructor returns at once, leaving every property at its language
        /// default. Otherwise it points at the shared settings path and clears the admin-related
        /// strings to empty, so IsAdminMode starts false. It also sets both keep-alive values to 2
        /// seconds.
        /// </summary>
        public WMDSSetting()
        {
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            this.SetFilePath(WMDS.info.WMDSFilePath.GetSettingPath());
            this.Encrypted = false;            
            this.LogDebug = false;            
            this.WmdsKey = "";
            this.WmdsSrv = "";
            this.WmdsMgr = "";
            this.TaskKeepAliveIntervalSecond = 2;
            this.TaskKeepAliveTimeSecond = 2;
        }
        #endregion
        #region Language
        [Category("Language")]
        [DisplayName("Display Language")]
        public string DisplayLanguage { get; set; }
        /// <summary>
        /// Picks the first non-empty value from, in order, the stored DisplayLanguage,
        /// MDSRegSettingHelper.GetMDSLanguage() and the default English culture name, and stores
        /// the chosen value in DisplayLanguage so the next call returns at the first check.
        /// </summary>
        public string GetDisplayLanguage()
        {
            if (!string.IsNullOrEmpty(DisplayLanguage))
            {
                return DisplayLanguage;
            }
            if (string.IsNullOrEmpty(DisplayLanguage))
            {
                var language = MDSRegSettingHelper.GetMDSLanguage();
                if (!string.IsNullOrEmpty(language))
                {
                    DisplayLanguage = language;
                    return language;
                }
            }
            if (string.IsNullOrEmpty(DisplayLanguage))
            {
                //Default to English
                DisplayLanguage = LanguageHelper.GetDefaultCultureEnglishName();
                return DisplayLanguage;
            }
            return DisplayLanguage;
        }
        /// <summary>
        /// Null or empty input is ignored, so an existing language can never be cleared through
        /// this method.
        /// </summary>
        public void SetDisplayLanguage(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                return;
            }
            if (this.DisplayLanguage != language)
            {
                this.DisplayLanguage = language;
            }
        }

        #endregion        
        #region Server Information Dialog
        [Category("Server Information Dialog")]
        [DisplayName("Show dialog at Startup")]
        [DefaultValueEx(true)]
        public bool ShowDialogAtStartup { get; set; }
        #endregion
        #region BroadcastServer
        [Category("Broadcast Server")]
        [DisplayName("Broadcast Enabled")]
        [DefaultValueEx(false)]
        public bool BroadcastEnabled { get; set; }
        public string GetBroadcastLocationIP()
        {
           return WMDSSettingNetworkHelper.ToBroadcastIPString(this.DeploymentServerIP);
        }

        private int m_BroadcastServerPort;
        [Category("Broadcast Server")]
        [DisplayName("Port")]
        public int BroadcastServerPort 
        {
            // The getter and setter use different thresholds. The setter replaces 0 or less with
            // 4669, but it stores 1 to 10 as given, and the getter then reports 4669 for them. For
            // example, setting 8 stores 8 while reading returns 4669.
            get
            {
                if (m_BroadcastServerPort <= 10)
                {
                    return 4669;
                }
                return m_BroadcastServerPort;
            }
            set
            {
                if (value <= 0)
                {
                    value = 4669;
                }
                m_BroadcastServerPort = value;
            } 
        }
        public string GetBroadcastServerPortString()
        {

            return Convert.ToString(BroadcastServerPort);
        }

        [Category("Broadcast Server")]
        [DisplayName("Broadcast Interval(min)")]
        [DefaultValueEx(BroadcastServerInterval.minute_1)]
        public BroadcastServerInterval BroadcastServerInterval { get; set; }
        /// <summary>
        /// Casts the enum to int, replaces 0 with 30 and multiplies by 1000. An underlying value of
        /// 60 gives 60000, and 0 gives 30000.
        /// </summary>
        public int GetBroadcastServerIntervalValue()
        {
            var interval = (int)this.BroadcastServerInterval;
            if (interval == 0)
            {
                interval = 30;
            }
            return 1000 * interval;
        }
        /// <summary>
        /// Returns eight labels. The minute labels start with a space, so their first two
        /// characters are " 1", " 2" and " 3", which
        /// BroadcastServerIntervalHelper.ToBroadcastServerInterval matches, while the second labels
        /// start with "10" to "50". The list order matches the 0 to 7 indexes from
        /// BroadcastServerIntervalHelper.GetValue.
        /// </summary>
        public List<string> GetBroadcastServerIntervalNameList()
        {

            var language = WMDSLanguageHelper.GetWMDSLanguage();

            var second = StringHelper.ToString(language.Commons_Second);
            var minute = StringHelper.ToString(language.Commons_Minute);
            return new List<string>() { "10 " + second, "20 " + second, "30 " + second, "40 " + second, "50 " + second, " 1 " + minute, " 2 " + minute, " 3 " + minute };
        }
        #endregion
        #region DeploymentServer
        private string m_DeploymentServerIP;
        [Category("Deployment Server")]
        [DisplayName("IP")]
        [ReadOnly(true)]
        public string DeploymentServerIP 
        {
            get
            {
                if(IPHelper.IsNullOrEmpty(m_DeploymentServerIP))
                {
                    return "0.0.0.0";
                }
                return this.m_DeploymentServerIP;
            }
            set
            {
                if(string.IsNullOrEmpty(value))
                {
                    value = "0.0.0.0";
                }
                m_DeploymentServerIP = value;
            }
        }
        
        private int m_DeploymentServerPort;
        [Category("Deployment Server")]
        [DisplayName("Port")]
        public int DeploymentServerPort {
            // Follows the same pattern as BroadcastServerPort with 4668: values up to 10 read as
            // 4668, and values of 0 or less are stored as 4668.
            get
            {
                if (m_DeploymentServerPort <= 10)
                {
                    return 4668;
                }
                return m_DeploymentServerPort;
            }
            set
            {
                if (value <= 0)
                {
                    value = 4668;
                }
                m_DeploymentServerPort = value;
            }
        }
        /// <summary>
        /// Returns defaultValue only if converting the port to a string throws; the port getter
        /// already replaces small values with 4668.
        /// </summary>
        public string GetDeploymentServerPort(string defaultValue)
        {
            try
            {
               return Convert.ToString(this.DeploymentServerPort);
            }catch(Exception)
            {
                return defaultValue;
            }
        }
        #endregion
        #region MDS
        [Category("MDS")]
        [DisplayName("MDS Path")]
        [ReadOnly(true)]
        public string MDSPath { get; set; }
        /// <summary>
        /// Null or empty input returns early and leaves WMDSCashe.MDSPathUpdated unchanged.
        /// Otherwise the flag is reset to false and set to true only when the path actually
        /// changes, so callers read it after the call to learn whether the path is new.
        /// </summary>
        public void SetMDSPath(string mdsPath)
        {
            if (string.IsNullOrEmpty(mdsPath))
            {
                return;
            }
            WMDSCashe.MDSPathUpdated = false;
            if (this.MDSPath != mdsPath)
            {
                this.MDSPath = mdsPath;
                WMDSCashe.MDSPathUpdated = true;
            }
        }
        #endregion
        #region ADC
        [Category("ADC")]
        [DisplayName("ADC Path")]
        [ReadOnly(true)]
        public string ADCPath { get; set; }
        /// <summary>
        /// Follows the same rules as SetMDSPath, using ADCPath and WMDSCashe.ADCPathUpdated.
        /// </summary>
        public void SetADCPath(string adcPath)
        {
            if (string.IsNullOrEmpty(adcPath))
            {
                return;
            }
            WMDSCashe.ADCPathUpdated = false;
            if (this.ADCPath != adcPath)
            {
                this.ADCPath = adcPath;
                WMDSCashe.ADCPathUpdated = true;
            }
        }
        #endregion
        #region Data
        [Category("Data")]
        [DisplayName("WMDS-Data Path")]
        [ReadOnly(true)]
        public string WMDSDataPath { get; set; }

        [Category("Data")]
        [DisplayName("Enable Remote Desktop")]
        [DefaultValueEx(false)]
        public bool EnableRemoteDesktop { get; set; }

        [Category("Data")]
        [DisplayName("Auto clear Task-Status at Startup")]
        [DefaultValueEx(false)]
        public bool AutoClearTaskStatusAtStartup { get; set; }

        [Category("Data")]
        [DisplayName("Auto clear generated reports")]
        [DefaultValueEx(false)]
        public bool AutoClearGeneratedReports { get; set; }

        [Category("Data")]
        [DisplayName("Read Only")]
        [DefaultValueEx(false)]
        public bool ReadOnly { get; set; }
        public int ReadOnly_Backup { get; set; }
        

        [Category("Data")]
        [DisplayName("Auto Backup WMDSData")]
        [DefaultValueEx(true)]
        public bool AutoBackUpWMDSData { get; set; }

        [Category("Data")]
        [DisplayName("Auto Backup WMDSData Size")]
        [DefaultValueEx(20)]
        public int AutoBackUpWMDSDataSize { get; set; }

        [Category("Data")]
        [DisplayName("Skip Memory ProtectionMode - Run at ")]
        [DefaultValueEx(false)]
        public bool SkipMemoryProtectionMode { get; set; }

        [Category("Data")]
        [DisplayName("Restart At Time")]
        [DefaultValueEx(3)]
        public int RestartAtTime { get; set; }
        #endregion
        #region Selected Item
        [Category("Selected Item")]
        [DisplayName("Selected MDS")]
        [ReadOnly(true)]
        public string SelectedMDS { get; set; }

        [Category("Selected Item")]
        [DisplayName("Selected ADC")]
        [ReadOnly(true)]
        public string SelectedADC { get; set; }

        [Category("Selected Item")]
        [DisplayName("Selected Group")]
        [ReadOnly(true)]
        public string SelectedGroupUID { get; set; }

        [Category("Selected Item")]
        [DisplayName("Unselected Columns")]
        [ReadOnly(true)]
        public string UnSelectedColumns { get; set; }
        #endregion
        #region Deployment Server Barcode
        [Category("Deployment Server Barcode")]
        [DisplayName("Use the custom settings")]
        public bool DeploymentServerBarcodeUseCustomSettings { get; set; }
        
        [Category("Deployment Server Barcode")]
        [DisplayName("IP(Custom)")]
        public string DeploymentServerBarcodeCustomIP { get; set; }

        private int m_DeploymentServerBarcodeCustomPort;
        [Category("Deployment Server Barcode")]
        [DisplayName("Port(Custom)")]
        [DefaultValueEx(4669)]
        public int DeploymentServerBarcodeCustomPort 
        {
            // Unlike the other port properties, the setter stores any value, and only the getter
            // replaces 0 or less with 4669.
            get
            {
                if (m_DeploymentServerBarcodeCustomPort <= 0)
                {
                    return 4669;
                }
                return m_DeploymentServerBarcodeCustomPort;
            }
            set
            {
                m_DeploymentServerBarcodeCustomPort = value;
            }
        }
        #endregion
        #region WIFI Barcode
        //WifiSetting
        [Category("WIFI Barcode")]
        [DisplayName("Network Name")]
        [DefaultValueEx("")]
        public string WiFiBarcodeNetworkName { get; set; }
        
        [Category("WIFI Barcode")]
        [DisplayName("Security Type")]
        [DefaultValueEx(WiFiSecurityType.WPA2_Personal)]
        public WiFiSecurityType WiFiBarcodeSecurityType { get; set; }
        
        [Category("WIFI Barcode")]
        [DisplayName("Encryption Type")]
        [DefaultValueEx(WiFiEncryptionType.AES)]
        public WiFiEncryptionType WiFiBarcodeEncryptionType { get; set; }
        
        [Category("WIFI Barcode")]
        [DisplayName("Network Key")]
        [DefaultValueEx("")]
        public string WiFiBarcodeNetworkSecurityKey { get; set; }  
        #endregion
        public bool LogDebug { get; set; }
        public string WmdsKey { get; set; }
        public string WmdsSrv { get; set; }
        /// <summary>
        /// Returns WmdsSrv only in admin mode and an empty string otherwise; GetWmdsMgr follows the
        /// same rule for WmdsMgr.
        /// </summary>
        public string GetWmdsSrv()
        {
            if(IsAdminMode())
            {
                return this.WmdsSrv;
            }else
                return "";
        }
        public string WmdsMgr { get; set; }
        public string GetWmdsMgr()
        {
            if (IsAdminMode())
            {
                return this.WmdsMgr;
            }
            else
                return "";
        }
        /// <summary>
        /// True only when WmdsKey exactly equals the literal below. The comparison is ordinal and
        /// case-sensitive, and null or empty keys give false.
        /// </summary>
        public bool IsAdminMode()
        {
            if (this.WmdsKey == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.WmdsKey))
            {
                return false;
            }
            if (this.WmdsKey.Equals("ADMIN_KEY_PLACEHOLDER"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Of the Task settings, only the two keep-alive values are set in the constructor. The
        /// rest stay at the int default of 0 until assigned, and NoDelay and TaskKeepAliveDisabled
        /// are ints rather than bools.
        /// </summary>
        [Category("Task")]
        [DisplayName("Receive Buffer Size(mb)")]
        public int ReceiveBufferSizeMB { get; set; }
        [Category("Task")]
        [DisplayName("Send Buffer Size(mb)")]
        public int SendBufferSizeMB { get; set; }
        [Category("Task")]
        [DisplayName("Data Size(mb)")]
        public int SendDataSizeMB { get; set; }
        [Category("Task")]
        [DisplayName("Linger Time(Second)")]
        public int LingerTimeSecond { get; set; }
        [Category("Task")]
        [DisplayName("Send Timeout(Second)")]
        public int SendTimeoutSecond { get; set; }
        [Category("Task")]
        [DisplayName("No Delay")]
        public int NoDelay { get; set; }
        [Category("Task")]
        [DisplayName("Test State")]
        public int TaskTestState { get; set; }
        [Category("Task")]
        [DisplayName("Keep Alive Disabled")]
        public int TaskKeepAliveDisabled { get; set; }
        [Category("Task")]
        [DisplayName("Keep Alive Interval(Second)")]
        public int TaskKeepAliveIntervalSecond { get; set; }
        [Category("Task")]
        [DisplayName("Keep Alive Time(Second)")]
        public int TaskKeepAliveTimeSecond { get; set; }
        

    }
}
