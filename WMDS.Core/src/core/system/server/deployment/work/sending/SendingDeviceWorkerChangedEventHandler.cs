/*
 * Signature for a SendingDeviceWorker event carrying its changed device result.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingDeviceWorkerChangedEventHandler(SendingDeviceWorker worker, SendingDeviceResult result);
}
