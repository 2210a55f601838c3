/*
 * Converts objects to indented JSON with Newtonsoft.Json and back, with optional AES encryption of
 * the text through CryptoStreamHelper. Serializing goes from object to JSON string, then optional
 * encryption, then bytes via EncodingSystemHelper. Deserializing undoes those steps in reverse
 * order, decrypting before parsing. The byte overload of JSonDeserialize turns every failure into
 * default(T), while the string overload lets exceptions through.
 */
using Newtonsoft.Json;
using DorriLor.commons.help.data.encoding;
using System;

namespace DorriLor.commons.help.serialize
{
    /// <summary>
    /// JSon序列化帮助类
    /// 使用的JSon库：Newtonsoft.Json.dll
    /// </summary>
    public class JSonHelper
    {
        public static byte[] JSonSerialize(object instance, bool encrypted)
        {
            string jsonString = JSonSerializeString(instance, encrypted);
            // An empty result yields null rather than an empty array.
            if (StringHelper.IsNullOrEmpty(jsonString)) return null;

            return EncodingSystemHelper.GetEncodingByteArray(jsonString);
        }

        public static string JSonSerializeString(object instance, bool encrypted)
        {
            if (instance == null) throw new ArgumentNullException("The instance["+ instance + "] is illegal values!");

            try
            {
                // Json对象序列化
                string jsonString = JsonConvert.SerializeObject(instance, Formatting.Indented);

                // Encryption wraps the finished JSON text, so readers must decrypt before parsing,
                // as the string JSonDeserialize does.
                if (encrypted && !StringHelper.IsNullOrEmpty(jsonString)) jsonString = CryptoStreamHelper.AESEncrypt(jsonString);
                return jsonString;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static T JSonDeserialize<T>(byte[] jsonData, bool encrypted)
        {
            // Null or empty input, undecodable bytes, an empty decoded string and any error thrown
            // by the string overload all end as default(T).
            if ((jsonData == null) || (jsonData.Length <= 0)) return default(T);

            string jsonString = "";
            try
            {
                jsonString = EncodingSystemHelper.GetEncodingString(jsonData);
            }
            catch (Exception e)
            {
                return default(T);
            }

            if (StringHelper.IsNullOrEmpty(jsonString)) return default(T);

            try
            {
                return JSonDeserialize<T>(jsonString, encrypted);
            }
            catch (Exception e)
            {

            }

            return default(T);
        }

        public static T JSonDeserialize<T>(string jsonString, bool encrypted)
        {
            // Unlike the byte overload, empty input here throws ArgumentNullException.
            if (StringHelper.IsNullOrEmpty(jsonString)) throw new ArgumentNullException("The jsonString[" + jsonString + "] is illegal values!");

            if (encrypted) jsonString = CryptoStreamHelper.AESDecrypt(jsonString);

            try
            {
                // 反序列化Json string为 object
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
