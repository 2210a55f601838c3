/*
 * Turns a scanned label string into Wi-Fi settings by parsing it with BarcodeLabelReaderHelper and
 * then reading the field list by fixed position. The result is null only when parsing fails.
 * Otherwise a WiFiBarcodeData carrying the raw data is returned, and Success tells whether the
 * fields were read.
 */
using System;
using WMDSReportLib.core.barcode.help;
using DorriLor.commons.type;

namespace WMDSReportLib.core.barcode.wifi
{
    //
    // WiFiBarcodeDataHelper
    //
    public class WiFiBarcodeDataHelper
    {
        /// <summary>
        /// Barcode data to WiFiBarcodeData
        /// </summary>
        public static WiFiBarcodeData ToWiFiBarcodeData(string data)
        {
            var brData = BarcodeLabelReaderHelper.ReadBarcodeData(data);
            if(brData == null)
            {
                return null;
            }


            var wifiBarCodeData = new WiFiBarcodeData();
            wifiBarCodeData.Barcode = brData.Data;
            // Success starts false and is set to true once all four fields are read.
            wifiBarCodeData.Success = false;

            // A label of any type other than "W" comes back with only Barcode set.
            if(brData.BarcodeType != BarcodeLibInfo.WMDS_LABEL_WIFI)
            {
                return wifiBarCodeData;
            }

            var sl = brData.BarcodeData;
            if(sl == null || sl.Count == 0)
            {
                return wifiBarCodeData;
            }

            // Fields are read in the order name, security type, encryption type, key. If the list
            // is shorter than four, the indexer throws, and the catch keeps any fields already set
            // while Success stays false.
            try
            {
                wifiBarCodeData.NetworkName = sl[0];
                wifiBarCodeData.SecurityType = WiFiSecurityTypeHelper.ToWiFiSecurityType(sl[1]);
                wifiBarCodeData.EncryptionType = WiFiEncryptionTypeHelper.ToWiFiEncryptionType(sl[2]);
                wifiBarCodeData.NetworkSecurityKey = sl[3];
                wifiBarCodeData.Success = true;
            }
            catch (Exception)
            {
            }


            return wifiBarCodeData;
        }

    }
}
