/*
 * Turns barcode reader IDs and enum names into ReaderModule values, and those values into display
 * names. GetName(int, bool) chains the ID lookup and the name lookup. Its bool selects a reduced
 * Valderia naming that shows only two generic imager names. Unmatched IDs and names that fail to
 * parse give ReaderModule.None, which is named "None".
 */
using System;
using log4net;

namespace WMDS.core.device.type
{
	public class ReaderModuleHelper
	{
		private static ILog log = LogManager.GetLogger(typeof(ReaderModuleHelper));
		
		public static ReaderModule GetType(int readerID)
		{
			// IDs 0–9 are also accepted as the value plus 48 (48–57). IDs 10–29 have two aliases,
			// mostly the value plus 55 and plus 87, e.g. 10, 65 and 97 all give SR4750. For 27 and
			// 28 the aliases are swapped: 27 takes 83 and 115, and 28 takes 82 and 114.
			switch (readerID)
			{
				// 0 and 48 give None explicitly, the same result as an unmatched ID.
				case 0:
				case 48:
					return ReaderModule.None;
				case 1:
				case 49:
					return ReaderModule.Motorola_SE955_E;
				case 2:
				case 50:
					return ReaderModule.Motorola_SE955_I;
				case 3:
				case 51:
					return ReaderModule.Motorola_SE4500;
				case 4:
				case 52:
					return ReaderModule.Motorola_SE965HP;
				case 5:
				case 53:
					return ReaderModule.Motorola_SE4500_PL4507;
				case 6:
				case 54:
					return ReaderModule.Motorola_SE4500DL_PL4507;
				case 7:
				case 55:
					return ReaderModule.Intermec_EX25;
				case 8:
				case 56:
					return ReaderModule.Motorola_SE1524;
				case 9:
				case 57:
					return ReaderModule.CL_1D_SM1;

				case 10:
				case 65:
				case 97:
					return ReaderModule.SR4750;
				case 11:
				case 66:
				case 98:
					return ReaderModule.MR4750;
				case 12:
				case 67:
				case 99:
					return ReaderModule.Motorola_SE965_I;
				case 13:
				case 68:
				case 100:
					return ReaderModule.Motorola_SE965_E;

				case 14:
				case 69:
				case 101:
					return ReaderModule.CL_2D_SM2;
				case 15:
				case 70:
				case 102:
					return ReaderModule.PL3307_SE4750;
				case 16:
				case 71:
				case 103:
					return ReaderModule.SE4750SR_L_2D;
				case 17:
				case 72:
				case 104:
					return ReaderModule.SE4850ER_IM000R;
				case 18:
				case 73:
				case 105:
					return ReaderModule.CL_2D_SM2_SDC;
				case 19:
				case 74:
				case 106:
					return ReaderModule.N6703_2D;
				case 20:
				case 75:
				case 107:
					return ReaderModule.SE4770_2D;
				case 21:
				case 76:
				case 108:
					return ReaderModule.SM4_SDC_2D;
				case 22:
				case 77:
				case 109:
					return ReaderModule.Zebra_4750DP_2D;
				case 23:
				case 78:
				case 110:
					return ReaderModule.SE4100_2D;
				case 24:
				case 79:
				case 111:
					return ReaderModule.SE5500_2D;
				case 25:
				case 80:
				case 112:
					return ReaderModule.SE5800_2D;
				case 26:
				case 81:
				case 113:
					return ReaderModule.SE4720_2D;
				case 27:
				case 83:
				case 115:
					return ReaderModule.SE4780_2D;
				case 28:
				case 82:
				case 114:
					return ReaderModule.HK_1010_MG;
				case 29:
				case 84:
				case 116:
					return ReaderModule.HK_1013_MG;
			}

			return ReaderModule.None;
		}

		public static ReaderModule GetType(string name)
		{
			try
			{
				// Enum.Parse is case-sensitive; a numeric string parses to that value even when no
				// member is defined for it.
				return (ReaderModule)Enum.Parse(typeof(ReaderModule), name);
			}
			catch (Exception ex)
			{
				// Failures here are logged under this class's logger with the message text "Set
				// ProjectDescriptionType error".
				log.Warn("Set ProjectDescriptionType error", ex);
			}

			return ReaderModule.None;
		}

		/// <summary>
		/// Example: (51, false) gives Motorola_SE4500 and "2D Reader (SE4500)", (51, true) gives
		/// "2D Imager", and (1, true) gives "None".
		/// </summary>
		public static string GetName(int readerID, bool isValderiaProject)
		{
			return GetName(GetType(readerID), isValderiaProject);
		}

		/// <summary>
		/// Valderia projects show only two generic imager names, and every other module shows "None"
		/// there.
		/// </summary>
		public static string GetName(ReaderModule readerModule, bool isValderiaProject)
		{
			// In Valderia mode a recognised module other than the two listed still shows "None".
			if (isValderiaProject)
			{
				switch (readerModule)
				{
					case ReaderModule.Motorola_SE4500:
						return "2D Imager";
					case ReaderModule.PL3307_SE4750:
						return "2D-H Imager";
					default:
						return "None";
				}
			}

			// Unlike the helpers for keypads, OS types and projects, names here give the reader's
			// dimension (1D or 2D) before the module code.
			switch (readerModule)
			{
				case ReaderModule.Motorola_SE955_E: return "1D Reader (SE955)";
				case ReaderModule.Motorola_SE955_I: return "1D Reader (SE955I)";
				case ReaderModule.Motorola_SE4500: return "2D Reader (SE4500)";
				case ReaderModule.Motorola_SE965HP: return "1D Reader (SE965)";
				case ReaderModule.Motorola_SE4500_PL4507: return "2D Reader (SE4500+PL4507)";
				case ReaderModule.Motorola_SE4500DL_PL4507: return "2D Reader (SE4500DL+PL4507)";
				case ReaderModule.Intermec_EX25: return "2D Reader (EX25)";
				// SE1524 shares the display text of Motorola_SE4500, so the two cannot be told
				// apart by name alone.
				case ReaderModule.Motorola_SE1524: return "2D Reader (SE4500)";
				case ReaderModule.CL_1D_SM1: return "1D Reader (SM1)";

				case ReaderModule.SR4750: return "2D Reader (SR4750)";
				case ReaderModule.MR4750: return "2D Reader (MR4750)";
				case ReaderModule.Motorola_SE965_I: return "2D Reader (SE965I)";
				case ReaderModule.Motorola_SE965_E: return "2D Reader (SE965E)";

				case ReaderModule.CL_2D_SM2: return "2D Reader (SM2)";
				case ReaderModule.PL3307_SE4750: return "2D Reader (SE4750)";
				case ReaderModule.SE4750SR_L_2D: return "2D Reader (SE4750SR L)";
				case ReaderModule.SE4850ER_IM000R: return "2D Reader (SE4850ER)";
				case ReaderModule.CL_2D_SM2_SDC: return "2D Reader (SM2+SDC)";
				case ReaderModule.N6703_2D: return "2D Reader (N6703)";
				case ReaderModule.SE4770_2D: return "2D Reader (SE4770)";
				case ReaderModule.SM4_SDC_2D: return "2D Reader (SM4)";
				case ReaderModule.Zebra_4750DP_2D: return "2D Reader (4750DP)";
				case ReaderModule.SE4100_2D: return "2D Reader (SE4100)";
				case ReaderModule.SE5500_2D: return "2D Reader (SE5500)";
				case ReaderModule.SE5800_2D: return "2D Reader (SE5800)";
				case ReaderModule.SE4720_2D: return "2D Reader (SE4720)";
				case ReaderModule.SE4780_2D: return "2D Reader (SE4780)";
				case ReaderModule.HK_1010_MG: return "2D Reader (HK_1010_MG)";
				case ReaderModule.HK_1013_MG: return "2D Reader (HK_1013_MG)";

				default:
					// None and any member without a case show "None".
					return "None";
			}
		}
	}
}
