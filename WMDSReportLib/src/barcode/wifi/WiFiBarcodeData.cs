using DorriLor.commons.type;

namespace WMDSReportLib.core.barcode.wifi
{
    /// <summary>
    /// WiFiBarcodeData
    /// </summary>
    public class WiFiBarcodeData
    {
        /// <summary>
        /// NetworkName
        /// </summary>
        public string NetworkName { get; set; }

        /// <summary>
        /// SecurityType
        /// </summary>
        public WiFiSecurityType SecurityType { get; set; }

        /// <summary>
        /// EncryptionType
        /// </summary>
        public WiFiEncryptionType EncryptionType { get; set; }

        /// <summary>
        /// NetworkSecurityKey
        /// </summary>
        public string NetworkSecurityKey { get; set; }

        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Success
        /// </summary>
        public bool Success { get; set; }
    }
}
