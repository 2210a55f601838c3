/*
 * Static names and version strings for the device agents; the two check-agent names also end the
 * MDS and ADC temp paths that WMDSFilePath builds.
 */
using DorriLor.help;
using WMDS.core.data.dao;
using WMDS.core.setting.help;
using WMDS.core.data;
using DorriLor.commons.help.file;
using DorriLor.commons.help;
using WMDS.core.setting;
using log4net;
using System.IO.Compression;

namespace WMDS.info
{
    /// <summary>
    /// Holds agent names and the agent versions expected by this release.
    /// </summary>
    public class WMDSAgentInfo
    {
        /// <summary>
        /// These are mutable statics rather than constants, so any code can reassign them at run
        /// time.
        /// </summary>
        public static string CheckMDSAgentName = "CheckMDSAgent";
        public static string CheckADCAgentName = "CheckADCAgent";

        public static string KEY_WMDS_AGENT_NAME = "WMDSAgent";
        public static string KEY_WMDS_AGENT_CE_VERSION = "0.10.10.10";
        public static string KEY_WMDS_AGENT_ANDROID_VERSION = "1.1.41";

        public static string KEY_WMDS_TALVAVEL_ADCClient_VERSION = "1.2.69";
    }
}
