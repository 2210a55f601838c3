namespace DorriLor.commons.help.data.trans.array
{
    /// <summary>
    /// Deserialize reads the byte layout that Serialize writes. It returns object, so callers cast
    /// the result.
    /// </summary>
    public interface IByteArrayData
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        byte[] Serialize();

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        object Deserialize(byte[] data);
    }
}
