using System;

namespace WMDSReportLib.core.help
{
    //
    // WMDSReportHelper
    //
    public class WMDSReportHelper
    {
        /// <summary>
        /// Excel is exists
        /// </summary>
        public static bool ExcelExists()
        {
            // This checks only that the Excel ProgID is registered. It does not start Excel.
            if (Type.GetTypeFromProgID("Excel.Application") ==  null)
            {
                return false;
            }

            return true;
        }
    }
}
