using BarcodeLib;
using System.Drawing;

namespace WMDSReportLib.core.barcode
{
    //
    // BarcodeTag
    //
    public class BarcodeTag 
    {
        /// <summary>
        /// TagCount
        /// </summary>
        public int TagCount { get; set; }

        /// <summary>
        /// TagIndex
        /// </summary>
        public int TagIndex { get; set; }

        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// BarcodeType
        /// </summary>
        public BarcodeLib.TYPE BarcodeType { get; set; }

        /// <summary>
        /// Barcode Image
        /// </summary>
        public Image BarcodeImage { get; set; }

        /// <summary>
        /// IncludeLabel
        /// </summary>
        public bool IncludeLabel { get; set; }
    }
}
