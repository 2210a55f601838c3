/*
 * Holds a set of a TransDevice's identifying and hardware values as string properties, plus a Temp
 * flag. Instances come from the static factory, which maps each field across from one device.
 */
using WMDS.core.setting;
using WMDS.core.system.trans.data;
namespace WMDS.core.form.manage.device_info.data
{
    public class EditDeviceInfoCache
    {
        public string DeviceCustomName { get; set; }
        public string DeviceUID { get; set; }
        public string IPAddress { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public string OSVersion { get; set; }
        public string DeviceReaderModuleString { get; set; }
        public string DeviceKeypadTypeString { get; set; }
        public bool Temp { get; set; }

        public static EditDeviceInfoCache newDeviceInfoData(TransDevice transDevice)
        {
            // A null device yields null rather than an empty cache, so callers must check the
            // result.
            if (transDevice == null)
                return null;
            // DeviceName is taken from DeviceDisplayName; every other property reads the
            // same-named TransDevice property, and Temp is always set true here.
            return new EditDeviceInfoCache()
            {
                DeviceCustomName = transDevice.DeviceCustomName,
                DeviceUID = transDevice.DeviceUID,
                IPAddress = transDevice.IPAddress,
                SerialNumber = transDevice.SerialNumber,
                DeviceName = transDevice.DeviceDisplayName,
                OSVersion = transDevice.OSVersion,
                DeviceReaderModuleString = transDevice.DeviceReaderModuleString,
                DeviceKeypadTypeString = transDevice.DeviceKeypadTypeString,
                Temp = true,
            };

        }
    }
}
