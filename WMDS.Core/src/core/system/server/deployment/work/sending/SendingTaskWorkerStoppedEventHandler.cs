/*
 * Signature for a SendingTaskWorker event carrying the task result after it stops.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingTaskWorkerStoppedEventHandler(SendingTaskWorker sendingTaskWorker, SendingTaskResult sendingTaskResult);
}
