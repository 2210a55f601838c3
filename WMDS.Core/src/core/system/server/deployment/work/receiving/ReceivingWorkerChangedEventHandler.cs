/*
 * Signature for a ReceivingWorker event carrying a changed result.
 */
using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.deployment.work.receiving
{
    public delegate void ReceivingWorkerChangedEventHandler(ReceivingWorker receivingWorker, ReceivingChangedResult result);
}
