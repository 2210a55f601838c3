using System.Collections.Generic;

namespace WMDSReportLib.core.barcode
{
    //
    // BarcodeLabelResult
    //
    public class BarcodeLabelResult
    {
        /// <summary>
        /// TagCount
        /// </summary>
        public int TagCount { get; set; }

        /// <summary>
        /// BarcodeType
        /// </summary>
        public string BarcodeType { get; set; }

        /// <summary>
        /// BarcodeData
        /// </summary>
        public List<string> BarcodeData { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        public string Data { get; set; }

    }
}
