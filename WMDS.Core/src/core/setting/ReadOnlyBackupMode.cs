using System;

namespace WMDS.core.setting
{
    /// <summary>
    /// Values of WMDSSetting.ReadOnly_Backup. MainForm writes Backup when the program starts
    /// read-only; in that mode WMDSData is never saved and no backup is made on close.
    /// </summary>
    [Serializable]
    public enum ReadOnlyBackupMode
    {
        None = 0,
        Backup = 1,
        /// <summary>
        /// Read-only was switched on while the program ran.
        /// </summary>
        ReadOnly = 2,
    }
}
