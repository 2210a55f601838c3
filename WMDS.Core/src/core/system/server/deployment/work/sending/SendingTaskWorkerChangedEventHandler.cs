/*
 * Signature for a SendingTaskWorker event carrying the task result after a change.
 */
using WMDS.core.system.server.deployment.work.sending.result;

namespace WMDS.core.system.server.deployment.work.sending
{
    public delegate void SendingTaskWorkerChangedEventHandler(SendingTaskWorker sendingTaskWorker, SendingTaskResult sendingTaskResult);
}
