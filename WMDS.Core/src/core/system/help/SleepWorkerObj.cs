using System;
using System.Threading;
using WMDS.info;

namespace WMDS.core.system.help
{
    /// <summary>
    /// Base of the background workers: m_bRunning is the flag their loops poll, and SleepWorker
    /// waits in slices of WMDSInfo.KEY_Deployment_Sleep_MillisecondsTimeout (100 ms), so that clearing
    /// the flag ends the wait within one slice.
    /// </summary>
    public class SleepWorkerObj
    {
        protected volatile bool m_bRunning;

        /// <summary>
        /// Waits up to the given milliseconds, or less once m_bRunning is false.
        /// </summary>
        protected void SleepWorker(int millisecondsTimeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(millisecondsTimeout);
            while (m_bRunning)
            {
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                {
                    return;
                }
                Thread.Sleep(Math.Min(left, WMDSInfo.KEY_Deployment_Sleep_MillisecondsTimeout));
            }
        }

        protected void Sleep(int millisecondsTimeout)
        {
            Thread.Sleep(millisecondsTimeout);
        }
    }
}
