/*
 * Converts between DeviceModelID values and ints, enum names and free-form device name strings.
 * Int and enum-name lookups fall back to Unknown, and a failed name parse is logged.
 * GetName(string) uppercases the device name and tests substrings in a fixed order, so the first
 * hit wins. GetName(DeviceModelID) gives the display text. Two predicates classify models as
 * Android or as supported for general projects.
 */
using System;
using log4net;

namespace WMDS.core.device.type
{
	public class DeviceModelIDHelper
	{
		private static ILog log = LogManager.GetLogger(typeof(DeviceModelIDHelper));
		public static DeviceModelID GetType(int value)
		{
			// Scans every enum member in turn; an int that matches no member gives Unknown.
			foreach (DeviceModelID type in Enum.GetValues(typeof(DeviceModelID)))
			{
				if (value == (int)type) return type;
			}

			return DeviceModelID.Unknown;
		}

		public static DeviceModelID GetType(string name)
		{
			try
			{
				// Enum.Parse here is case-sensitive and throws on null, empty or unknown names,
				// and each of those cases is logged and returns Unknown; a numeric string such as
				// "5" parses to that value even if no member is defined for it.
				return (DeviceModelID)Enum.Parse(typeof(DeviceModelID), name);
			}
			catch (Exception ex)
			{
				log.Warn("Set DeviceModelID error!!", ex);
			}

			return DeviceModelID.Unknown;
		}

		public static DeviceModelID GetName(string name)
		{
			// Null or empty names give Unknown before any matching.
			if (string.IsNullOrEmpty(name)) return DeviceModelID.Unknown;
			
			// The tests below are substring searches in a fixed order, so the first match decides:
			// "CPT-9700A" has no "CPT9700" because of the hyphen, but it does contain "9700A" and
			// so gives _9700A, while "CENTAURUS" gives RK95.
			string filterLowerName = "";
			try
			{
				// The name is uppercased (culture-sensitive) and trimmed, so "rk95" matches the
				// "RK95" test; if this throws, the empty string is used and matches nothing,
				// giving Unknown.
				filterLowerName = name.ToUpper().Trim();
			}
			catch { }

			// CP60
			if (filterLowerName.IndexOf("CP60") >= 0) return DeviceModelID.CP60;
			// CPT-9200
			else if (filterLowerName.IndexOf("9200") >= 0) return DeviceModelID.CPT9200;
			// CP55
			else if (filterLowerName.IndexOf("CP55") >= 0) return DeviceModelID.CP55;
			// CPT-9700
			else if (filterLowerName.IndexOf("CPT9700") >= 0) return DeviceModelID.CPT9700;
			// RS30
			else if (filterLowerName.IndexOf("RS30") >= 0) return DeviceModelID.RS30;
			// BHT-1600
			else if (filterLowerName.IndexOf("BHT1600") >= 0) return DeviceModelID.BHT1600;
			// 9700A
			else if (filterLowerName.IndexOf("9700A") >= 0 || filterLowerName.IndexOf("MAGC6755_66T_M") >= 0) return DeviceModelID._9700A;
			// RS31
			else if (filterLowerName.IndexOf("RS31") >= 0) return DeviceModelID.RS31;
			// RS50
			else if (filterLowerName.IndexOf("RS50") >= 0) return DeviceModelID.RS50;
			// RK25
			else if (filterLowerName.IndexOf("RK25") >= 0) return DeviceModelID.RK25;
			else if (filterLowerName.IndexOf("RK25WO") >= 0) return  DeviceModelID.RK25;

			else if (filterLowerName.IndexOf("RS51")>=0) return DeviceModelID.RS51;
			else if (filterLowerName.IndexOf("RS51_HS")>= 0) return DeviceModelID.RS51;
			else if (filterLowerName.IndexOf("HERA51") >= 0) return DeviceModelID.Hera51;
			else if (filterLowerName.IndexOf("RK95")>=0 || filterLowerName.IndexOf("CENTAURUS") >= 0) return DeviceModelID.RK95;
			else if (filterLowerName.IndexOf("QBIT") >= 0) return DeviceModelID.QBIT;
			else if (filterLowerName.IndexOf("Q21") >= 0) return DeviceModelID.Q21;
			else if (filterLowerName.IndexOf("RS35") >= 0) return DeviceModelID.RS35;
			else if (filterLowerName.IndexOf("RK26") >= 0) return DeviceModelID.RK26;
			else if (filterLowerName.IndexOf("RS36") >= 0) return DeviceModelID.RS36;
			else if (filterLowerName.IndexOf("RS38") >= 0) return DeviceModelID.RS38;
			else if (filterLowerName.IndexOf("RK96") >= 0) return DeviceModelID.RK96;
			else if (filterLowerName.IndexOf("RS20") >= 0) return DeviceModelID.RS20;
			else return DeviceModelID.Unknown;
		}

		/// <summary>
		/// Unknown has no case and gives "Unknown". Each returned text maps back to the same model
		/// through GetName(string), e.g. "CPT9200" contains "9200" and gives CPT9200.
		/// </summary>
		public static string GetName(DeviceModelID type)
		{
			switch (type)
			{
				case DeviceModelID.CP60:
					return "CP60";
				case DeviceModelID.CPT9200:
					return "CPT9200";
				case DeviceModelID.CP55:
					return "CP55";
				case DeviceModelID.CPT9700:
					return "CPT9700";
				case DeviceModelID.RS30:
					return "RS30";
				case DeviceModelID.BHT1600:
					return "BHT1600";
				case DeviceModelID._9700A:
					return "9700A";
				case DeviceModelID.RS31:
					return "RS31";
				case DeviceModelID.RS50:
					return "RS50";
				case DeviceModelID.RK25:
					return "RK25";
				case DeviceModelID.RS51:
					return "RS51";
				case DeviceModelID.Hera51:
					return "Hera51";
				case DeviceModelID.RK95:
					return "RK95";
				case DeviceModelID.QBIT:
					return "QBIT";
				case DeviceModelID.Q21:
					return "Q21";
				case DeviceModelID.RS35:
					return "RS35";
				case DeviceModelID.RK26:
					return "RK26";
				case DeviceModelID.RS36:
					return "RS36";
				case DeviceModelID.RS38:
					return "RS38";
				case DeviceModelID.RK96:
					return "RK96";
				case DeviceModelID.RS20:
					return "RS20";
				default:
					return "Unknown";
			}
		}

		public static bool IsKnownAndroidDevice(DeviceModelID deviceModelID)
		{
			// Uses the underlying numeric order of the enum: every member whose value lies from
			// RS50 through RS20 inclusive counts as Android, so where a new member is placed in
			// the enum decides this result.
			if ((deviceModelID >= DeviceModelID.RS50) && (deviceModelID <= DeviceModelID.RS20))
				return true;
			return false;
		}

		/// <summary>
		/// Every model except Unknown and RS30 is reported as supported.
		/// </summary>
		public static bool IsSupportedGeneralProject(DeviceModelID deviceModelID)
		{
			if(deviceModelID == DeviceModelID.Unknown)
				return false;
			if (deviceModelID == DeviceModelID.RS30)
				return false;
			return true;
		}
	}
}
