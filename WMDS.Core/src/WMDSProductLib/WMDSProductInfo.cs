/*
 * Supplies the fixed product identity through IWMDSProductInfo, using one shared instance that is
 * created on first request. The text and URL getters return constants. The image getters and agent
 * stream getters build a new object on every read. Each agent stream is an in-memory zip made by
 * NewPackage. AllowedDevice accepts any model string that is not null or empty.
 */
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using WMDSProductCoreLib;
using WMDSProductCoreLib.type;

namespace WMDSProductLib
{
    /// <summary>
    /// The product the program runs as: TalvaVel. The addresses are placeholders under the
    /// reserved ".example" domain; WMDSSetting.WmdsSrv/WmdsMgr override the service ones. Images
    /// are blank and the agent streams are plain placeholder packages.
    /// </summary>
    public class WMDSProductInfo : IWMDSProductInfo
    {
        private static WMDSProductInfo s_Instance = null;

        /// <summary>
        /// The first call creates the instance, and every later call returns that same object.
        /// </summary>
        public static IWMDSProductInfo GetInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new WMDSProductInfo();
            }
            return s_Instance;
        }

        public EProductID ProductID { get { return EProductID.TalvaVel; } }
        public EProductSetupID ProductSetupID { get { return EProductSetupID.Unknown; } }
        public Icon ProductAppIcon { get { return SystemIcons.Application; } }
        /// <summary>
        /// Each read allocates a new 400 by 250 bitmap instead of returning a cached one.
        /// </summary>
        public Image ProductSplashImage { get { return new Bitmap(400, 250); } }
        public Image ProductAboutLogoImage { get { return new Bitmap(120, 60); } }
        public string ProductAppName { get { return "WMDS"; } }
        public string ProductAppFullName { get { return "TalvaVel WMDS"; } }
        public string ProductCompanyName { get { return "TalvaVel"; } }
        public string ProductCompanyUrl { get { return "http://wmds.example"; } }
        public string ProductCompanyCopyright { get { return "Copyright (C) TalvaVel"; } }
        public string ProductServiceURL { get { return "http://wmds.example/wmds/wmdssrv"; } }
        public string ProductRegistrationURL { get { return "http://wmds.example/wmds/wmdsmgr"; } }
        public string OnlineDocumentationURL { get { return "http://wmds.example/wmds/doc"; } }
        public bool IsAndroidProjectOnly { get { return true; } }
        public string ProductAndroidAgentName { get { return "WMDSAgentAndroid"; } }
        /// <summary>
        /// Each read builds a new zip holding one entry, WMDSAgentAndroid.apk.
        /// </summary>
        public Stream ProductAndroidAgentStream { get { return NewPackage(ProductAndroidAgentName, ".apk"); } }
        public string ProductWindowsAgentName { get { return "WMDSAgent"; } }
        /// <summary>
        /// Each read builds a new zip holding two entries, WMDSAgent.exe and WMDSAgent.cab.
        /// </summary>
        public Stream ProductWindowsAgentStream { get { return NewPackage(ProductWindowsAgentName, ".exe", ".cab"); } }

        /// <summary>
        /// Every device that reports a model counts.
        /// </summary>
        public bool AllowedDevice(string deviceModel)
        {
            // Null and "" give false, while any other string, even whitespace, gives true.
            return !string.IsNullOrEmpty(deviceModel);
        }

        /// <summary>
        /// A zip holding one placeholder file per extension, named after the agent, as the
        /// AgentSetup unpacking expects.
        /// </summary>
        private static Stream NewPackage(string name, params string[] extensions)
        {
            // With no extensions, the result is still a valid zip that has no entries.
            MemoryStream stream = new MemoryStream();
            // leaveOpen true keeps the MemoryStream usable after the archive is disposed, and that
            // disposal at the end of the using block is what finishes writing the zip.
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (string extension in extensions)
                {
                    using (Stream entry = zip.CreateEntry(name + extension).Open())
                    {
                        // For example, "Placeholder WMDSAgent.exe" becomes 25 ASCII bytes.
                        byte[] text = Encoding.ASCII.GetBytes("Placeholder " + name + extension);
                        entry.Write(text, 0, text.Length);
                    }
                }
            }
            // Rewinds the stream so readers start at the beginning of the zip and not at the end
            // where writing stopped.
            stream.Position = 0;
            return stream;
        }
    }
}
