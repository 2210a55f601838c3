/*
 * Maps device OS type ints and names to DeviceOSType and display names, and builds device labels.
 * The label builders prefer a custom name stored for the device UID and read through
 * TaskDeviceInfoManagerDAO. They join it to the device name and append the OS name and version in
 * parentheses. Int overloads go through GetType, so unknown ints become Unknown before any
 * comparison.
 */
using System;
using log4net;
using WMDS.core.data.dao.manager;

namespace WMDS.core.device.type
{
	public class DeviceOSTypeHelper
	{
		private static ILog log = LogManager.GetLogger(typeof(DeviceOSTypeHelper));
		public static DeviceOSType GetType(int value)
		{
			// Only CE, WEH and Android map; any other int, including the value of Unknown itself,
			// gives Unknown.
			switch (value)
			{
				case (int)DeviceOSType.CE: return DeviceOSType.CE;
				case (int)DeviceOSType.WEH: return DeviceOSType.WEH;
				case (int)DeviceOSType.Android: return DeviceOSType.Android;
			}

			return DeviceOSType.Unknown;
		}

		public static DeviceOSType GetType(string name)
		{
			try
			{
				// A failed parse is logged and gives Unknown.
				return (DeviceOSType)Enum.Parse(typeof(DeviceOSType), name);
			}
			catch (Exception ex)
			{
				log.Warn("Set DeviceOSType error", ex);
			}

			return DeviceOSType.Unknown;
		}

		public static string GetName(int value)
		{
			return GetName(GetType(value));
		}

		public static string GetName(DeviceOSType type)
		{
			switch (type)
			{
				case DeviceOSType.WEH: return "WEH";
				case DeviceOSType.CE: return "CE";
				case DeviceOSType.Android: return "Android";
				// Unknown and any other unlisted type give an empty name, which the label builders
				// then show as "()" or with the version alone.
				default: return "";
			}
		}

		public static string getDeviceDisplayString(string deviceUID, string deviceName, string deviceCustomName, DeviceOSType deviceOSType, string deviceOSVerion)
		{
			string strName = "";

			if (!string.IsNullOrEmpty(deviceUID))
			{
				// When a stored record exists, its EditDeviceCustomName replaces the passed-in
				// custom name even if the stored one is empty.
				WMDS.core.data.obj.TaskDeviceInfo obj = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(deviceUID);
				if(obj != null)
				{
					deviceCustomName = obj.EditDeviceCustomName;//自訂名稱
				}
			}

			if (!string.IsNullOrEmpty(deviceCustomName))
			{
				strName += deviceCustomName;
			}

			if (!string.IsNullOrEmpty(deviceName))
			{
				if (!string.IsNullOrEmpty(strName))
				{
					strName += "-";
				}

				strName += deviceName;
			}

			// Example: custom "Line1", name "RK95", Android, "7.1" gives "Line1-RK95(Android
			// 7.1)"; with both names empty it gives "(Android 7.1)".
			strName += "(" + getDeviceOSNameWithVersion(deviceOSType, deviceOSVerion) + ")";
			return strName;
		}

		public static string getDeviceDisplayStringForReport(string deviceUID, string deviceName, string deviceCustomName, DeviceOSType deviceOSType, string deviceOSVerion)
		{
			string strName = "";

			if (!string.IsNullOrEmpty(deviceUID))
			{
				WMDS.core.data.obj.TaskDeviceInfo obj = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(deviceUID);
				if (obj != null)
				{
					deviceCustomName = obj.EditDeviceCustomName;//自訂名稱
				}
			}

			if (!string.IsNullOrEmpty(deviceCustomName))
			{
				strName += deviceCustomName;
			}

			if (!string.IsNullOrEmpty(deviceName))
			{
				if (!string.IsNullOrEmpty(strName))
				{
					// The only difference from getDeviceDisplayString is this "\n-" separator,
					// which puts the device name on its own line in reports.
					strName += "\n-";
				}

				strName += deviceName;
			}

			strName += "(" + getDeviceOSNameWithVersion(deviceOSType, deviceOSVerion) + ")";
			return strName;
		}

		public static string getDeviceOSNameWithVersion(DeviceOSType deviceOSType, string deviceOSVerion)
		{
			string osName = GetName(deviceOSType);
			if (!string.IsNullOrEmpty(deviceOSVerion))
			{
				// With an empty OS name the result starts with a space, e.g. Unknown with "6.0"
				// gives " 6.0".
				osName = osName + " " + deviceOSVerion;
			}

			return osName;
		}

		public static string getAndroidVersionKey(string deviceOSVerion)
		{
			if (string.IsNullOrEmpty(deviceOSVerion)) return "";
			
			// Only prefixes are tested: "7.1.2" gives "7", "6.0" gives "6", "4.4.2" gives "4.4.2",
			// and anything else, such as "8.0" or "4.4.4", gives "".
			if (deviceOSVerion.StartsWith("7.")) return "7";
			else if (deviceOSVerion.StartsWith("6.")) return "6";
			else if (deviceOSVerion.StartsWith("4.4.2")) return "4.4.2";
			else return ""; 
		}

		public static bool IsAndroid(int deviceOSType)
		{
			return IsAndroid(GetType(deviceOSType));
		}
		public static bool IsAndroid(DeviceOSType deviceOSType)
		{
			if ((deviceOSType == DeviceOSType.Android))
				return true;
			return false;
		}

		public static bool IsWindows(int deviceOSType)
		{
			return IsWindows(GetType(deviceOSType));
		}
		public static bool IsWindows(DeviceOSType deviceOSType)
		{
			if ((deviceOSType == DeviceOSType.CE) ||
				(deviceOSType == DeviceOSType.WEH))
				return true;
			return false;
		}

		/// <summary>
		/// The int is converted first, so an unmatched int equals Unknown here.
		/// </summary>
		public static bool IsSameOSType(int deviceOSType1, DeviceOSType deviceOSType2)
		{
			if (GetType(deviceOSType1) == deviceOSType2)
				return true;
			return false;
		}

	}
}
