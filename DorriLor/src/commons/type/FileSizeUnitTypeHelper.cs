/*
 * Formats a byte count as text with a unit. One overload picks the largest unit that keeps the
 * number at or below 1024; the other converts to the unit named by a FileSizeUnitType. Each step
 * divides by 1024 and rounds to two decimals.
 */
using System;

namespace DorriLor.commons.type
{
    public class FileSizeUnitTypeHelper
    {
        public static String _Byte = "Byte";
        public static String _KB = "KB";
        public static String _MB = "MB";
        public static String _GB = "GB";

        public FileSizeUnitTypeHelper()
        {

        }

        private const int Limit = 1024;

        public static String ToString(long byteSize)
        {
            string size = _Byte;
            double value = Convert.ToDouble(byteSize);

            // The test is strictly greater than, so exactly 1024 bytes stays "1024 Byte". For
            // example, 1536 bytes gives 1.5 KB, and 5000000 bytes gives 4882.81 KB and then 4.77
            // MB. GB is the largest unit.
            if (value > Limit)
            {
                size = _KB;
                value = Math.Round(value / Limit, 2);
            }

            if (value > Limit)
            {
                size = _MB;
                value = Math.Round(value / Limit, 2);
            }

            if (value > Limit)
            {
                size = _GB;
                value = Math.Round(value / Limit, 2);
            }

            // Convert.ToString(double) uses the current culture, so the decimal separator follows
            // it.
            return Convert.ToString(value) + " " + size;
        }

        public static String ToString(long byteSize, FileSizeUnitType fileSizeUnitType)
        {
            string size = _Byte;
            double value = Convert.ToDouble(byteSize);

            if (fileSizeUnitType > 0)
            {
                try
                {
                    // The loop divides once per unit of the enum's integer value and rounds at
                    // every step, so small sizes can reach 0: 100 bytes divided twice gives 0.1
                    // and then 0.
                    for (int i = 0; i < (int)fileSizeUnitType; i++)
                    {
                        value = Math.Round(value / Limit, 2);
                    }
                }
                catch (Exception)
                {
                    value = 0;
                }

            }

            if (fileSizeUnitType == FileSizeUnitType.Byte)
            {
                size = _Byte;
            }
            else if (fileSizeUnitType == FileSizeUnitType.KB)
            {
                size = _KB;
            }
            else if (fileSizeUnitType == FileSizeUnitType.MB)
            {
                size = _MB;
            }
            else if (fileSizeUnitType == FileSizeUnitType.GB)
            {
                size = _GB;
            }
            else
            {
                // A value that matches none of the four named units prints with no unit after the
                // number.
                size = "";
            }

            return Convert.ToString(value) + " " + size;
        }


    }
}
