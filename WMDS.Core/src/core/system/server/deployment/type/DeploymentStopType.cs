/*
 * Reason a deployment stopped: System 0 or StopAction 1.
 */
using System;

namespace WMDS.core.system.server.deployment.type
{
    [Serializable]
    public enum DeploymentStopType
    {
        System = 0,
        StopAction = 1,
    }
}
