/*
 * Holds process-wide static flags and values that other code sets and reads to share state, such
 * as first-run, closing and path-changed markers and the broadcast and deployment server settings.
 * None of it is synchronized or persisted here.
 */
using DorriLor.help;
using WMDS.core.data.dao;
using WMDS.core.setting.help;
using WMDS.core.data;

namespace WMDS.info
{
    public class WMDSCashe
    {
        public static bool FirstRun = true;

        public static bool BroadcastServerEnabled
        {
            get;
            set;
        }
        public static string BroadcastIP
        {
            get;
            set;
        }
        public static bool DeploymentServerEnabled
        {
            get;
            set;
        }
        public static string DeploymentIP
        {
            get;
            set;
        }
        public static bool SelectedLanguageSettingUpdated = false;
        public static bool WMDSClosing = false;

        public static bool MDSPathUpdated = false;
        public static bool ADCPathUpdated = false;

        /// <summary>
        /// Result texts for ADC client completion.
        /// </summary>
        public static string ADCClient_Finish_SUCCESS = "SUCCESS";
        public static string ADCClient_Finish_FAIL = "FAIL";
    }
}
