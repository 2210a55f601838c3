/*
 * Web log task kinds, numbered from 1: Installed, Started, Deployed.
 */
using System;

namespace WMDS.core.web_service.task.type
{
    [Serializable]
    public enum WebLogTaskType
    {
        Installed = 1,
        Started = 2,
        Deployed = 3,
    }
}
