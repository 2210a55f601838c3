using System;

namespace WMDS.core.data.obj.task.type
{
    /// <summary>
    /// TaskStatusTable 新增欄位 TransmissionTye : WMDS 5.5.3 後將 MessageTable 拆解為 ProjectTable、DeviceTable、StatusTable、DeviceParameterTable(取代)、FileTable。
    /// </summary>
    [Serializable]
    public enum TransmissionTye
    {
        /// <summary>
        /// Serial is 0 and so is the default value.
        /// </summary>
        Serial = 0,//串併行-StatusTable-ProjectTable-DeviceTable-DeploymentLogTable-DeviceInfoTable-FileTable(fileCount*2)-完成
        Synchronize = 1,//將DeviceParameterTable併到DeviceTable
    }
}
