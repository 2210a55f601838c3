/*
 * Holds the agent version information received from the server, stored as unencrypted XML in the
 * shared settings file. Update accepts a ServerConfigInfo only when its VersionCode is higher than
 * the one held, and then copies every agent flag and version across. Nothing in this class saves
 * the result, so writing it to disk is left to the caller.
 */
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using System;

namespace WMDS.core.setting
{
    [Serializable]
    public class WMDSServerConfig : AbstractXMLSetting<WMDSServerConfig>
    {
        /// <summary>
        /// In design mode the constructor returns before setting the file path or running
        /// InitConfig, which leaves every property at its language default.
        /// </summary>
        public WMDSServerConfig()
        {
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            this.SetFilePath(WMDS.info.WMDSFilePath.GetSettingPath());
            this.Encrypted = false;
            InitConfig();
        }

        /// <summary>
        /// Returns false for null input or when the incoming VersionCode is not higher than the
        /// local one. For example, local 3 and incoming 3 is rejected, while incoming 4 copies all
        /// eight agent fields, sets VersionCode to 4 and returns true.
        /// </summary>
        public bool Update(MidaNor.WebService.ServerConfigInfo serverConfigInfo)
        {
            if(serverConfigInfo == null)
            {
                return false;
            }
            if(this.VersionCode >= serverConfigInfo.VersionCode)
            {
                return false;
            }

            this.CheckWMDSAndroidAgentLastVersion = serverConfigInfo.CheckWMDSAndroidAgentLastVersion;
            this.WMDSAndroidAgentLastVersion = serverConfigInfo.WMDSAndroidAgentLastVersion;
            this.CheckWMDSMobileAgentLastVersion = serverConfigInfo.CheckWMDSMobileAgentLastVersion;
            this.WMDSMobileAgentLastVersion = serverConfigInfo.WMDSMobileAgentLastVersion;
            this.CheckADCAgentLastVersion = serverConfigInfo.CheckADCAgentLastVersion;
            this.ADCAgentLastVersion = serverConfigInfo.ADCAgentLastVersion;
            this.CheckMDSCAgentLastVersion = serverConfigInfo.CheckMDSCAgentLastVersion;
            this.MDSAgentLastVersion = serverConfigInfo.MDSAgentLastVersion;
            // VersionCode is assigned last, after the fields it versions have been copied.
            this.VersionCode = serverConfigInfo.VersionCode;
            return true;
        }

        /// <summary>
        /// Turns all four check flags off and sets VersionCode to 0, so the first server config
        /// with any positive VersionCode is accepted. The version strings are not touched and stay
        /// null.
        /// </summary>
        private void InitConfig()
        {
            this.CheckWMDSAndroidAgentLastVersion = false;
            this.CheckWMDSMobileAgentLastVersion = false;
            this.CheckADCAgentLastVersion = false;
            this.CheckMDSCAgentLastVersion = false;
            this.VersionCode = 0;
        }

        public bool CheckWMDSAndroidAgentLastVersion { get; set; }
        public String WMDSAndroidAgentLastVersion { get; set; }
        public bool CheckWMDSMobileAgentLastVersion { get; set; }
        public String WMDSMobileAgentLastVersion { get; set; }
        public bool CheckADCAgentLastVersion { get; set; }
        public String ADCAgentLastVersion { get; set; }
        public bool CheckMDSCAgentLastVersion { get; set; }
        public string MDSAgentLastVersion { get; set; }

        public int VersionCode { get; set; }
    }
}
