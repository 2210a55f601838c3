/*
 * Summary of a finished receiving run, delivered with the Failed or Stopped event. It holds the
 * device UID, the BackgroundWorker cancelled flag and any error reported; all values are fixed at
 * construction.
 */
using System;

namespace WMDS.core.system.server.deployment.work.receiving.data
{
    public class ReceivingCompletedResult
    {
        public ReceivingCompletedResult(string deviceUID,
                                        bool bCancelled,
                                        Exception e)
        {
            DeviceUID = deviceUID;
            Cancelled = bCancelled;
            Exception = e;
        }

        public string DeviceUID { get; private set; }

        public Exception Exception { get; private set; }

        public bool Cancelled { get; private set; }

        public override string ToString()
        {
            return "[DeviceUID=" + DeviceUID + ","
                    + "Cancelled=" + Cancelled.ToString() + ","
                    + "Exception=" + Exception + "]";
        }
    }
}
