/*
 * Recognises and decodes the label strings built by BarcodeLabelCreaterHelper, including several
 * labels read back to back as one string. IsWMDSBarcodeLabel looks for SOH and ETX and validates
 * the type, count and index characters after the first SOH. ReadBarcodeData cuts the text at its
 * last ETX and splits it into pieces, then stores each piece's payload in the slot given by its
 * index character. ToValueData joins the slots in index order and splits them back into values at
 * RS, dropping SUB. A single malformed piece makes the whole read return null.
 */
using System;
using System.Collections.Generic;

namespace WMDSReportLib.core.barcode.help
{
    public class BarcodeLabelReaderHelper
    {

        /// <summary>
        /// Only the first SOH is examined, and ETX only has to appear somewhere in the string, even
        /// before SOH.
        /// </summary>
        public static bool IsWMDSBarcodeLabel(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }

            // Sohを判定し、以下の情報比較文字列を取得する
            // Type : 文字列の種別
            // Count : バーコードの数
            // Index : バーコードの配列index
            int index = data.IndexOf(BarcodeLabelInfo.SOH);
            if (index < 0)
            {
                return false;
            }

            if (data.IndexOf(BarcodeLabelInfo.ETX) < 0)
            {
                return false;
            }

            // SOH判定
            index = index + BarcodeLabelInfo.SOH.Length;
            // If SOH is too near the end of the string, the label is not valid.
            if (data.Length < index + 3)
            {
                return false;
            }
            if (!BarcodeLabelInfo.IsTypeValue(data.Substring(index, 1)))
            {
                return false;
            }

            // Barcode Count 判定
            index = index + 1;
            if (!BarcodeLabelInfo.IsConutValue(data.Substring(index, 1)))
            {
                return false;
            }

            // Barcode Index 判定
            index = index + 1;
            if (!BarcodeLabelInfo.IsIndexValue(data.Substring(index, 1)))
            {
                return false;
            }

            // IsのBarcode印刷データと判定

            return true;
        }


        public static BarcodeLabelResult ReadBarcodeData(string inData)
        {

            if (!IsWMDSBarcodeLabel(inData))
            {
                return null;
            }

            // Anything after the last ETX, such as the final label's '0' padding, is discarded,
            // and result.Data keeps the text up to that point.
            int etxIndex = inData.LastIndexOf(BarcodeLabelInfo.ETX);
            if (etxIndex < 0)
            {
                return null;
            }

            inData = inData.Substring(0, etxIndex);

            // バーコードデータを分離
            string[] spDatas = ToSplitStringList(inData);
            if (spDatas == null || spDatas.Length == 0)
            {
                return null;
            }

            BarcodeLabelResult result = new BarcodeLabelResult();
            result.Data = inData;
            result.BarcodeData = null;

            // The slot array is sized by the number of pieces, not by the count character. A piece
            // whose index falls past the end throws inside the try, and the read returns null.
            int count = spDatas.Length;
            string[] tmpValuses = new string[count];
            for (int i = 0; i < count; i++)
            {
                tmpValuses[i] = "";
            }

            // バーコードごとに、データを格納する
            foreach (string s in spDatas)
            {

                // Barcode Data Length判定
                if (s.Length == 0)
                {
                    return null;
                }

                // Sohを判定し、以下の情報を取得する
                // Type : 文字列の種別
                // Count : バーコードの数
                // Index : バーコードの配列index
                // Value : バーコードの値
                int index = s.IndexOf(BarcodeLabelInfo.SOH);
                if (index < 0)
                {
                    return null;
                }

                // SOH無視
                index = index + BarcodeLabelInfo.SOH.Length;

                // 情報取得
                try
                {
                    // Substring throws when the piece has fewer than three characters after SOH,
                    // and the catch turns that into null. With exactly three characters, the value
                    // is empty and is rejected below.
                    string type = s.Substring(index, 1);

                    // Barcode Count 取得
                    int tagCount = BarcodeLabelInfo.GetIndexInt(s.Substring(index + 1, 1));
                    if (tagCount < 0)
                    {
                        return null;
                    }

                    // Barcode Index 取得
                    int tagIndex = BarcodeLabelInfo.GetIndexInt(s.Substring(index + 2, 1));
                    if (tagIndex < 0)
                    {
                        return null;
                    }

                    // Barcode Value 取得
                    string tagValue = s.Substring(index + 3);
                    if (string.IsNullOrEmpty(tagValue))
                    {
                        return null;
                    }

                    // Type and TagCount are overwritten by every piece, so the result holds the
                    // last piece's values. A repeated index overwrites the earlier payload.
                    result.BarcodeType = type;
                    result.TagCount = tagCount;
                    tmpValuses[tagIndex] = tagValue;

                }
                catch (Exception)
                {
                    return null;
                }

                // BarcodeData is rebuilt after each piece, so only the build after the final piece
                // reaches the caller.
                result.BarcodeData = ToValueData(tmpValuses);

            }

            return result;
        }


        /// <summary>
        /// バーコード分割
        /// </summary>
        /// <param name="data">分割するバーコードデータ</param>
        /// <returns>成功した場合には、分割データ</returns>
        private static string[] ToSplitStringList(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            string[] ret = null;
            try
            {
                // Every character of ETX acts as a separator. Pieces that are empty or consist
                // only of '0's, the padding between labels, are dropped below.
                char[] chars = BarcodeLabelInfo.ETX.ToCharArray();
                ret = data.Split(chars);
            }
            catch (Exception)
            {
                return null;
            }

            if (ret != null)
            {
                List<string> list = new List<string>();
                foreach (string tmp in ret)
                {
                    if (!string.IsNullOrEmpty(tmp) && !IsEmpty(tmp))
                    {
                        list.Add(tmp);
                    }
                }
                return list.ToArray();
            }           
            return null;
        }

        /// <summary>
        /// True when the string consists only of '0' characters.
        /// </summary>
        private static bool IsEmpty(string data)
        {
            if (string.IsNullOrEmpty(data.Replace("0", "")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// バーコードデータ値
        /// </summary>
        /// <param name="inDataList">バーコードデータ配列</param>
        /// <returns>成功した場合には、バーコードデータ値配列</returns>
        private static List<string> ToValueData(string[] inDataList)
        {
            if (inDataList == null || inDataList.Length == 0)
            {
                return null;
            }
            List<string> list = new List<string>();
            string value = "";

            // Convert.ToChar requires RS and SUB to be one-character strings and throws otherwise.
            char rs = Convert.ToChar(BarcodeLabelInfo.RS);
            char sub = Convert.ToChar(BarcodeLabelInfo.SUB);

            // Unfilled slots are empty strings, so gaps contribute nothing. RS ends a value and
            // SUB is skipped, so slots "AB"+SUB and "C" give the single value "ABC".
            foreach (String s in inDataList)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    char c = s[i];
                    if (c == rs)
                    {
                        list.Add(value);
                        value = "";
                    }
                    else if (c == sub)
                    {
                        continue;
                    }
                    else
                    {
                        value += Convert.ToString(c);
                    }
                }
            }

            // The last value has no trailing RS and is added here unless it is empty. Empty values
            // between two RS characters were already added in the loop.
            if (!string.IsNullOrEmpty(value))
            {
                list.Add(value);
                value = "";
            }

            return list;
        }


    }
}
