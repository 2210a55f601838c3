/*
 * Signature for a ReceivingWorker event carrying a stopped completion result.
 */
using WMDS.core.system.server.deployment.work.receiving.data;

namespace WMDS.core.system.server.deployment.work.receiving
{
    public delegate void ReceivingWorkerStoppedEventHandler(ReceivingWorker receivingWorker, ReceivingCompletedResult result);
}
