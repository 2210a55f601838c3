/*
 * Signature for a SendingDeviceWorker event carrying its failed device result.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingDeviceWorkerFailedEventHandler(SendingDeviceWorker worker, SendingDeviceResult result);
}
