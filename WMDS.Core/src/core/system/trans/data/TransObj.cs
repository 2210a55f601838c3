using System;
using DorriLor.commons.help.file;
using DorriLor.commons.help.serialize;

namespace WMDS.core.system.trans.data
{
    /// <summary>
    /// Base of the objects sent between server and device and of the project files: JSON text,
    /// as bytes or in a file. Each subclass gives its own static DeserializeEx.
    /// </summary>
    [Serializable]
    public class TransObj
    {
        /// <summary>
        /// Null when the JSON text is empty.
        /// </summary>
        public byte[] Serialize()
        {
            return JSonHelper.JSonSerialize(this, false);
        }

        /// <summary>
        /// Null for empty or unreadable data.
        /// </summary>
        public object Deserialize<T>(byte[] data)
        {
            return JSonHelper.JSonDeserialize<T>(data, false);
        }

        public object Read<T>(string fileName)
        {
            return JSonFileHelper.Read<T>(fileName);
        }

        public bool Write(string fileName)
        {
            return JSonFileHelper.Write(fileName, this);
        }

        public static TransObj DeserializeEx(byte[] data)
        {
            return JSonHelper.JSonDeserialize<TransObj>(data, false);
        }
    }
}
