using System;

namespace DorriLor.commons.help
{
    public class StringHelper
    {
        public static bool IsNullOrEmpty(string value)
        {
            return String.IsNullOrEmpty(value);
        }

        public static bool IsNullOrEmpty(string[] values)
        {
            return values == null || values.Length <= 0;
        }

        /// <summary>
        /// Text that may be missing (for example from a language file) becomes "".
        /// </summary>
        public static string ToString(object value)
        {
            return value == null ? "" : value.ToString();
        }

        public static string ToString(string value, string defaultValue)
        {
            return String.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static string Format(string format, params object[] args)
        {
            return String.Format(format, args);
        }

        public static bool Equals(string a, string b)
        {
            return String.Equals(a, b);
        }

        /// <summary>
        /// A number as fixed-width text, so that the text order is the number order.
        /// </summary>
        public static string ToStringLite(int value, int length)
        {
            return value.ToString().PadLeft(length, '0');
        }
    }
}
