/*
 * Wraps Thread.Sleep so that any exception it raises, such as the one for a negative timeout other
 * than -1, is swallowed.
 */
using System;
using System.Threading;

namespace DorriLor.commons.help
{
    public class ThreadHelper
    {
        public static void Sleep(int millisecondsTimeout)
        {
            try
            {
                Thread.Sleep(millisecondsTimeout);
            }
            catch (Exception)
            {
                
            }
        }
    }
}
