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
            // The workbook is written without Excel (see the Excel stand-in), so it is always there.
            return true;
        }
    }
}
