using System.Collections.Generic;

namespace DorriLor.commons.help.data.trans.list
{
    /// <summary>
    /// List counterpart of IByteArrayData: each list entry is its own byte[], and Deserialize takes
    /// the list shape that Serialize returns.
    /// </summary>
    public interface IByteArrayListData
    {
        int SerializeLength { get; set; }

        /// <summary>
        /// 序列化
        /// NOTE：应用List&lt;byte[]&gt;做序列化时，每个byte[]的长度跑长，否则会出现溢出异常！
        /// 如果单个key的byte[]长度较长，可以根据List&lt;byte[]&gt;的index指定不同的长度
        /// </summary>
        /// <returns></returns>
        List<byte[]> Serialize();

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        object Deserialize(List<byte[]> data);
    }
}
