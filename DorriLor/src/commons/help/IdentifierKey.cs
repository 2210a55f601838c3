/*
 * Builds identifier strings from the current local time plus a random number, and wraps one in an
 * IdentifierKey whose Key only the class can set.
 */
using System;

namespace DorriLor.commons.help
{
    /// <summary>
    /// 这个类是用来交换Key信息时的一个标识。
    /// </summary>
    public class IdentifierKey
    {
        public String Key { private set; get; }

        /// <summary>
        /// 取得一个标识对象。
        /// </summary>
        /// <returns></returns>
        public static IdentifierKey GetIdentifierKey()
        {
            IdentifierKey instance = new IdentifierKey();
            instance.Key = GetIdentifierKeyString();
            return instance;
        }

        /// <summary>
        /// 取得一个标识字符串。
        /// </summary>
        /// <returns></returns>
        public static String GetIdentifierKeyString()
        {
            // The pattern gives month, day, year, hour, minute, second and the UTC offset, joined
            // by '-'. A random number from 0 to 999999 is then appended, so two keys made in the
            // same second differ only if their random parts differ.
            string key = StringHelper.Format("{0:MM-dd-yy-HH-mm-ss-zzz}", DateTime.Now);
            var random = new Random();
            key += "-" + random.Next(1000000);
            return key;
        }

    }
}
