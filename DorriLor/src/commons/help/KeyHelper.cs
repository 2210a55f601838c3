/*
 * Makes keys: a new GUID as text, the IdentifierKey string, or a random whole number drawn from
 * one shared Random under a lock.
 */
using System;

namespace DorriLor.commons.help
{
    public class KeyHelper
    {
        private static readonly Random s_random = new Random();

        public static string GetNewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        public static string GetUniqueKey()
        {
            return IdentifierKey.GetIdentifierKeyString();
        }

        /// <summary>
        /// A random number from min to max, both included.
        /// </summary>
        public static int GetRandomNumberKey(int min, int max)
        {
            lock (s_random)
            {
                // Next leaves out its upper bound, so (1, 6) gives 1 to 6.
                return s_random.Next(min, max + 1);
            }
        }
    }
}
