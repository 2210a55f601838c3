/*
 * Carries one rendered log line to subscribers; only the constructor sets it.
 */
using System;

namespace MidaNor.core.log.appender
{
    public class UiLogEventArgs : EventArgs
    {
        public string Message
        {
            get;
            private set;
        }

        public UiLogEventArgs(string message)
        {
            Message = message;
        }
    }
}
