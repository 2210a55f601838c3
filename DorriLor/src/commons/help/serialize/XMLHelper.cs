/*
 * Converts objects to XML text with XmlSerializer and back, with optional AES encryption of the
 * whole XML string through CryptoStreamHelper. XmlSerialize and the byte-array XmlDeserialize only
 * add an EncodingSystemHelper byte conversion around the string methods. Encryption happens after
 * serialization and decryption before parsing, so encrypted text is only parsed once decrypted.
 * Null instances and empty input throw ArgumentNullException.
 */
using DorriLor.commons.help;
using DorriLor.commons.help.data.encoding;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DorriLor.commons.help.serialize
{
    /// <summary>
    /// XML序列化帮助类
    /// </summary>
    public class XMLHelper
    {
        /// <summary>
        /// 序列化一个对象为xml流
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static byte[] XmlSerialize(object instance, bool encrypted)
        {
            string xmlString = XmlSerializeString(instance, encrypted);
            // An empty XML string is returned as null rather than an empty array.
            if (StringHelper.IsNullOrEmpty(xmlString)) return null;

            return EncodingSystemHelper.GetEncodingByteArray(xmlString);
        }

        /// <summary>
        /// 序列化一个对象为xml String
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static string XmlSerializeString(object instance, bool encrypted)
        {
            if (instance == null) throw new ArgumentNullException("The instance["+ instance + "] is illegal values!");

            string xmlString = null;
            try
            {
                var instanceType = instance.GetType();
                // The serializer is built from the runtime type rather than the declared one, so
                // the XML root matches the actual object's type.
                var xmlSerializer = new XmlSerializer(instanceType);

                StringBuilder sw = new StringBuilder();
                StringWriter txtWriter = new StringWriter(sw);
                xmlSerializer.Serialize(txtWriter, instance);

                xmlString = txtWriter.ToString();
                txtWriter.Close();
                txtWriter = null;
            }
            catch (Exception e)
            {
                throw e;
            }

            if (encrypted && !StringHelper.IsNullOrEmpty(xmlString)) xmlString = CryptoStreamHelper.AESEncrypt(xmlString);

            return xmlString;
        }

        public static T XmlDeserialize<T>(byte[] xmlData, bool encrypted)
        {
            string xmlString = null;
            // Null or empty bytes leave xmlString null, so the string overload throws
            // ArgumentNullException; unlike JSonHelper, this byte overload does not swallow
            // errors.
            if (xmlData != null && xmlData.Length > 0)
            {
                xmlString = EncodingSystemHelper.GetEncodingString(xmlData);
            }

            return XmlDeserialize<T>(xmlString, encrypted);
        }

        public static T XmlDeserialize<T>(string xmlString, bool encrypted)
        {
            if (StringHelper.IsNullOrEmpty(xmlString)) throw new ArgumentNullException("The xmlString["+ xmlString + "] is illegal values!");

            if (encrypted) xmlString = CryptoStreamHelper.AESDecrypt(xmlString);

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the text.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xmlString);

                // Reading starts at the root element, so the XML declaration and any prolog are
                // skipped.
                XmlNodeReader nodeReader = new XmlNodeReader(xmlDocument.DocumentElement);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                T result = (T)xmlSerializer.Deserialize(nodeReader);
                nodeReader.Close();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
