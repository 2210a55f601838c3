/*
 * Prepares and checks the agent installers kept in the agent setup folder. InitSetupFile first
 * runs DirectoryHelper.Clear on that folder. Then, for each agent the product uses, it writes the
 * embedded zip stream from WMDSProductFactory into the folder and unpacks it there through
 * TaskSystemZipFileHelper. Exist later confirms that the zip and its unpacked files are present.
 * Android-only products handle only the Android agent; otherwise the Windows and Android agents
 * must both succeed for true. All members are static and share only the logger, and the checks
 * here log and return false rather than throw.
 */
using System;
using System.IO;

using DorriLor.commons.help;
using WMDS.info;

namespace WMDS.core.agent
{
    public class WMDSAgentFileCreatingWork
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(WMDSAgentFileCreatingWork));

        /// <summary>
        /// WMDS Planning - New Agent Upgrade Plan
        /// </summary>
        public static bool Exist()
        {
            bool bWindowsAgentExist = false;
            bool bAndroidAgentExist = false;

            String wmdsAgentPath = WMDSFilePath.GetAgentSetupPath();

            // Android-only products skip the Windows agent entirely, so the result depends on the
            // Android files alone.
            if (WMDSProductFactory.IsAndroidProjectOnly())
            {
                bAndroidAgentExist = IsAndroidAgentFileExist(wmdsAgentPath);
                return bAndroidAgentExist;
            }

            // Both checks run before the result is decided, so the Android check still logs what
            // it finds when a Windows file is missing; true needs both sets.
            bWindowsAgentExist = IsWindowsAgentFileExist(wmdsAgentPath);
            bAndroidAgentExist = IsAndroidAgentFileExist(wmdsAgentPath);
            if (bWindowsAgentExist == false || bAndroidAgentExist == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Rebuilds the setup folder from the embedded agent streams. Returns true only when every
        /// agent the product uses was written and unpacked.
        /// </summary>
        public static bool InitSetupFile()
        {
            String wmdsAgentPath = WMDSFilePath.GetAgentSetupPath();
            // Runs before any zip is written because CreateSetupFile opens with
            // FileMode.CreateNew. That mode throws if a file of the same name already exists, and
            // the init would then return false.
            DirectoryHelper.Clear(wmdsAgentPath);

            bool bWindowsAgentExist = false;
            bool bAndroidAgentExist = false;
            if (WMDSProductFactory.IsAndroidProjectOnly())
            {
                bAndroidAgentExist = InitAndroidAgentSetupFile(wmdsAgentPath);
                return bAndroidAgentExist;
            }

            // The Android init still runs when the Windows one fails, since both results are taken
            // before the check.
            bWindowsAgentExist = InitWindowsAgentSetupFile(wmdsAgentPath);
            bAndroidAgentExist = InitAndroidAgentSetupFile(wmdsAgentPath);
            if (bWindowsAgentExist == false || bAndroidAgentExist == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two steps in order: write &lt;name&gt;.zip from the product's Windows agent stream, then
        /// unpack it into the same folder to get the .cab and .exe that IsWindowsAgentFileExist
        /// looks for. A null path or name stops it before anything is written.
        /// </summary>
        private static bool InitWindowsAgentSetupFile(string wmdsAgentPath)
        {
            if (wmdsAgentPath == null)
            {
                log.Debug("No " + wmdsAgentPath + "!!");
                return false;
            }

            string wmdsWindowsAgentName = WMDSProductFactory.GetProductWindowsAgentName();
            if (wmdsWindowsAgentName == null)
            {
                log.Debug("No wmdsWindowsAgentName[" + wmdsWindowsAgentName + "]!!");
                return false;
            }

            //zip in wmdsAgentPath
            if (CreateSetupFile(wmdsAgentPath, wmdsWindowsAgentName + ".zip", WMDSProductFactory.GetProductWindowsAgentStream()) == false)
            {
                log.Debug("Cannot create " + wmdsWindowsAgentName + ".zip!!");
                return false;
            }

            //cab+exe in wmdsAgentPath
            string zip_file = wmdsAgentPath + "/" + wmdsWindowsAgentName + ".zip";
            string out_path = wmdsAgentPath;
            if (UnzipAgentSetupFile(zip_file, out_path, wmdsWindowsAgentName) == false)
            {
                log.Debug("Cannot create " + wmdsWindowsAgentName + ".cab/exe!!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same two steps as the Windows init, using the Android agent name and stream. The
        /// unpacked output is the .apk that IsAndroidAgentFileExist checks.
        /// </summary>
        private static bool InitAndroidAgentSetupFile(string wmdsAgentPath)
        {
            if (wmdsAgentPath == null)
            {
                log.Debug("No " + wmdsAgentPath + "!!");
                return false;
            }

            string wmdsAndroidAgentName = WMDSProductFactory.GetProductAndroidAgentName();
            if (wmdsAndroidAgentName == null)
            {
                log.Debug("No wmdsAndroidAgentName[" + wmdsAndroidAgentName + "]!!");
                return false;
            }

            //zip in wmdsAgentPath   
            if (CreateSetupFile(wmdsAgentPath, wmdsAndroidAgentName + ".zip", WMDSProductFactory.GetProductAndroidAgentStream()) == false)
            {
                log.Debug("Cannot create " + wmdsAndroidAgentName + ".zip!!");
                return false;
            }

            //apk in wmdsAgentPath
            string zip_file = wmdsAgentPath + "/" + wmdsAndroidAgentName + ".zip";
            string out_path = wmdsAgentPath;
            bool bAndroid = UnzipAgentSetupFile(zip_file, out_path, wmdsAndroidAgentName);

            if (bAndroid == false)
            {
                log.Debug("Cannot create " + wmdsAndroidAgentName + ".apk!!");
                return false;
            }

            return bAndroid;
        }

        /// <summary>
        /// Checks &lt;name&gt;.zip, &lt;name&gt;.exe and &lt;name&gt;.cab in that order and returns
        /// false at the first one missing, logging which one. For example, with the zip present but
        /// no exe, the cab is never checked.
        /// </summary>
        private static bool IsWindowsAgentFileExist(String wmdsAgentPath)
        {
            if (wmdsAgentPath == null)
            {
                log.Debug("No wmdsAgentPath[" + wmdsAgentPath + "]!!");
                return false;
            }

            String wmdsWindowsAgentName = WMDSProductFactory.GetProductWindowsAgentName();
            if (wmdsWindowsAgentName == null)
            {
                log.Debug("No wmdsWindowsAgentName[" + wmdsWindowsAgentName + "]!!");
                return false;
            }

            if (Exist(wmdsAgentPath, wmdsWindowsAgentName + ".zip") == false)
            {
                log.Debug("No wmdsWindowsAgentName[" + wmdsWindowsAgentName + ".zip]!!");
                return false;
            }

            if (Exist(wmdsAgentPath, wmdsWindowsAgentName + ".exe") == false)
            {
                log.Debug("No wmdsWindowsAgentName[" + wmdsWindowsAgentName + ".exe]!!");
                return false;
            }

            if (Exist(wmdsAgentPath, wmdsWindowsAgentName + ".cab") == false)
            {
                log.Debug("No wmdsWindowsAgentName[" + wmdsWindowsAgentName + ".cab]!!");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Android counterpart of the Windows check: it needs &lt;name&gt;.zip and
        /// &lt;name&gt;.apk, checked in that order.
        /// </summary>
        private static bool IsAndroidAgentFileExist(String wmdsAgentPath)
        {
            if (wmdsAgentPath == null)
            {
                log.Debug("No wmdsAgentPath[" + wmdsAgentPath + "]!!");
                return false;
            }

            String wmdsAndroidAgentName = WMDSProductFactory.GetProductAndroidAgentName();
            if (wmdsAndroidAgentName == null)
            {
                log.Debug("No wmdsAndroidAgentName[" + wmdsAndroidAgentName + "]!!");
                return false;
            }

            if (Exist(wmdsAgentPath, wmdsAndroidAgentName + ".zip") == false)
            {
                log.Debug("No wmdsAndroidAgentName[" + wmdsAndroidAgentName + ".zip]!!");
                return false;
            }

            if (Exist(wmdsAgentPath, wmdsAndroidAgentName + ".apk") == false)
            {
                log.Debug("No wmdsAndroidAgentName[" + wmdsAndroidAgentName + ".apk]!!");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Joins folder and file name with a backslash. File.Exists returns false, not an
        /// exception, for a missing file or a null or invalid path.
        /// </summary>
        private static bool Exist(string wmdsAgentPath, string fileName)
        {
            return File.Exists(wmdsAgentPath + "\\" + fileName);
        }
        
        /// <summary>
        /// Copies the whole embedded setup stream into a new file filePath\fileName. Returns false
        /// for a null stream, and logs at Warn and returns false when opening or writing throws.
        /// </summary>
        private static bool CreateSetupFile(string filePath, string fileName, System.IO.Stream setupStream)
        {
            String full_file_name = filePath + "\\" + fileName;

            try
            {
                if (setupStream == null)
                {
                    return false;
                }

                System.IO.FileStream stream = new System.IO.FileStream(full_file_name, System.IO.FileMode.CreateNew);
                // Copies setupStream.Length bytes one at a time; a 1,024-byte stream gives 1,024
                // ReadByte and WriteByte calls.
                for (int i = 0; i < setupStream.Length; i++)
                {
                    stream.WriteByte((byte)setupStream.ReadByte());
                }
                stream.Close();
                return true;
            }
            catch (System.Exception se)
            {
                log.Warn("Create " + full_file_name, se);
            }

            return false;
        }

        /// <summary>
        /// Single pass-through so both agent inits share one unzip call; file_name is the agent
        /// name without extension.
        /// </summary>
        private static bool UnzipAgentSetupFile(string zip_file, string out_path, string file_name)
        {
            return core.zip.TaskSystemZipFileHelper.UnzipAgentSetupFile(zip_file, out_path, file_name);
        }
    }
}
