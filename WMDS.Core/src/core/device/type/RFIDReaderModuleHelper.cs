/*
 * Maps an RFID reader ID to RFIDReaderModule and to a name. Only 1 and 49 mean RFID; every other
 * value means None, shown as "None".
 */
using log4net;

namespace WMDS.core.device.type
{
	public class RFIDReaderModuleHelper
	{
		public static RFIDReaderModule fromValue(int rfidReaderID)
		{
			if (rfidReaderID == 1 || rfidReaderID == 49)
				return RFIDReaderModule.RFID;
			else
				return RFIDReaderModule.None;
		}

		public static string GetName(int rfidReaderID)
		{
			return GetName(fromValue(rfidReaderID));
		}

		public static string GetName(RFIDReaderModule rfidReaderModule)
		{
			if(rfidReaderModule == RFIDReaderModule.RFID)
				return "RFID";
			else
				return "None"; ;
		}
	}
}
