using System;

namespace DorriLor.commons.help
{
    public class NumberHelper
    {
        /// <summary>
        /// 0 when the text is no whole number.
        /// </summary>
        public static int ToInt(string value)
        {
            int result;
            return Int32.TryParse(value, out result) ? result : 0;
        }
    }
}
