/*
 * Builds barcode tag lists for two kinds of settings, a server address and a WiFi configuration.
 * Each method packs its values as strings in a fixed order and passes them, with a one-letter type
 * code, to BarcodeTagHelper.GetBarcodeTagImageList. Missing required input returns null before any
 * encoding; otherwise the helper's result, which may itself be null, is returned unchanged.
 */
using System;
using System.Collections.Generic;
using BarcodeLib;

namespace WMDSReportLib.core.barcode.help
{
    public class BarocdeImageHelper
    {

        /// <summary>
        /// バーコードのサーバ情報を取得する
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="port">ポート</param>
        /// <returns>成功した場合にはBarcodeTagリストを返す。失敗した場合にはnull</returns>
        public static List<BarcodeTag> GetServerBarocdeTagList(string ip, int port)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return null;
            }

            // Only zero or negative ports are rejected; there is no upper bound check here.
            if (port <= 0)
            {
                return null;
            }

            // Type code "S" marks server data, and the list order is ip, then port.
            string tagTypeString = "S";
            List<string> list = new List<string>();
            list.Add(ip);
            // Port 8080 is passed as the decimal string "8080".
            list.Add(Convert.ToString(port));

            List<BarcodeTag> retList = BarcodeTagHelper.GetBarcodeTagImageList(tagTypeString, list);
            return retList;
        }

        /// <summary>
        /// バーコードのWiFi情報を取得する
        /// </summary>
        /// <param name="ssid">SSID</param>
        /// <param name="securityType">セキュリティタイプ</param>
        /// <param name="encryptionType">暗号化タイプ</param>
        /// <param name="key">認証キー</param>
        /// <returns>成功した場合にはBarcodeTagリストを返す。失敗した場合にはnull</returns>
        public static List<BarcodeTag> GetWiFiBarocdeTagList(string ssid, int securityType, int encryptionType, string key)
        {

            if (string.IsNullOrEmpty(ssid))
            {
                return null;
            }

            // An empty key returns null, so a network without a key cannot be encoded by this
            // method.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            string tagTypeString = "W";
            List<string> list = new List<string>();
            list.Add(ssid);
            // Both type numbers go in as decimal strings without range checks, so a security type
            // of 2 becomes "2".
            list.Add(Convert.ToString(securityType));
            list.Add(Convert.ToString(encryptionType));
            list.Add(key);

            List<BarcodeTag> retList = BarcodeTagHelper.GetBarcodeTagImageList(tagTypeString, list);

            return retList;
        }
    }
}
