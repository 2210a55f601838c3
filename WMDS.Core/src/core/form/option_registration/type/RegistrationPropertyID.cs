/*
 * Explicit ids 0–6 for the registration properties, from device limit through remote-control
 * expiry.
 */
using System;

namespace WMDS.core.form.option_registration.type
{
    [Serializable]
    public enum RegistrationPropertyID
    {
        MaximumDeviceAllowed = 0,
        ServerID = 1,
        ExpiredDate = 2,
        Expired = 3,
        ActivatedDate = 4,
        ActivatedCount = 5,
        RemoteControlExpiredTime = 6,
    }
}
