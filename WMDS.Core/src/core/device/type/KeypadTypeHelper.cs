/*
 * Resolves a keypad layout from a device model and a numeric keypad ID, then a display name from
 * the model and layout. The string entry points first turn a free-form device name into a model
 * through DeviceModelIDHelper.GetName(string), so that substring match picks which ID table
 * applies. Each supported model has its own ID table. IDs outside it, and models without a table,
 * give KeypadType.None and "None".
 */
namespace WMDS.core.device.type
{
	public class KeypadTypeHelper
	{
		/// <summary>
		/// Example: ("CP60 device", 49) goes to CP60 and then gives Keys29.
		/// </summary>
		public static KeypadType GetType(string deviceName, int nKeypadID)
		{
			DeviceModelID deviceModelID = DeviceModelIDHelper.GetName(deviceName);
			return GetType(deviceModelID, nKeypadID);
		}

		public static KeypadType GetType(DeviceModelID type, int nKeypadID)
		{
			switch (type)
			{
				case DeviceModelID.CP60:
					// Many IDs are accepted both as n and as n + 48; here 1 and 49 both give
					// Keys29, and 2 and 50 give Keys47.
					switch (nKeypadID)
					{
						case 1:
						case 49:
							return KeypadType.Keys29;
						case 2:
						case 50:
							return KeypadType.Keys47;
					}

					return KeypadType.None;
				// CPT9200 knows only the Keys29 IDs, so 2 or 50 gives None here although CP60 maps
				// them to Keys47.
				case DeviceModelID.CPT9200:
					switch (nKeypadID)
					{
						case 1:
						case 49:
							return KeypadType.Keys29;
					}

					return KeypadType.None;
				// CP55 uses 0 and 48 for Keys29 instead of 1 and 49.
				case DeviceModelID.CP55:
					switch (nKeypadID)
					{
						case 0:
						case 48:
							return KeypadType.Keys29;
						case 2:
						case 50:
							return KeypadType.Keys47;
					}

					return KeypadType.None;
				case DeviceModelID.CPT9700:
				// Both 9700 models share one table: IDs 3–7 and their aliases 51–55.
				case DeviceModelID._9700A:
					switch (nKeypadID)
					{

						case 3:
						case 51:
							return KeypadType.Keys30;
						case 4:
						case 52:
							return KeypadType.Keys38;
						case 5:
						case 53:
							return KeypadType.Keys53_VT;
						case 6:
						case 54:
							return KeypadType.Keys53_TN5250;
						case 7:
						case 55:
							return KeypadType.Keys53_TN3270;
					}
					return KeypadType.None;
				case DeviceModelID.RK25:
				case DeviceModelID.RK26:
					// RK25 and RK26 share a table; 8 and 9 have +48 aliases, but 18 and 19 are
					// accepted only as plain values, so 66 gives None.
					switch (nKeypadID)
					{
						case 8:
						case 56:
							return KeypadType.Keys25_China;
						case 9:
						case 57:
							return KeypadType.Keys28_Eu;
						case 18: // 就均為25 Keys，僅有下面按鍵鍵面不同。
							return KeypadType.Keys25_China_Crystal;
						case 19: // 就均為28 Keys，僅有下面按鍵鍵面不同。
							return KeypadType.Keys28_Eu_Crystal;
					}
					return KeypadType.None;
				case DeviceModelID.RK95:
					// RK95 takes only the plain IDs 10–17, with no +48 aliases.
					switch (nKeypadID)
					{
						case 10:
							return KeypadType.Key28_Numeric;
						case 11:
							return KeypadType.Keys38_NumericFunction;
						case 12:
							return KeypadType.Keys52_VT;
						case 13:
							return KeypadType.Keys52_TN3270;
						case 14:
							return KeypadType.Keys52_TN5250;
						case 15:
							return KeypadType.Keys38_Numeric12Function;
						case 16:
							return KeypadType.Keys50;
						case 17:
							return KeypadType.Keys41;
					}
					return KeypadType.None;

				case DeviceModelID.RK96:
					// RK96 takes only the plain IDs 20–23.
					switch (nKeypadID)
					{
						case 20:
							return KeypadType.Keys47_RK96;
						case 21:
							return KeypadType.Keys53_RK96;
						case 22:
							return KeypadType.Keys38_RK96;
						case 23:
							return KeypadType.Keys41_RK96;
					}
					return KeypadType.None;
				default:
					// Any other model, e.g. RS50 or Unknown, gives None for every ID.
					return KeypadType.None;
			}
		}

		/// <summary>
		/// Example: ("RK25", 56) gives RK25, then Keys25_China, then "China(25 Keys)".
		/// </summary>
		public static string GetName(string deviceModelName, int keypadID)
		{
			DeviceModelID deviceModelID = DeviceModelIDHelper.GetName(deviceModelName);
			KeypadType keypadType = GetType(deviceModelID, keypadID);
			return GetName(deviceModelID, keypadType);
		}

		/// <summary>
		/// The name depends on both arguments: a layout outside the model's table gives "None",
		/// e.g. (CPT9200, Keys47) gives "None" while (CP60, Keys47) gives "Qwerty".
		/// </summary>
		public static string GetName(DeviceModelID deviceModelID, KeypadType keypadType)
		{
			switch (deviceModelID)
			{
				case DeviceModelID.CP60:
					switch (keypadType)
					{
						case KeypadType.Keys29:
							return "Alpha-Numeric";
						case KeypadType.Keys47:
							return "Qwerty";
					}

					return "None";
				case DeviceModelID.CPT9200:
					switch (keypadType)
					{
						case KeypadType.Keys29:
							return "Alpha-Numeric";
					}

					return "None";
				case DeviceModelID.CP55:
					switch (keypadType)
					{
						case KeypadType.Keys29:
							return "Alpha-Numeric";
						case KeypadType.Keys47:
							return "Qwerty";
					}

					return "None";
				case DeviceModelID.CPT9700:
				case DeviceModelID._9700A:
					// The labels for the shared 9700 table include key counts only for the 53-key
					// terminal layouts.
					switch (keypadType)
					{


						case KeypadType.Keys30:
							return "Alpha-Numeric";
						case KeypadType.Keys38:
							return "Numeric+Function";
						case KeypadType.Keys53_VT:
							return "VT(53 Keys)";
						case KeypadType.Keys53_TN5250:
							return "TN5250(53 Keys)";
						case KeypadType.Keys53_TN3270:
							return "TN3270(53 Keys)";
					}
					return "None";
				case DeviceModelID.RK25:
				case DeviceModelID.RK26:
					switch (keypadType)
					{
						case KeypadType.Keys25_China:
							return "China(25 Keys)";
						case KeypadType.Keys28_Eu:
							return "Eu(28 Keys)";
						case KeypadType.Keys25_China_Crystal:
							return "China Crystal(25 Keys)"; // RK25_Crystal
						case KeypadType.Keys28_Eu_Crystal:
							return "Eu Crystal(28 Keys)"; // RK25_Crystal
					}
					return "None";

				case DeviceModelID.RK95:
					switch (keypadType)
					{
						case KeypadType.Key28_Numeric:
							return "Numeric(28 Keys)";
						case KeypadType.Keys38_NumericFunction:
							return "Numeric+Function(38 Keys)";
						case KeypadType.Keys52_VT:
							return "VT(52 Keys)";
						case KeypadType.Keys52_TN3270:
							return "TN3270(52 Keys)";
						case KeypadType.Keys52_TN5250:
							return "TN5250(52 Keys)";
						case KeypadType.Keys38_Numeric12Function:
							return "Numeric+12Function(38 Keys)";
						case KeypadType.Keys50:
							return "50 Keys";
						case KeypadType.Keys41:
							return "41 Keys";
					}
					return "None";
				case DeviceModelID.RK96:
					switch (keypadType)
					{
						case KeypadType.Keys47_RK96:
							return "47 Keys(RK96)";
						case KeypadType.Keys53_RK96:
							return "53 Keys(RK96)";
						case KeypadType.Keys38_RK96:
							return "38 Keys(RK96)";
						case KeypadType.Keys41_RK96:
							return "41 Keys(RK96)";
					}
					return "None";
				default:
					return "None";
			}
		}
	}
}
