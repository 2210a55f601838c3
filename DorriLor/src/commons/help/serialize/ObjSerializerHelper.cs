/*
 * Round-trips objects through DataContractSerializer as text. The XML it writes is turned into a
 * string by EncodingSystemHelper, and ObjDeserialize turns the string back into bytes with the
 * same helper before reading. Any failure, including a null argument, yields null or default(T)
 * instead of an exception.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using DorriLor.commons.help.data.encoding;

namespace DorriLor.commons.help.serialize
{
    public class ObjSerializerHelper
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjSerialize(Object obj)
        {
            //使用DataContractSerializer将可序列化的类序列化为字符串
            try
            {
                // The contract comes from the object's runtime type, so reading it back needs a T
                // whose contract matches that type.
                DataContractSerializer serializer = new DataContractSerializer(obj.GetType());
                MemoryStream stream = new MemoryStream();
                serializer.WriteObject(stream, obj);
                
                String str = EncodingSystemHelper.GetEncodingString(stream.ToArray());
                
                stream.Close();

                return str;
            }
            catch (Exception)
            {
                return null;
            }         
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T ObjDeserialize<T>(String data)
        {
            //使用DataContractSerializer将字符串反序列化为指定类型的实例
            try
            {
                byte[] dd = EncodingSystemHelper.GetEncodingByteArray(data);
                MemoryStream stream1 = new MemoryStream(dd);
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                object obj = serializer.ReadObject(stream1);
                stream1.Close();

                // The result of ReadObject is cast to T; a mismatch throws InvalidCastException,
                // which the catch below turns into default(T).
                return (T)obj;

            }
            catch(Exception)
            {
                return default(T);
            }    
        }

    }

}
