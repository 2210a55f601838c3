/*
 * Project kinds: MDS 1, ADC 2, with 0 as the unset default.
 */
using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum ProjectDescriptionType
    {
        Unknows = 0,
        MDS = 1,
        ADC = 2,
    }
}
