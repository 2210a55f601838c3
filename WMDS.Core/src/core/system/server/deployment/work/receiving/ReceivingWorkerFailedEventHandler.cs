/*
 * Signature for a ReceivingWorker event carrying a failed completion result.
 */
using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.deployment.work.receiving
{
    public delegate void ReceivingWorkerFailedEventHandler(ReceivingWorker receivingWorker, ReceivingCompletedResult result);
}
