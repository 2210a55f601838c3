/*
 * Describes the product the program runs as: its identity, branding images, display texts and web
 * addresses. It also gives the agent packages for Android and Windows devices, each as a name and
 * a readable stream.
 */
using System.Drawing;
using System.IO;
using WMDSProductCoreLib.type;

namespace WMDSProductCoreLib
{
    /// <summary>
    /// Names, addresses, images and agent packages of the product the program runs as; read by
    /// WMDS.info.WMDSProductFactory.
    /// </summary>
    public interface IWMDSProductInfo
    {
        EProductID ProductID { get; }
        EProductSetupID ProductSetupID { get; }
        Icon ProductAppIcon { get; }
        Image ProductSplashImage { get; }
        Image ProductAboutLogoImage { get; }
        string ProductAppName { get; }
        string ProductAppFullName { get; }
        string ProductCompanyName { get; }
        string ProductCompanyUrl { get; }
        string ProductCompanyCopyright { get; }
        string ProductServiceURL { get; }
        string ProductRegistrationURL { get; }
        string OnlineDocumentationURL { get; }
        bool IsAndroidProjectOnly { get; }
        string ProductAndroidAgentName { get; }
        Stream ProductAndroidAgentStream { get; }
        string ProductWindowsAgentName { get; }
        Stream ProductWindowsAgentStream { get; }
        /// <summary>
        /// Decides for each device model whether this product accepts the device.
        /// </summary>
        bool AllowedDevice(string deviceModel);
    }
}
