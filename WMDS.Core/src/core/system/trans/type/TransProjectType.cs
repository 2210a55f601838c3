/*
 * Project transfer kinds; the implicit values give MDS 0 through ADC_CheckAgent 3.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum TransProjectType
    {
        MDS = 0,
        MDS_CheckAgent,
        ADC,
        ADC_CheckAgent,
    }
}
