using System;
using System.IO;
using DorriLor.commons.help.serialize;

namespace DorriLor.commons.help.file
{
    public class XMLFileHelper
    {
        /// <summary>
        /// Writes the object as XML text (encrypted when asked), which XMLHelper.XmlDeserialize reads back.
        /// </summary>
        public static bool Write(String real_file_path, object instance, bool encrypted)
        {
            if (StringHelper.IsNullOrEmpty(real_file_path))
            {
                return false;
            }
            DirectoryInfo di = new FileInfo(real_file_path).Directory;
            if (!di.Exists)
            {
                di.Create();
            }
            File.WriteAllText(real_file_path, XMLHelper.XmlSerializeString(instance, encrypted));
            return true;
        }
    }
}
