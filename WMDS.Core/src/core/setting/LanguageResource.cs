using System.IO;
using System.Reflection;
using DorriLor.commons.help.file.property;
using DorriLor.commons.help.file.setting;
using DorriLor.commons.help.serialize;
using WMDS.info;

namespace WMDS.core.setting
{
    /// <summary>
    /// A built-in display language: its English name and the WMDSLanguage XML it is made from,
    /// embedded in the program under its file name. A resource holds only the texts it translates;
    /// the product resource, when given, takes priority over the general one, and the English
    /// defaults fill the rest.
    /// </summary>
    public class LanguageResource
    {
        private readonly string m_LanguageName;
        private readonly string m_ResourceFileName;
        private readonly string m_ProductResourceFileName;

        public LanguageResource(string languageName, string resourceFileName)
            : this(languageName, resourceFileName, null)
        {
        }

        public LanguageResource(string languageName, string resourceFileName, string productResourceFileName)
        {
            m_LanguageName = languageName;
            m_ResourceFileName = resourceFileName;
            m_ProductResourceFileName = productResourceFileName;
        }

        public bool LanguageEquals(string languageName)
        {
            return m_LanguageName == languageName;
        }

        /// <summary>
        /// Writes the language into the language folder as the file WMDSLanguage reads for it,
        /// when the file is missing or replay is true.
        /// </summary>
        public void CreateSavingLanguageFile(bool replay)
        {
            string fileName = LanguageHelper.GetSimplifyLanguageFileName(m_LanguageName);
            if (!replay && File.Exists(Path.Combine(WMDSFilePath.GetLanguagePath(), fileName + ".xml")))
            {
                return;
            }
            string text = ToStringFromResource();
            if (text == null)
            {
                return;
            }
            WMDSLanguage language = new WMDSLanguage();
            language.ImportData(text, false);
            language.SetFileName(fileName);
            language.Save(false);
        }

        /// <summary>
        /// The complete WMDSLanguage XML of this language, or null when its resource is missing.
        /// </summary>
        public string ToStringFromResource()
        {
            WMDSLanguage language = ReadResource(m_ProductResourceFileName);
            WMDSLanguage general = ReadResource(m_ResourceFileName);
            if (language == null)
            {
                language = general;
            }
            if (language == null)
            {
                return null;
            }
            foreach (PropertyInfo p in typeof(WMDSLanguage).GetProperties())
            {
                if (general != null && p.PropertyType == typeof(string) && p.CanWrite && p.GetValue(language, null) == null)
                {
                    p.SetValue(language, p.GetValue(general, null), null);
                }
            }
            PropertyAttributeHelper.UpdateFromDefaultValueEx(language, false);
            return XMLHelper.XmlSerializeString(language, false);
        }

        private static WMDSLanguage ReadResource(string resourceFileName)
        {
            if (resourceFileName == null)
            {
                return null;
            }
            Stream stream = typeof(LanguageResource).Assembly.GetManifestResourceStream(resourceFileName);
            if (stream == null)
            {
                return null;
            }
            using (StreamReader reader = new StreamReader(stream))
            {
                return XMLHelper.XmlDeserialize<WMDSLanguage>(reader.ReadToEnd(), false);
            }
        }
    }
}
