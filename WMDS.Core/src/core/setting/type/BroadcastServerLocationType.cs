/*
 * Broadcast location choice; the implicit value gives CustomLocation 1.
 */
using System;

namespace WMDS.core.setting.type
{
    [Serializable]
    public enum BroadcastServerLocationType
    {
        DefaultLocation = 0,
        CustomLocation,
    }
}
