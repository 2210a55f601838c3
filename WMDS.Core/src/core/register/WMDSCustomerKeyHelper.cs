/*
 * Keeps the process-wide current customer key in a static field and decides licensing questions
 * from it: expiry, device limit, key validity and whether another device may be deployed. The key
 * comes from a registration file that is deserialized and adjusted. On initialization the file can
 * also be checked by the web service, which may send back a replacement that is written over the
 * file. GetCurrentWMDSCustomerKey fills the field with a default key on first use, so any later
 * call that reads the current key sees a non-null key. The registration file path comes from the
 * WMDSRegistrationSetting instance, and KeepWMDSCustomerKey updates that path.
 */
using System;
using System.IO;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.info;
using log4net;
using WMDS.core.setting;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.core.web_service;
using WMDS.core.system.trans.data;

namespace WMDS.core.register
{
    /// <summary>
    /// All members are static and share the single cached key below.
    /// </summary>
    public class WMDSCustomerKeyHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSCustomerKeyHelper));

        /// <summary>
        /// Fixed remote-control expiry given to default keys and to loaded keys whose
        /// RemoteControlSubscribed is false.
        /// </summary>
        private static readonly DateTime defaultRemoteDesktopExpiredDate = System.Convert.ToDateTime("01/01/2027");

        /// <summary>
        /// Current key shared by every static method here; it is only replaced by a non-null value.
        /// </summary>
        private static WMDSCustomerKey _CurrentWMDSCustomerKey  = null;

        /// <summary>
        /// Lazily creates the default key, so callers never receive null from here.
        /// </summary>
        public static WMDSCustomerKey GetCurrentWMDSCustomerKey()
        {
            if (_CurrentWMDSCustomerKey == null)
            {
                //Default
                _CurrentWMDSCustomerKey = NewDefaultWMDSCustomerKey();
            }
            return _CurrentWMDSCustomerKey;
        }
        /// <summary>
        /// A null argument is ignored, so the cached key cannot be cleared through this method.
        /// </summary>
        public static void SetCurrentWMDSCustomerKey(WMDSCustomerKey wmdsCustomerKey)
        {
            if (wmdsCustomerKey == null)
            {
                return;
            }
            _CurrentWMDSCustomerKey = wmdsCustomerKey;
        }

        /// <summary>
        /// A default key has DurationEnabled false and DurationDay 0, so GetExpiredDate returns
        /// MinValue and the key never expires under Register. Its ServerID matches this server, so
        /// only the device count decides whether IsWMDSCustomerKeyError rejects it.
        /// </summary>
        public static WMDSCustomerKey NewDefaultWMDSCustomerKey()
        {
            WMDSCustomerKey wmdsCustomerKey = new WMDSCustomerKey();
            //1. Basic information
            wmdsCustomerKey.CustomerKeyInfoID = 0;
            wmdsCustomerKey.CustomerID = 0;
            wmdsCustomerKey.ServerID = WMDSInfo.GetServerID();
            wmdsCustomerKey.MaximumDeviceAllowed = WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
            wmdsCustomerKey.DurationDay = 0;
            wmdsCustomerKey.DurationEnabled = false;
            wmdsCustomerKey.EmployeeCreatedID = 0;
            wmdsCustomerKey.CreatedDate = DateTime.Now ;
            wmdsCustomerKey.CustomerActivatedCount = 1;
            //////Default setting of remote control is subscribed
            wmdsCustomerKey.RemoteControlSubscribed = true;
            wmdsCustomerKey.RemoteControlExpiredTime = defaultRemoteDesktopExpiredDate;
            //Default setting is local default key
            wmdsCustomerKey.DefaultKey = true;

            return wmdsCustomerKey;
        }
        /// <summary>
        /// Delegates to the current key, which GetCurrentWMDSCustomerKey creates on demand.
        /// </summary>
        public static bool IsExpired(WMDSCustomerKey.DateType dateType)
        {
            WMDSCustomerKey wmdsCustomerKeyWMDSLocal = WMDSCustomerKeyHelper.GetCurrentWMDSCustomerKey();
            if (wmdsCustomerKeyWMDSLocal == null)
            {
                return false;
            }

            return wmdsCustomerKeyWMDSLocal.IsExpired(dateType);
        }

        /// <summary>
        /// Formats the expiry of the current key for the given DateType.
        /// </summary>
        public static string GetExpiredDateString(WMDSCustomerKey.DateType dateType)
        {
            return GetCurrentWMDSCustomerKey().GetExpiredDateString(dateType);
        }
        ////Get current maximum device allowed
        public static int GetMaximumDeviceAllowed()
        {

            //for Valderia Product
            if (WMDSProductFactory.IsValderiaProduct())
            {
                // A Valderia product gets a fixed 999 without consulting the key at all.
                return 999;
            }

            // Otherwise the order is: invalid key gives the base allowance; a valid unexpired key
            // gives its own MaximumDeviceAllowed; an expired key gives
            // WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED_REGISTERED.
            if(IsWMDSCustomerKeyError())
            {
                return WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
            }
            
            WMDSCustomerKey wmdsCustomerKeyWMDSLocal = GetCurrentWMDSCustomerKey();
            if(wmdsCustomerKeyWMDSLocal == null)
            {
                return WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
            }

            if (!wmdsCustomerKeyWMDSLocal.IsExpired (WMDSCustomerKey.DateType.Register))
            {
                return wmdsCustomerKeyWMDSLocal.MaximumDeviceAllowed;
            }
            return WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED_REGISTERED;
        }

        //Refresh value of registerd wmds-customerkey from web service
        public static WMDSCustomerKey GetAndVerifyWMDSCustomerKeyFromServer(string path, bool bInit)
        {
            // Returns null when the file is missing, unreadable, empty or not deserializable. When
            // bInit is false, only the local file is used.
            if (string.IsNullOrEmpty(path)  || !File.Exists (path))
            {
                log.Info ( "Can not find WMDSCustomerKey(path=" + path + ")");
                return null;
            }

            string wmdsCustomerKeyString = null;
            ////1.User local encrypted key
            WMDSCustomerKey wmdsCustomerKey ;

            //1.1 load from file
            try
            {
                StreamReader reader = new StreamReader(path);
                wmdsCustomerKeyString = reader.ReadToEnd();
                reader.Close();
            }
            catch (Exception ex)
            {
                log.Warn("Can not load WMDSCustomerKey(" + path + ")", ex);
                return null;
            }

            //1.2 empty again
            if (string.IsNullOrEmpty(wmdsCustomerKeyString))
            {
                log.Warn("Can not read WMDSCustomerKey(" + path + ")");
                return null;
            }

            //1.3 conver to local key
            wmdsCustomerKey = WMDSCustomerKey.Deserialize(wmdsCustomerKeyString);

            //1.4 fail
            if (wmdsCustomerKey == null)
            {
                return null;
            }

            //////For in case of database is lost
            if(wmdsCustomerKey.MaximumDeviceAllowed <= WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED)
            {
                // Any lower device count is raised to the base allowance, so a loaded key never
                // grants fewer devices than an unregistered install.
                wmdsCustomerKey.MaximumDeviceAllowed = WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
            }

            //1.5 if the remote control is not subscribed, sent the expired time as 01/01/2027
            if(wmdsCustomerKey.RemoteControlSubscribed == false)
            {
                // An unsubscribed key gets the same fixed remote-control expiry as a default key.
                wmdsCustomerKey.RemoteControlExpiredTime = defaultRemoteDesktopExpiredDate;
            }

            ////only used for MDS initialization
            if(!bInit)
            {
                // Without bInit, the adjusted local key is returned and no web service call is
                // made.
                return wmdsCustomerKey;
            }

            //for Valderia Product
            if (WMDSProductFactory.IsValderiaProduct())
            {
                return wmdsCustomerKey;
            }
            ////2. get verfied key from server
            VerifyWMDSCustomerKeyResult verifyResult =  WebLogClient.GetInstance().VerifyWMDSCustomerKey(wmdsCustomerKeyString);
            // No answer from the server leaves the local key in force.
            if (verifyResult == null)
            {
                ////3.1. using Local verifying result
                return wmdsCustomerKey;
            }

            //3. update
            if (verifyResult.ResultType ==  VerifyWMDSCustomerKeyResult.Type.OK)
            {
                ////3.2. from Server
                string wmdsCustomerKeyFromWebService = verifyResult.WMDSCustomerKeyString;
                // Only an OK result replaces the key; any other result type falls through and
                // returns the local key unchanged.
                wmdsCustomerKey = WMDSCustomerKey.Deserialize(wmdsCustomerKeyFromWebService);
                if (wmdsCustomerKey != null)
                {
                    //For in case of database is lost
                    if (wmdsCustomerKey.MaximumDeviceAllowed <= WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED)
                    {
                        wmdsCustomerKey.MaximumDeviceAllowed = WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED;
                    }

                    //Update local encrypted file
                    try
                    {
                        // Overwrites the registration file with the server's string so the next
                        // local load sees the verified key. A write failure is only logged, and
                        // the returned key is unaffected.
                        StreamWriter writer = new StreamWriter(path,false);
                        writer.Write(wmdsCustomerKeyFromWebService);
                        writer.Flush();
                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Warn("Can not Update " + path, ex);
                    }
                }
            }

            // Returns the server key after an OK result, and the local key in every other case.
            return wmdsCustomerKey;
        }

        /// <summary>
        /// Ensures a default key is cached first, so the cache is never empty even when the
        /// registration file is absent.
        /// </summary>
        public static void GetAndVerifyWMDSCustomerKeyFromServer()
        {
            //default
            GetCurrentWMDSCustomerKey();
            
            //load from file
            string path = AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance().GetRegistrationFile();
            // A missing path or file leaves the current (default) key in place.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                log.Info("Can not load Registration(" + path + ")");
                return  ;
            }
            // Passes bInit false, so this reads only the local file and never calls the web
            // service; a null result keeps the previous key.
            WMDSCustomerKey wmdsCustomerKey = GetAndVerifyWMDSCustomerKeyFromServer(path, false);
            if(wmdsCustomerKey  != null)
            {
                _CurrentWMDSCustomerKey = wmdsCustomerKey;
            }
        }

        /// <summary>
        /// Writes the current key, which is the default one if nothing was loaded, to the default
        /// registration file. Returns false when XMLFileHelper reports failure or throws.
        /// </summary>
        public static bool SaveWMDSCustomerKey()
        {
            //convert to string
            WMDSCustomerKey wmdsCustomerKey = GetCurrentWMDSCustomerKey();
            string registrationPath =  WMDSFilePath.GetDefaultRegistrationFile();

            bool bRet = false;
            try
            {
                bRet = XMLFileHelper.Write(registrationPath, wmdsCustomerKey, WMDSInfo.KEY_REGISTRATION_ENCRYPTED);
            }
            catch (Exception ex)
            {
                log.Warn("SaveWMDSCustomerKey()", ex);
            }
            return bRet;
        }

        /// <summary>
        /// A key is rejected when it was issued for another server ID, or when it allows zero or
        /// fewer devices.
        /// </summary>
        public static bool IsWMDSCustomerKeyError()
        {
            WMDSCustomerKey wmdsCustomerKey = WMDSCustomerKeyHelper.GetCurrentWMDSCustomerKey();
            if ( wmdsCustomerKey == null)
            {
                return true;
            }

            //Check if for other WMDS database
            if (string.IsNullOrEmpty(wmdsCustomerKey.ServerID) 
                || wmdsCustomerKey.ServerID != WMDSInfo.GetServerID())
            {
                log.Info("WMDSCustomerKey is for other Server");
                return true;
            }

            //System Edition
            if (wmdsCustomerKey.MaximumDeviceAllowed <= 0)
            {
                return true;
            }

            ////Professional Edition
            return false;
        }

        /// <summary>
        /// Copies the chosen key file into the settings folder, overwriting any file with the same
        /// name, and points WMDSRegistrationSetting.RegistrationFile at the copy. The key is not
        /// reloaded here.
        /// </summary>
        public static bool KeepWMDSCustomerKey(string selectedFilePath)
        {
            if(string.IsNullOrEmpty(selectedFilePath))
            {
                return false;
            }
            ////1. Get settings Path
            string settingPath = WMDSFilePath.GetSettingPath();

            /////2. Get file name
            string fileName=(FileHelper.GetFileNameByPath (selectedFilePath) );
            // When no file name can be taken from the path, nothing is copied but true is still
            // returned.
            if(string.IsNullOrEmpty (fileName))
            {
                log.Warn("CopyWMDSCustomerKeyTo " + fileName);
                return true;
            }

            ////3. Copy to
            string copyToPath = settingPath + @"\" + fileName;
            try
            {
                // A failed copy is only logged; the existence check below decides the result.
                File.Copy(selectedFilePath, copyToPath, true);
            }
            catch (Exception ex)
            {
                log.Warn("Copy "+ selectedFilePath + " to " + copyToPath , ex);
            }
            
            // The setting is updated whenever a file exists at the target, which includes a file
            // left by an earlier copy.
            if(File.Exists (copyToPath))
            {
                //From for updateing
                WMDSRegistrationSetting registrationSetting = AbstractXMLSetting<WMDSRegistrationSetting>.GetInstance();
                registrationSetting.RegistrationFile = copyToPath;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a device may be deployed, given the stored device count and the current
        /// limit. Example: limit 5 and 7 devices stored; 4 other devices connected means allowed, 5
        /// means refused.
        /// </summary>
        public static bool IsAllowedDeploymentDevice(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                return false;
            }
            TransDeviceDAO transDeviceDAO = TransDeviceDAO.GetInstance();
            ////1. Get devices count
            int devicesConnectedCount = transDeviceDAO.GetTransDeviceListCount();
            // With at most one device stored, it is always allowed.
            if (devicesConnectedCount <= 1)
            {
                ////it has beeb base device in setting
                return true;
            }

            ////2. Get current key
            int maximumDeviceCountAllowed = GetMaximumDeviceAllowed();
            // A stored total within the limit is allowed without checking connections.
            if (devicesConnectedCount <= maximumDeviceCountAllowed)
            {
                return true;
            }

            ////3. Greater than maximum
            if (transDeviceDAO.GetTransDeviceConnectedCountWithout(transDevice) >= maximumDeviceCountAllowed)
            {
                // Over the limit, the device is refused only when the other connected devices
                // already fill the limit.
                return false;
            }

            ////4. Allowed
            return true;
        }
    }
}
