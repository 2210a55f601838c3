/*
 * Maps stored int codes 1 to 6 to DeviceStatusType, with any other value giving Unknown. It also
 * decides from a TransDevice whether that device counts as waiting.
 */
using WMDS.core.system.trans.data;

namespace WMDS.core.system.trans.type
{
    public class DeviceStatusTypeHelper
    {
        public static DeviceStatusType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return DeviceStatusType.Receiving;
                case 2:
                    return DeviceStatusType.Deploying;
                case 3:
                    return DeviceStatusType.ADC;
                case 4:
                    return DeviceStatusType.ADCDeployFinish;
                case 5:
                    return DeviceStatusType.ADCDeployStatus;
                case 6:
                    return DeviceStatusType.RemoteDesktopStatus;
                default:
                    return DeviceStatusType.Unknown;
            }
        }

        /// <summary>
        /// Returns false for a null device or when WaitDeploying is set, and true otherwise. Only
        /// WaitDeploying is read, not the device's status code.
        /// </summary>
        public static bool IsWaitStatus(TransDevice type)
        {
            if (type == null) return false;
            if (type.WaitDeploying) return false;
            return true;
        }
    }
}
