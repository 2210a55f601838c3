/*
 * Formats DateTime values with fixed custom patterns. Every public method routes through
 * ToString(dt, format), which returns "" for an unset date (DateTime.MinValue) or a failed format.
 * GetDateTimeTag gives a compact current-time stamp with only an underscore between the date and
 * time digits.
 */
using System;

namespace DorriLor.commons.help
{
    public class DateHelper
    {
        public static String ToStringYYYYMMDDHHMMSS(DateTime dt)
        {
            return ToString(dt, "yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// 返回格式2013/11/24 10:53
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static String ToStringYYYYMMDDHHMM(DateTime dt)
        {
            return ToString(dt, "yyyy/MM/dd HH:mm");
        }

        /// <summary>
        /// 返回格式2013/11/24
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static String ToStringYYYYMMDD(DateTime dt)
        {
            return ToString(dt, "yyyy/MM/dd");
        }

        public static String ToStringHHMMSS(DateTime dt)
        {
            return ToString(dt, "HH:mm:ss");
        }

        /// <summary>
        /// 返回格式00:00。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static String ToStringHHMM(DateTime dt)
        {
            return ToString(dt, "HH:mm");
        }

        /// <summary>
        /// 将DateTime转成指定格式的字符串。
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="formatString"></param>
        /// <returns></returns>
        public static String ToString(DateTime dt, String formatString)
        {
            // DateTime.MinValue counts as "no date" and yields an empty string instead of
            // formatted text.
            if (IsNullOrEmpty(dt))
            {
                return "";
            }
            else
            {
                if (StringHelper.IsNullOrEmpty(formatString))
                {
                    // A null or empty format falls back to the same pattern that
                    // ToStringYYYYMMDDHHMMSS uses.
                    formatString = "yyyy/MM/dd HH:mm:ss";
                }
                try
                {
                    // In custom formats '/' and ':' are the current culture's separators, so the
                    // output can differ between cultures. An invalid format throws
                    // FormatException, which is swallowed so that "" is returned.
                    return dt.ToString(formatString);
                }
                catch (Exception)
                {

                }
            }
            return "";
        }

        public static bool IsNullOrEmpty(DateTime dt)
        {
            // DateTime is a value type, so MinValue, which is also default(DateTime), is treated
            // as unset; no value compares below it.
            if (dt <= DateTime.MinValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// yyyyMMdd_HHmmss
        /// </summary>
        /// <returns></returns>
        public static String GetDateTimeTag()
        {
            return ToString(DateTime.Now, "yyyyMMdd_HHmmss");
        }

    }
}
