/*
 * A log4net appender that turns Info-level events into UiLogReceived events carrying the text
 * rendered through the configured layout.
 */
using System;
using log4net.Appender;
using log4net.Core;

namespace MidaNor.core.log.appender
{
    public class UiLogAppender : AppenderSkeleton
    {
        public event EventHandler<UiLogEventArgs> UiLogReceived;

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Only exactly Info passes, so Debug, Warn and Error never reach subscribers.
            if (loggingEvent.Level == Level.Info)
            {
                string log = RenderLoggingEvent(loggingEvent);
                FireUiLogReceived(new UiLogEventArgs(log));
            }
        }

        /// <summary>
        /// Handlers run on the logging thread; with none attached the line is dropped.
        /// </summary>
        protected virtual void FireUiLogReceived(UiLogEventArgs e)
        {
            if (UiLogReceived != null)
            {
                UiLogReceived(this, e);
            }
        }
    }
}
