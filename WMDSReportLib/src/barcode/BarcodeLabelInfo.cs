/*
 * Holds the delimiter strings and size settings shared by barcode labels, and maps between
 * single-character codes and their positions. Index and count codes use the 36 digits and
 * uppercase letters, so position 0 is "0" and position 35 is "Z". Type codes use only the 26
 * letters. The lookup and validation methods all work against these two alphabets and keep no
 * other state.
 */
using System;

namespace WMDSReportLib.core.barcode
{
    //
    // BarcodeLabelInfo
    //
    public class BarcodeLabelInfo
    {
        /// <summary>
        /// SOH
        /// </summary>
        public static string SOH = "##";

        /// <summary>
        /// ETX
        /// </summary>
        public static string ETX = "^^";

        /// <summary>
        /// RS
        /// </summary>
        public static string RS = "#";

        /// <summary>
        /// SUB
        /// </summary>
        public static string SUB = ";";

        /// <summary>
        /// Barcode Label Max Length
        /// </summary>
        public static int BarcodeLabelMaxLength = 18;

        private static string _INDEX_DATA = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        private static string _TYPE_DATA = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public const int Barcode_Width = 500;
        public const int Barcode_Height = 90;
        public const bool Barcode_IncludeLabel = false;

        #region Public

        /// <summary>
        /// Returns the character at the given position; for example, 10 gives "A". A negative index
        /// or one above 35 makes Substring throw, and the catch turns that into a null result.
        /// </summary>
        public static string GetIndexString(int index)
        {
            try
            {
                return _INDEX_DATA.Substring(index, 1);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Reverses GetIndexString, so "A" gives 10. Null, empty or multi-character input returns
        /// -1, and so does any character outside the alphabet, lowercase letters included.
        /// </summary>
        public static int GetIndexInt(string indexString)
        {
            int index = -1;
            if(string.IsNullOrEmpty(indexString))
            {
                return index;
            }

            if(indexString.Length != 1)
            {
                return index;
            }


            try
            {
                index = _INDEX_DATA.IndexOf(indexString);
                return index;
            }
            catch 
            {
            }


            return index;
        }

        #endregion

        public static bool IsTypeValue(string s)
        {
            return IsLegalValue(_TYPE_DATA, s);
        }

        public static bool IsConutValue(string s)
        {
            return IsLegalValue(_INDEX_DATA, s);
        }

        public static bool IsIndexValue(string s)
        {
            return IsLegalValue(_INDEX_DATA, s);
        }

        /// <summary>
        /// IndexOf matches s as a substring of the alphabet, so a run of consecutive characters
        /// such as "AB" passes as well as a single one. Null or empty input is rejected.
        /// </summary>
        private static bool IsLegalValue(string data, string s)
        {
            if(string.IsNullOrEmpty(s))
            {
                return false;
            }

            if(string.IsNullOrEmpty(data))
            {
                return false;
            }

            if(data.IndexOf(s) >= 0)
            {
                return true;
            }

            return false;
        }
    }
}
