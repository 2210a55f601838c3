/*
 * Project file kinds; the implicit values run from Setting 0 to FileTransfer 5.
 */
using System;

namespace WMDS.core.system.trans.type
{
    [Serializable]
    public enum ProjectFileType
    {
        Setting = 0,
        OS,
        Partition,
        Splash,
        AutoInstallation,
        FileTransfer,
    }
}
