using BarcodeLib;

namespace WMDSReportLib.core.barcode
{
    //
    // BarcodeLibInfo
    //
    public class BarcodeLibInfo
    {
        /// <summary>
        /// WMDS_LABEL_SERVER
        /// </summary>
        public const string WMDS_LABEL_SERVER = "S";

        /// <summary>
        /// WMDS_LABEL_WIFI
        /// </summary>
        public const string WMDS_LABEL_WIFI = "W";


    }
}
