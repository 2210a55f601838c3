/*
 * Converts device UID type ints and enum names to DeviceUIDType and back to display names. An
 * unmatched int, an unparsable name or an unlisted type gives None or "None".
 */
using System;

namespace WMDS.core.device.type
{
	public class DeviceUIDTypeHelper
	{
		public static DeviceUIDType GetType(int value)
		{
			switch (value)
			{
				
				case (int)DeviceUIDType.MacAddress: return DeviceUIDType.MacAddress;
				case (int)DeviceUIDType.IMEI: return DeviceUIDType.IMEI;
				case (int)DeviceUIDType.SN: return DeviceUIDType.SN;
				case (int)DeviceUIDType.System: return DeviceUIDType.System;
			}

			return DeviceUIDType.None;
		}

		public static DeviceUIDType GetType(string name)
		{
			try
			{
				return (DeviceUIDType)Enum.Parse(typeof(DeviceUIDType), name);
			}
			catch
			{
			}

			return DeviceUIDType.None;
		}

		public static string GetName(DeviceUIDType type)
		{
			switch (type)
			{
				case DeviceUIDType.MacAddress: return "MacAddress";
				case DeviceUIDType.IMEI: return "IMEI";
				case DeviceUIDType.SN: return "SN";
				case DeviceUIDType.System: return "System";
			}

			return "None";
		}
	}
}
