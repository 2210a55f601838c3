/*
 * Answers product questions for the rest of the program by reading the product description in
 * ProgramCore.s_WMDSProductInfo. Each product getter fetches it through GetWMDSProductInfo. When
 * it is null, the getter returns a fixed fallback instead of failing: Unknown IDs, the text
 * Unknown for names, empty strings for URLs, null for images, icons, agent names and streams, true
 * for IsAndroidProjectOnly and false for AllowedDevice. Nothing is cached here, so setting the
 * static field changes every later answer. Each call made while the field is null writes another
 * warning to the log.
 */
using log4net;
using DorriLor.commons.help.file.setting;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMDS.core.setting;
using WMDSProductCoreLib;
using WMDSProductCoreLib.type;

namespace WMDS.info
{
    public class WMDSProductFactory
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSProductFactory));

        /// <summary>
        /// The single read point for the product info. It keeps no copy, so every getter sees the
        /// field's current value.
        /// </summary>
        private static IWMDSProductInfo GetWMDSProductInfo()
        {
            if (ProgramCore.s_WMDSProductInfo != null)
            {
                return ProgramCore.s_WMDSProductInfo;
            }
            log.Warn("No WMDSProductLib!!");
            return null;
        }

        /// <summary>
        /// Checks such as IsValderiaProduct build on this ID, so without product info they see
        /// Unknown.
        /// </summary>
        public static EProductID GetProductID()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductID;
            }
            return EProductID.Unknown;
        }
        public static EProductSetupID GetProductSetupID()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductSetupID;
            }
            return EProductSetupID.Unknown;
        }

        public static Icon GetAppIcon()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductAppIcon;
            }
            return null;
        }

        public static Image GetSplashImage()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductSplashImage;
            }
            return null;
        }

        public static Image GetAboutLogoImage()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductAboutLogoImage;
            }
            return null;
        }

        /// <summary>
        /// Example: ID Valderia gives true, while Unknown or any other ID gives false, so missing
        /// product info never counts as Valderia.
        /// </summary>
        public static bool IsValderiaProduct()
        {
            if (GetProductID() == EProductID.Valderia)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An unknown product counts as TalvaVel, so it gets TalvaVel behaviour by default.
        /// </summary>
        public static bool IsTalvaVelProduct()
        {
            EProductID id = GetProductID();
            if (id == EProductID.Unknown || id == EProductID.TalvaVel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a constant from WMDSAgentInfo and does not depend on the product info.
        /// </summary>
        public static string GetWMDSAgentAndroidVersion()
        {
            return WMDSAgentInfo.KEY_WMDS_AGENT_ANDROID_VERSION;
        }

        /// <summary>
        /// The Unknown fallback also flows into names built elsewhere from this one, such as the
        /// lock file in IsRan and the per-user folder in WMDSFilePath.
        /// </summary>
        public static string GetAppName()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductAppName;
            }
            return "Unknown";
        }

        /// <summary>
        /// ProgramCore passes this name to the ClickOnce uninstall and display-icon calls.
        /// </summary>
        public static string GetAppFullName()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductAppFullName;
            }
            return "Unknown";
        }

        /// <summary>
        /// WMDSFilePath appends this to the per-user folder name, but only for Valderia products.
        /// </summary>
        public static string GetCompanyName()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductCompanyName;
            }
            return "Unknown";
        }


        public static string GetCompanyURL()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductCompanyUrl;
            }
            return "Unknown";
        }

        public static string GetCompanyCopyright()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductCompanyCopyright;
            }
            return "Unknown";
        }

        /// <summary>
        /// URL getters fall back to an empty string, unlike the name getters.
        /// </summary>
        public static string GetProductServiceURL()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductServiceURL;
            }
            return "";
        }

        public static string GetProductRegistrationURL()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.ProductRegistrationURL;
            }
            return "";
        }


        public static string GetOnlineDocumentationURL()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info != null)
            {
                return info.OnlineDocumentationURL;
            }
            return "";
        }

        /// <summary>
        /// The fallback is true, so without product info only Android projects are assumed.
        /// </summary>
        public static bool IsAndroidProjectOnly()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return true;
            }
            return info.IsAndroidProjectOnly;
        }
        /// <summary>
        /// Agent name getters return null, not Unknown, when product info is missing.
        /// </summary>
        public static string GetProductAndroidAgentName()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return null;
            }
            return info.ProductAndroidAgentName;
        }
        /// <summary>
        /// Returns whatever stream object the product info provides; this method neither opens nor
        /// disposes it.
        /// </summary>
        public static Stream GetProductAndroidAgentStream()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return null;
            }
            return info.ProductAndroidAgentStream;
        }
        public static string GetProductWindowsAgentName()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return null;
            }
            return info.ProductWindowsAgentName;
        }
        public static Stream GetProductWindowsAgentStream()
        {
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return null;
            }
            return info.ProductWindowsAgentStream;
        }

        /// <summary>
        /// Rejects a null device or missing product info. Otherwise the answer rests only on the
        /// device's DeviceModel, passed to the product info.
        /// </summary>
        public static bool AllowedDevice(WMDS.core.system.trans.data.TransDevice transDevice)
        {
            if (transDevice == null)
            {
                return false;
            }
            IWMDSProductInfo info = GetWMDSProductInfo();
            if (info == null)
            {
                return false;
            }
            return info.AllowedDevice(transDevice.DeviceModel);
        }
    }
}
