/*
 * Shared constants and lazily cached lookups for the app. The version, the deployment description
 * and the server ID are worked out on first call and kept in static fields. GetVersion and
 * GetDeploymentInfo pick their source by product type and ClickOnce state. The data folder paths
 * are built from the company name when the type is initialized, and they give WMDSFilePath its
 * default folders. GetLanguageResourceList builds a fresh list on each call, and its Japanese
 * entry depends on the product.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using WMDS.core.click_once;
using WMDS.core.setting;
using WMDS.core.setting.help;
using MidaNor.Properties;

namespace WMDS.info
{
    /// <summary>
    /// Fixed ports, paths, buffer sizes and timeouts shared across the app.
    /// </summary>
    public class WMDSInfo
    {
        /// <summary>
        /// These are const, so their values are copied into any assembly that reads them: 4669 for
        /// broadcast and 4668 for deployment.
        /// </summary>
        public const int KEY_BroadcastServerPort = 4669;
        public const int KEY_DeploymentServerPort = 4668;

        public static string KEY_SYSTEM_PWD = "<SYSTEM_PASSWORD>";
        public static string GetWMDSAppName()
        {
            // Takes the simple name of the assembly holding this code, not the product name from
            // WMDSProductFactory.
            return Assembly.GetExecutingAssembly().GetName().Name;
        }
        public static string GetWMDSAppPath()
        {
            // Uses the first module's full path, so the result is the folder that holds this
            // assembly's file.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        }
        public static string GetWMDSAppVersion()
        {
            // Gives the assembly version, which can differ from the file or ClickOnce version that
            // GetVersion reports.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The getters below fill these caches on first use; null means not yet worked out, and no
        /// lock guards them.
        /// </summary>
        private static string s_Version = null;
        private static string s_DeploymentInfo = null;
        private static string s_ServerID = null;


        /// <summary>
        /// Cached after the first call. Valderia builds use the file version. Other builds try the
        /// ClickOnce version and then the registry value.
        /// </summary>
        public static string GetVersion()
        {
            if (s_Version == null)
            {
                if (WMDSProductFactory.IsValderiaProduct() == true)
                {
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    s_Version = myFileVersionInfo.FileVersion;
                    return s_Version;
                }

                try
                {
                    // If the ClickOnce lookup throws, s_Version stays null and control passes to
                    // the registry fallback below.
                    s_Version = ClickOnceInfo.CurrentVersion;
                }
                catch (Exception e)
                {

                }
                // An empty ClickOnce version also falls back to the registry; if that result is
                // null as well, the outer null check makes the next call try again.
                if (String.IsNullOrEmpty(s_Version))
                {
                    s_Version = WMDSRegisterHelper.GetRegVersion();
                }
            }
            return s_Version;
        }
        /// <summary>
        /// Cached string of the form "source, version". If ClickOnce throws it stays null, so the
        /// next call tries again.
        /// </summary>
        public static string GetDeploymentInfo()
        {
            if (s_DeploymentInfo == null)
            {
                if (WMDSProductFactory.IsValderiaProduct() == true)
                {
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    s_DeploymentInfo = "Valderia, " + myFileVersionInfo.FileVersion;
                }
                else
                {
                    try
                    {
                        // Outside a network deployment the result is "Debug, " followed by the
                        // file version.
                        if (ClickOnceInfo.IsNetworkDeployed == false)
                        {
                            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                            s_DeploymentInfo = "Debug, " + myFileVersionInfo.FileVersion;

                        }
                        else
                        {
                            string strDeploymentURL = ClickOnceInfo.DeploymentURL;
                            if (String.IsNullOrEmpty(strDeploymentURL))
                            {
                                strDeploymentURL = "Unknown";
                            }
                            s_DeploymentInfo = strDeploymentURL + ", " + ClickOnceInfo.CurrentVersion;
                        }
                    }
                    catch(Exception e)
                    {

                    }
                }
            }
            return s_DeploymentInfo;
        }

        public static string GetServerID()
        {
            if (s_ServerID == null)
            {
                // Read once from the machine's product UUID and then reused; GetRegistrationURL
                // appends it to the register page address.
                s_ServerID = DorriLor.help.SystemIDHelper.GetComputerSystemProductUUID();
            }
            return s_ServerID;
        }
        /// <summary>
        /// Loaded from resources when the type is first initialized, so every user shares the same
        /// Icon instances.
        /// </summary>
        public static System.Drawing.Icon KEY_ICON_GROUP = Resources.Icon_Group;
        public static System.Drawing.Icon KEY_ICON_KEY = Resources.Icon_Key;
        public static System.Drawing.Icon KEY_ICON_LOG = Resources.Icon_Log;
        public static System.Drawing.Icon KEY_ICON_SECURITY = Resources.Icon_Security;
        public static System.Drawing.Icon KEY_ICON_SETTING = Resources.Icon_Setting;
        public static System.Drawing.Icon KEY_ICON_TASK = Resources.Icon_Task;
        public static System.Drawing.Icon KEY_ICON_BARCODE = Resources.Icon_Barcode;

        /// <summary>
        /// Evaluated when the class is first used, so the product information must already be set
        /// or the folders fall under "C:\Unknown". Off Windows the drive is the local application
        /// data folder, where the "\\" joins resolve under MONO_IOMAP.
        /// </summary>
        public static String KEY_DATA_PATH = (Path.DirectorySeparatorChar == '\\' ? "C:" : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)) + "\\" + WMDSProductFactory.GetCompanyName();
        /// <summary>
        /// For a company name X on Windows these are C:\X\WMDS, C:\X\MDS and C:\X\ADC; WMDSFilePath
        /// uses them when settings hold no path.
        /// </summary>
        public static String KEY_DATA_PATH_WMDS = KEY_DATA_PATH + "\\WMDS";
        public static String KEY_DATA_PATH_MDS = KEY_DATA_PATH + "\\MDS";
        public static String KEY_DATA_PATH_ADC = KEY_DATA_PATH + "\\ADC";

        /// <summary>
        /// Each starts with a separator, so it is appended to a folder path rather than used on its
        /// own.
        /// </summary>
        public static string KEY_ZIP_PATH_OS = "\\OS";
        public static string KEY_ZIP_PATH_HP = "\\HP";
        public static string KEY_REGISTRATION_FILE_NAME = "DefaultWMDSKey.key";
        public static int KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED = 600;
        public static int KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED_REGISTERED = 5;

        public static bool KEY_REGISTRATION_ENCRYPTED = true;
        /// <summary>
        /// Registry subkey paths with no hive prefix.
        /// </summary>
        public static string KEY_REG_MDS_PATH = "SOFTWARE\\TalvaVel\\MDS";
        public static string KEY_REG_ADC_PATH = "SOFTWARE\\TalvaVel\\ADC";

        /// <summary>
        /// The receive buffer is twice the size of the send buffer.
        /// </summary>
        public const int KEY_SendBufferSize = 8192;
        public const int KEY_ReceiveBufferSize = 16384;
        /// <summary>
        /// Timeouts are in milliseconds; 240000 is 4 minutes.
        /// </summary>
        public const int KEY_Deployment_ReceiveTimeout = 240000;
        public const int KEY_Deployment_SendTimeout = 240000;
        public const int KEY_Deployment_MaxConnectCount = 999;
        public const int KEY_Deployment_Sleep_MillisecondsTimeout = 100;

        /// <summary>
        /// The "Legacy" entries share the same file as their standard entries. Only Japanese has a
        /// second, product-specific file.
        /// </summary>
        public static List<LanguageResource> GetLanguageResourceList()
        {
            // A new list is built on each call, so callers may change it freely; entries come in a
            // fixed order with Japanese first.
            List<LanguageResource> list = new List<LanguageResource>();
            if (WMDSProductFactory.IsValderiaProduct())
            {
                // The third argument names the product-specific Japanese file, chosen by product
                // type.
                list.Add(new LanguageResource("Japanese", "Language_ja.xml", "Language_valderia_ja.xml"));
            }
            else
            {
                list.Add(new LanguageResource("Japanese", "Language_ja.xml", "Language_talvavel_ja.xml"));
            }
            list.Add(new LanguageResource("Chinese (Traditional)", "Language_zh_CHT.xml"));
            list.Add(new LanguageResource("Chinese (Traditional) Legacy", "Language_zh_CHT.xml"));
            list.Add(new LanguageResource("Chinese (Simplified)", "Language_zh_CHS.xml"));
            list.Add(new LanguageResource("Chinese (Simplified) Legacy", "Language_zh_CHS.xml"));
            return list;
        }
    }
}
