/*
 * Builds the program's folder and file paths from two kinds of root, and creates most folders as a
 * side effect of asking for them. The per-user root under LocalApplicationData is computed once
 * from product information and cached in a static field. The data roots come from WMDSSetting;
 * when a setting is empty, a default constant is created and written back into it. Nearly every
 * getter derives from one of these roots, so changing a root moves every path beneath it.
 * ClearForClose and ClearForUpdate empty working folders, and ExitAndSave writes settings and data
 * at shutdown.
 */
using System;
using DorriLor.help;
using WMDS.core.data.dao;
using WMDS.core.setting.help;
using WMDS.core.data;
using System.IO;
using DorriLor.commons.help.file;
using DorriLor.commons.help;
using WMDS.core.setting;
using log4net;
using System.IO.Compression;

namespace WMDS.info
{
    public class WMDSFilePath
    {
        /// <summary>
        /// Once set, this cache is never recomputed, so product info must be in place before the
        /// first path request.
        /// </summary>
        private static String s_LocalApplicationDataPath;

        private static String GetLocalApplicationDataPath()
        {
            if (String.IsNullOrEmpty(s_LocalApplicationDataPath))
            {
                String specialFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Example: app name App and company Co give ...\App for other products and
                // ...\App_Co for a Valderia product.
                specialFolder += "\\" + WMDSProductFactory.GetAppName();
                if (WMDSProductFactory.IsValderiaProduct())
                {
                    specialFolder += "_" + WMDSProductFactory.GetCompanyName();
                }
                DirectoryHelper.CreateDirectory(specialFolder);
                s_LocalApplicationDataPath = specialFolder;
            }
            return s_LocalApplicationDataPath;
        }

        public static string GetSettingPath()
        {
            return GetLocalApplicationDataPath();
        }
        public static string GetLanguagePath()
        {
            string path = GetLocalApplicationDataPath() + "\\Language";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }

        public static string GetDefaultRegistrationFile()
        {
            return GetLocalApplicationDataPath() + "\\" + WMDSInfo.KEY_REGISTRATION_FILE_NAME;
        }
        public static string GetRemoteDesktopPath()
        {
            // Uses Scrcpy on a 64-bit OS and Scrcpy32 otherwise.
            string path = GetLocalApplicationDataPath() + (Environment.Is64BitOperatingSystem == true ? "\\Scrcpy" : "\\Scrcpy32");
            DirectoryHelper.CreateDirectory(path);
            return path;
        }
        public static string GetLogPath()
        {
            string path = GetWMDSDataPath() + "\\Log";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }



        public static string GetTempPath()
        {
            string path = GetWMDSDataPath() + "\\Temp";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }
        /// <summary>
        /// Returns the path without creating its folder, unlike the ADC variant below.
        /// </summary>
        public static string GetCheckMDSAgentTempPath()
        {
            return GetTempPath() + "\\mds\\" + WMDSAgentInfo.CheckMDSAgentName;
        }
        public static string GetCheckADCAgentTempPath()
        {
            string path = GetTempPath() + "\\adc\\" + WMDSAgentInfo.CheckADCAgentName;
            DirectoryHelper.CreateDirectory(path);
            return path;
        }
        /// <summary>
        /// Empties the Temp, AgentSetup and RemoteDesktopCache folders. Each path getter is called
        /// here, so the folders resolve against the current data root.
        /// </summary>
        public static void ClearForClose()
        {
            DirectoryHelper.Clear(GetTempPath(), true);
            DirectoryHelper.Clear(GetAgentSetupPath(), true);
            DirectoryHelper.Clear(GetRemoteDesktopListPath(), true);
        }

        /// <summary>
        /// Also empties the language folder and deletes the two setting XML files. The registration
        /// setting file is left in place.
        /// </summary>
        public static void ClearForUpdate()
        {
            ClearForClose();
            DirectoryHelper.Clear(GetLanguagePath(), true);
            string strPath = GetSettingPath();
            FileHelper.Delete(strPath + "\\WMDSSetting.xml");
            FileHelper.Delete(strPath + "\\WMDSSecuritySetting.xml");
        }

        /// <summary>
        /// Saves the three settings first, then marks devices offline and clears system task
        /// devices. WMDSData is saved last, after those DAO calls.
        /// </summary>
        public static void ExitAndSave()
        {
            WMDSSetting.GetInstance().Save(false);
            WMDSSecuritySetting.GetInstance().Save(false);
            WMDSRegistrationSetting.GetInstance().Save(false);
            TransDeviceDAO.GetInstance().SetAll2Offline();
            SystemTaskDAO.GetInstance().ClearSystemTaskDevice();
            WMDSData.GetInstance().SaveEx(false);
        }
        public static string GetServerIpPdfFile()
        {
            return GetTempPath() + "\\WMDS_ServerBarcode.pdf";
        }
        public static string GetWiFiSettingPdfFile()
        {
            return GetTempPath() + "\\WMDS_WiFiBarcode.pdf";
        }



        public static string GetReportFilePath()
        {
            string path = GetWMDSDataPath() + "\\Report";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }

        public static string GetBackUpFilePath()
        {
            string path = GetWMDSDataPath() + "\\BackUpWMDSData";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }


        public static string GetRemoteDesktopListPath()
        {
            string path = GetWMDSDataPath() + "\\RemoteDesktopCache";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }




        /// <summary>
        /// Returns the path without creating the folder.
        /// </summary>
        public static string GetAgentSetupPath()
        {
            return GetWMDSDataPath() + "\\AgentSetup";
        }

        /// <summary>
        /// Uses the fixed constant and ignores settings.
        /// </summary>
        public static string GetWMDSPath()
        {
            String strPath = WMDSInfo.KEY_DATA_PATH;
            DirectoryHelper.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>
        /// A configured path is returned as it is, without being created. Only the default is
        /// created and stored in the in-memory setting, and it is written out when that setting is
        /// saved.
        /// </summary>
        public static string GetWMDSDataPath()
        {
            String strPath = WMDSSetting.GetInstance().WMDSDataPath;
            if (!String.IsNullOrEmpty(strPath))
            {
                return strPath;
            }
            strPath = WMDSInfo.KEY_DATA_PATH_WMDS;
            DirectoryHelper.CreateDirectory(strPath);
            WMDSSetting.GetInstance().WMDSDataPath = strPath;
            return strPath;
        }

        /// <summary>
        /// Follows the same rule as GetWMDSDataPath, for the MDS root.
        /// </summary>
        public static string GetMDSPath()
        {
            String strPath = WMDSSetting.GetInstance().MDSPath;
            if (!String.IsNullOrEmpty(strPath))
            {
                return strPath;
            }
            strPath = WMDSInfo.KEY_DATA_PATH_MDS;
            DirectoryHelper.CreateDirectory(strPath);
            WMDSSetting.GetInstance().MDSPath = strPath;
            return strPath;
        }

        public static string GetADCPath()
        {
            String strPath = WMDSSetting.GetInstance().ADCPath;
            if (!String.IsNullOrEmpty(strPath))
            {
                return strPath;
            }
            strPath = WMDSInfo.KEY_DATA_PATH_ADC;
            DirectoryHelper.CreateDirectory(strPath);
            WMDSSetting.GetInstance().ADCPath = strPath;
            return strPath;
        }

        public static string GetProjectCachePath()
        {
            string path = GetWMDSDataPath() + "\\ProjectCache";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }
        public static string GetMDSProjectCachePath()
        {
            string path = GetProjectCachePath() + "\\mds";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }

        public static string GetADCProjectCachePath()
        {
            string path = GetProjectCachePath() + "\\adc";
            DirectoryHelper.CreateDirectory(path);
            return path;
        }
        /// <summary>
        /// Only joins the name onto the language folder; it does not check that the file exists.
        /// </summary>
        public static String GetLanguageFilePath(String languageName)
        {
            return GetLanguagePath() + "\\" + languageName;
        }
    }
}
