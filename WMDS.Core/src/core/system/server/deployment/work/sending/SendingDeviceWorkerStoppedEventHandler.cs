/*
 * Signature for a SendingDeviceWorker event carrying its stopped device result.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingDeviceWorkerStoppedEventHandler(SendingDeviceWorker worker, SendingDeviceResult result);
}
