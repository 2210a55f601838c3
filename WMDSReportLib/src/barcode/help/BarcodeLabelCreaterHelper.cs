/*
 * Packs a list of strings into fixed-length label strings, so that long or numerous values can
 * span several labels. ToBarcodeLabelList feeds every character into the private LabelDataTable,
 * tagged with the index of its source string. The table fills chunks up to BarcodeLabelMaxLength,
 * writes RS between source strings, and writes SUB where one string continues into the next chunk.
 * Each chunk then becomes one label: SOH, a one-character type, the chunk count, the chunk's
 * index, the chunk itself, ETX, and '0' padding from GetMendString.
 */
using System;
using System.Collections.Generic;


namespace WMDSReportLib.core.barcode.help
{
    public class BarcodeLabelCreaterHelper
    {

        public static List<string> ToBarcodeLabelList(string typeString, List<string> dataList)
        {
            if (string.IsNullOrEmpty(typeString))
            {
                return null;
            }
            if (dataList == null)
            {
                return null;
            }
            // An empty dataList is not an error and yields an empty list, whereas a missing type
            // or list yields null.
            List<string> ret = new List<string>();
            if (dataList.Count == 0)
            {
                return ret;
            }


            /////////////////////////////////////////
            // DataListデータを１本化
            // ０２６００１→００２６
            // 010007→０１０００７
            // ⇒　００２６　０１０００７
            /////////////////////////////////////////
            LabelDataTable dt = new LabelDataTable();
            // dataIndex advances even for an empty string. An empty entry therefore adds no
            // characters but still causes an RS before the next non-empty string.
            int dataIndex = 0;
            foreach (string sD in dataList)
            {
                foreach (char c in sD.ToCharArray())
                {
                    dt.Add(dataIndex, c);
                }
                dataIndex++;
            }

            List<string> dataListSpl = dt.Data;
            // Data stays null when every input string is empty, so that case also ends in null.
            if (dataListSpl == null || dataListSpl.Count == 0)
            {
                return null;
            }

            ///////////////////////////////
            // BarcodeDataの生成
            ///////////////////////////////
            string barcodeSOH = BarcodeLabelInfo.SOH;
            // Only the first character of typeString is written into each label.
            string barcodeType = typeString.Substring(0, 1);
            string barcodeEtx = BarcodeLabelInfo.ETX;
            // Count and index are each encoded by BarcodeLabelInfo.GetIndexString. A null count
            // means the number of chunks cannot be encoded, and no labels are returned at all.
            string barcodeCount = BarcodeLabelInfo.GetIndexString(dataListSpl.Count);
            if (barcodeCount == null)
            {
                return null;
            }

            int labelIndex = 0;
            foreach (string sD in dataListSpl)
            {
                string barcodeIndex = BarcodeLabelInfo.GetIndexString(labelIndex);
                string barcodeMend = GetMendString(sD);
                string barcode = barcodeSOH + barcodeType + barcodeCount + barcodeIndex + sD + barcodeEtx + barcodeMend;
                ret.Add(barcode);
                labelIndex++;
            }

            return ret;
        }

        /// <summary>
        /// Returns the '0' padding that brings a chunk up to BarcodeLabelMaxLength. A chunk three
        /// characters short gets "000"; an empty chunk, or one at or over the limit, gets none.
        /// </summary>
        public static string GetMendString(string data)
        {
            string sRet = "";
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }

            int iLen = data.Length;
            // 補完処理
            if (iLen < BarcodeLabelInfo.BarcodeLabelMaxLength)
            {
                int iDiff = BarcodeLabelInfo.BarcodeLabelMaxLength - iLen;
                for (int i = 0; i < iDiff; i++)
                {
                    sRet += "0";
                }
            }

            return sRet;

        }

        /// <summary>
        /// 結果データの格納用クラス
        /// </summary>
        private class LabelDataTable
        {
            /// <summary>
            /// Source index of the last character written. It decides whether the next character
            /// continues the same value or needs an RS first.
            /// </summary>
            public int LastDataIndex = 0;

            /// <summary>
            /// データ配列を返す
            /// </summary>
            /// <returns>データ配列</returns>
            public List<string> Data { get; private set; }

            /// <summary>
            /// 文字を追加
            /// </summary>
            /// <param name="c">追加する文字</param>
            /// <returns>追加後の文字数</returns>
            public int Add(int dataIndex, char c)
            {
                // リストインスタンスの生成
                if (Data == null)
                {
                    Data = new List<string>();
                }

                int iCount = this.GetCount();
                string s = null;


                if (iCount == 0)
                {
                    // 文字列構築用のリストなし
                    this.LastDataIndex = dataIndex;
                    s = Convert.ToString(c);
                    Data.Add(s);
                    return 1;
                }

                int iIndex = iCount - 1;
                // A chunk is closed only after it reaches the limit, and its trailing SUB or RS is
                // added then, so a finished chunk can exceed BarcodeLabelMaxLength by that
                // separator. Example with a limit of 2: "ABC" gives "AB"+SUB and "C", and
                // ["AB","C"] gives "AB"+RS and "C".
                if (Data[iIndex].Length >= BarcodeLabelInfo.BarcodeLabelMaxLength)
                {
                    // 文字列構築用のリストあり　⇒　文字列長超過
                    if (dataIndex == this.LastDataIndex)
                    {
                        // 構築途中のデータ
                        Data[iIndex] = Data[iIndex] + BarcodeLabelInfo.SUB;
                    }
                    else
                    {
                        // 次のデータ
                        Data[iIndex] = Data[iIndex] + BarcodeLabelInfo.RS;
                        this.LastDataIndex = dataIndex;
                    }
                    s = Convert.ToString(c);
                    Data.Add(s);
                    return 1;
                }

                //バーコードデータ種別作成
                if (dataIndex == this.LastDataIndex)
                {
                    Data[iIndex] += Convert.ToString(c);
                }
                else
                {
                    // Inside an open chunk the RS goes straight before the new value's first
                    // character.
                    Data[iIndex] += BarcodeLabelInfo.RS;
                    Data[iIndex] += Convert.ToString(c);
                    this.LastDataIndex = dataIndex;
                }
                return Data[iIndex].Length;
            }

            /// <summary>
            /// データ配列の件数を返す
            /// </summary>
            /// <returns>データ配列の件数</returns>
            public int GetCount()
            {
                if (Data == null)
                {
                    return 0;
                }
                return Data.Count;
            }

            /// <summary>
            /// すべての文字列を破棄する
            /// </summary>
            public void Clear()
            {
                if (Data == null)
                {
                    return;
                }
                Data.Clear();
            }
        }

    }
}
