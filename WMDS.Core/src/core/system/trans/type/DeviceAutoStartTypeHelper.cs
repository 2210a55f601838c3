/*
 * Converts a stored int code to DeviceAutoStartType and gives each value a label. 1 is ON, 2 is
 * OFF, and every other int is Unknown.
 */
namespace WMDS.core.system.trans.type
{
    public class DeviceAutoStartTypeHelper
    {
        public static DeviceAutoStartType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return DeviceAutoStartType.ON;
                case 2:
                    return DeviceAutoStartType.OFF;
                default:
                    return DeviceAutoStartType.Unknown;
            }
        }

        /// <summary>
        /// Each known value's label equals its member name; Unknown gets the empty string.
        /// </summary>
        public static string GetName(DeviceAutoStartType deviceAutoStartType)
        {
            switch (deviceAutoStartType)
            {
                case DeviceAutoStartType.ON:
                    return "ON";
                case DeviceAutoStartType.OFF:
                    return "OFF";
                default:
                    return "";
            }
        }
    }
}
