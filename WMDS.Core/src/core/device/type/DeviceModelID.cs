using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum DeviceModelID
    {
        /// <summary>
        /// Each model has an explicit number. Several models share the same files, so the number
        /// alone does not pick the files. New models take the next free number.
        /// </summary>
        Unknown = 0,//DeviceModel {"Unknown", "CP60", "CPT9200", "CP55", "CPT9700", "RS30", "BHT1600", "9700A", "RS31", "RS50","RK25", "RS51", "Hera", "RK95", "Q-bit", "Q21", "RS35" }; 
        CP60 = 1,
        CPT9200 = 2,
        CP55 = 3,
        CPT9700 = 4,
        RS30 = 5,
        BHT1600 = 6,
        _9700A = 7,
        RS31 = 8,
        RS50 = 9,
        /// <summary>
        /// Values 10 to 13 share one file set. The branch between them is chosen from the Project
        /// Setting.
        /// </summary>
        RK25 = 10,//RK25、RS51、Hera、RK95是連結同一份檔案，分流依Project Setting為RK25(Motorola SF)、RK95(AMOD)。
        RS51 = 11,
        Hera51 = 12,
        RK95 = 13,
        QBIT = 14,
        Q21 = 15,
        RS35 = 16,
        RK26 = 17,
        RS36 = 18,
        RS38 = 19,
        RK96 = 20,
        RS20 = 21,//RS20(M43)，是连接MSL3051.但是 模组BarcodeType 为"MSM3300"
    }
}
