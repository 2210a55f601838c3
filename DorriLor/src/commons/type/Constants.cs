using System;

namespace DorriLor.commons.type
{
    /// <summary>
    /// 文件Size类型
    /// 
    /// NOTE：需同时更新服务器
    /// </summary>
    [Serializable]
    public enum FileSizeUnitType
    {
        /// <summary>
        /// Values follow declaration order: Byte 0, KB 1, MB 2, GB 3. The server shares them, so
        /// members may only be appended.
        /// </summary>
        Byte,

        KB, // 等于1024字节(Byte);
        MB, // 等于1024KB;
        GB  // 等于1024MB;
    }

    /// <summary>
    /// 类型
    /// 
    /// NOTE：需同时更新服务器
    /// </summary>
    [Serializable]
    public enum WiFiSecurityType
    {
        /// <summary>
        /// None 0, WPA_Personal 1, WPA2_Personal 2. Reordering would change what the server reads.
        /// </summary>
        None,

        WPA_Personal,

        WPA2_Personal,

        Undefined,
    }


    /// <summary>
    /// 类型
    /// 
    /// NOTE：需同时更新服务器
    /// </summary>
    [Serializable]
    public enum WiFiEncryptionType
    {
        /// <summary>
        /// None 0, WEP 1, TKIP 2, AES 3. Members may only be appended.
        /// </summary>
        None,

        WEP,

        /// <summary>
        /// TKIP编码过程：MIC编码-》分组-》添加三个字段:TKIP序列计数器、密钥标识、初始向量-》加密-》IEEE802.3帧-》
        /// TKIP针对WEP的漏洞进行改进，但是效率没有WEP高
        /// </summary>
        TKIP,


        /// <summary>
        /// CCMP编码与TKIP不同，报文直接和MAC头连在一起，省去了TKIP中用来加密计算MIC的过程
        /// AES是数据加密标准。加密部分：首先是“密钥编排”，将之前制订的种子密钥（TK）按标准加密算法制订出多组加密密钥（轮密钥，Round Key），而后是“输入块”。
        /// CCMP 的加密核心是 AES-128，还引入了一个新的加密操作模式：CCM 
        /// CCMP 的核心包括两个部分：计数器模式（Counter）和 CBC-MAC 发型计算公式        
        /// </summary>
        AES,

        Undefined,
    }

}
