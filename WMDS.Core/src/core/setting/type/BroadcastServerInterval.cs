/*
 * Broadcast intervals whose values are seconds, so minute_2 is 120 and second_30 is 30.
 */
using System;

namespace WMDS.core.setting.type
{
    [Serializable]
    public enum BroadcastServerInterval
    {
        second_10 = 10,
        second_20 = 20,
        second_30 = 30,
        second_40 = 40,
        second_50 = 50,
        minute_1 = 60,
        minute_2 = 120,
        minute_3 = 180,
    }
}
