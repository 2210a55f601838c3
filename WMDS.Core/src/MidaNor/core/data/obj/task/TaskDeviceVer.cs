using System;

namespace MidaNor.core.data.obj.task
{
    /// <summary>
    /// Deploy counter of one TaskDevice, kept in WMDSData.TaskDeviceVerList. DeployeVersion goes
    /// into the command head, and the device reports it back once it has deployed.
    /// </summary>
    [Serializable]
    public class TaskDeviceVer
    {
        public string DeviceUID { get; set; }
        public string TaskDeviceUID { get; set; }
        public string TaskName { get; set; }
        public DateTime CreatedDate { get; set; }
        public int DeployeVersion { get; set; }
    }
}
