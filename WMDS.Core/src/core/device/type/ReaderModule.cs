using System;

namespace WMDS.core.device.type
{
    /// <summary>
    /// Only None is explicit, so the rest number in order: Motorola_SE955_E=1 up to HK_1013_MG=29.
    /// Insert only at the end, or stored numbers point at different modules.
    /// </summary>
    [Serializable]
    public enum ReaderModule
    {
        None = 0,//不支持
        Motorola_SE955_E,//CCD - 早期定義表，14 m
        Motorola_SE955_I,//CCD
        Motorola_SE4500,//Laser - 早期定義表，16 m
        Motorola_SE965HP,//IMG - 15 m
        Motorola_SE4500_PL4507,
        Motorola_SE4500DL_PL4507,
        Intermec_EX25,
        Motorola_SE1524,
        CL_1D_SM1,
        SR4750,
        MR4750,
        Motorola_SE965_I,
        Motorola_SE965_E,
        CL_2D_SM2,
        PL3307_SE4750,//平板2D - 8 m + 5W8.5 m Low Power Mode  		
        SE4750SR_L_2D,//2D - 8 m
        SE4850ER_IM000R,//2D - 15.2 m
        CL_2D_SM2_SDC,//2D Hardware Trigger Lock	
        N6703_2D,//2D - 10 m
        SE4770_2D,//2D - 10 m
        SM4_SDC_2D,//2D Hardware Trigger Lock
        Zebra_4750DP_2D,//Zebra 4750DP - 8 m
        SE4100_2D,//2D - 12 m
        SE5500_2D,//2D - 7 m
        SE5800_2D,
        SE4720_2D,//2D - 7 m
        SE4780_2D,
        HK_1010_MG,
        HK_1013_MG,
    }
}
