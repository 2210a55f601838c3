/*
 * Converts between text and bytes with UTF-8, and returns null when a conversion throws. Unlike
 * the ASCII and Unicode helpers, GetEncodingString keeps '\0' characters.
 */
using System;
using System.Text;

namespace DorriLor.commons.help.data.encoding
{
    public class EncodingSystemHelper
    {
        public static String GetEncodingString(byte[] str)
        {
            try
            {
                // Invalid UTF-8 sequences decode to U+FFFD instead of throwing; a null array comes
                // back as null.
                String strData = GetEncoding().GetString(str, 0, str.Length);
                return strData;
            }
            catch (Exception)
            {

            }
            return null;
        }

        public static byte[] GetEncodingByteArray(String str)
        {
        	if (str == null) {
        		return null;
        	}
            try
            {
                // GetBytes emits no byte-order mark, only the encoded characters. JSonFileHelper
                // uses this string/byte pair to move between file text and serializer bytes.
                byte[] data = GetEncoding().GetBytes(str);
                return data;
            }
            catch (Exception)
            {

            }
            return null;
        }

        public static byte[] GetEncodingByteArray(char[] str)
        {
            try
            {
                byte[] data = GetEncoding().GetBytes(str);
                return data;
            }
            catch (Exception)
            {

            }
            return null;
        }

        public static char[] GetEncodingCharArray(byte[] arrByte)
        {
            try
            {
                // Decoding follows the same rules as GetEncodingString, but returns chars and does
                // not remove '\0'.
                char[] data = GetEncoding().GetChars(arrByte);
                return data;
            }
            catch (Exception)
            {

            }
            return null;
        }

        private static Encoding GetEncoding()
        {
            Encoding e = Encoding.UTF8;
            return e;
        }
    }
}
