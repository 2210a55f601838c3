/*
 * Holds the registration file and the folder registration files are copied to, stored as
 * unencrypted XML through AbstractXMLSetting. Each getter substitutes a default when the stored
 * value is unusable.
 */
using DorriLor.commons.help.file.attribut;
using DorriLor.commons.help.file.setting;
using System.ComponentModel;
using System.IO;

namespace WMDS.core.setting
{
    public class WMDSRegistrationSetting : AbstractXMLSetting<WMDSRegistrationSetting>
    {
        /// <summary>
        /// Points at the same settings path that WMDSSetting and WMDSServerConfig use, and turns
        /// encryption off.
        /// </summary>
        public WMDSRegistrationSetting()
        {
            var filePath = WMDS.info.WMDSFilePath.GetSettingPath();
            base.SetFilePath(filePath);
            base.Encrypted = false;
        }

        [Category("Registration")]
        [DisplayName("Registration File")]
        [ReadOnly(true)]
        public string RegistrationFile { get; set; }

        /// <summary>
        /// When the property is null or empty, the default file from WMDSFilePath is written back
        /// into RegistrationFile, so later reads return it directly.
        /// </summary>
        public string GetRegistrationFile()
        {
            if (string.IsNullOrEmpty(RegistrationFile))
            {
                RegistrationFile = WMDS.info.WMDSFilePath.GetDefaultRegistrationFile();
            }
            return RegistrationFile;
        }

        [Category("Registration")]
        [DisplayName("Copy Registration Path")]
        public string CopyRegistrationPath
        {
            get;
            set;
        }

        /// <summary>
        /// The stored folder is used only when it is non-empty and exists on disk. Otherwise the
        /// default is returned and the stored value stays as it is.
        /// </summary>
        public string GetCopyRegistrationPath()
        {
            var returnDefault = true;
            if (!string.IsNullOrEmpty(CopyRegistrationPath) && Directory.Exists(CopyRegistrationPath))
            {
                returnDefault = false;
            }
            if (returnDefault)
            {
                return GetDefaultCopyRegistrationPath();
            }
            return CopyRegistrationPath;
        }

        public string GetDefaultCopyRegistrationPath()
        {
            // SpecialFolder.Personal is the current user's Documents folder.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }
    }
}
