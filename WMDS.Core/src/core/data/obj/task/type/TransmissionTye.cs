/*
 * Maps TransmissionTye values to and from integers, names and display labels, with Serial as the
 * fallback for input that does not map. GetType(int) and GetType(string) resolve inputs,
 * GetValue(string) converts through GetType(string), and GetName turns a value into a label.
 */
using log4net;
using System;

namespace WMDS.core.data.obj.task.type
{
    #region Enum
    /// <summary>
    /// Serial is 0 and acts as the default wherever a value cannot be mapped.
    /// TaskStatusTable 新增欄位 TransmissionTye : WMDS 5.5.3 後將 MessageTable 拆解為 ProjectTable、DeviceTable、StatusTable、DeviceParameterTable(取代)、FileTable。
    /// </summary>
    [Serializable]
    public enum TransmissionTye
    {
        /* Transmission Type is serial */
        Serial = 0,//串併行-StatusTable-ProjectTable-DeviceTable-DeploymentLogTable-DeviceInfoTable-FileTable(fileCount*2)-完成
        /* Transmission Type is synchronize */
        Synchronize = 1//將DeviceParameterTable併到DeviceTable
    }
    #endregion

    public class TransmissionTyeHelper
    {
        #region Static Fields
        private static ILog log = LogManager.GetLogger(typeof(TransmissionTyeHelper));
        #endregion
        #region Sttatic Function
        public static TransmissionTye GetType(int value)
        {
            // Only 1 maps to Synchronize; 0, negative numbers and any other number, such as 2,
            // become Serial.
            if (value == 1)
                return TransmissionTye.Synchronize;

            return TransmissionTye.Serial;
        }

        public static TransmissionTye GetType(string name)
        {
            try
            {
                // A null or unknown name throws, is logged and falls back to Serial. A numeric
                // string such as "5" parses with no range check and returns an undefined value.
                return (TransmissionTye)Enum.Parse(typeof(TransmissionTye), name);
            }
            catch (Exception ex) { log.Warn("Set TransmissionTye error!!", ex); }

            return TransmissionTye.Serial;
        }

        public static int GetValue(string name)
        {
            try
            {
                // GetType(string) already catches parse failures, so a bad name yields 0 through
                // Serial rather than through the catch below.
                return (int)GetType(name);
            }
            catch (Exception ex) { log.Warn("GetValue(name=" + name + ") error!!", ex); }

            return 0;
        }

        public static string GetName(TransmissionTye type)
        {
            switch (type)
            {
                case TransmissionTye.Serial:
                    return "Serial";
                case TransmissionTye.Synchronize:
                    return "Synchronize";
                default:
                    // Reached only by an undefined value, for example one cast from 2 or parsed
                    // from a numeric string.
                    return "Unknown";
            }
        }
        #endregion
    }
}
