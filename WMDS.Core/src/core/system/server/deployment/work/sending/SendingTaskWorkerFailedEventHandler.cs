/*
 * Signature for a SendingTaskWorker event carrying the task result after a failure.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingTaskWorkerFailedEventHandler(SendingTaskWorker sendingTaskWorker, SendingTaskResult sendingTaskResult);
}
