/*
 * Converts TransDataType to and from int codes, member names and labels. Codes 1 to 7 name the
 * payload kinds that DeploymentPack sets and reads. Every other value, including 0, maps to
 * NoDefault, whose label is empty.
 */
using System;

namespace WMDS.core.system.trans.type
{
    public class TransDataTypeHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransDataTypeHelper));
        /// <summary>
        /// This table is separate from the direct (TransDataType) casts in DeploymentPack, which
        /// use the enum's underlying values.
        /// </summary>
        public static TransDataType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return TransDataType.TransMessage;
                case 2:
                    return TransDataType.TransDevice;
                case 3:
                    return TransDataType.TransProject;
                case 4:
                    return TransDataType.Disconnected;
                case 5:
                    return TransDataType.TransDeviceInfo;
                case 6:
                    return TransDataType.TransFile;
                case 7:
                    return TransDataType.TransDeviceSetting;
                default:
                    return TransDataType.NoDefault;
            }
        }

        /// <summary>
        /// A null name or one that does not match a member is caught, logged as a warning and
        /// turned into NoDefault.
        /// </summary>
        public static TransDataType GetType(string name)
        {
            try
            {
                return (TransDataType)Enum.Parse(typeof (TransDataType), name);
            }
            catch (Exception ex)
            {
                log.Warn("Set TransDataType error", ex);
            }
            return TransDataType.NoDefault;
        }

        /// <summary>
        /// For example, 4 gives Disconnected and then "Disconnected", while 0 gives NoDefault and
        /// then "".
        /// </summary>
        public static string GetName(int value)
        {
            return GetName(GetType(value));
        }

        /// <summary>
        /// Each label equals its member name, so a known value's label passes back through
        /// GetType(string) to the same value.
        /// </summary>
        public static string GetName(TransDataType type)
        {
            switch (type)
            {
                case TransDataType.TransMessage:
                    return "TransMessage";
                case TransDataType.TransDevice:
                    return "TransDevice";
                case TransDataType.TransProject:
                    return "TransProject";
                case TransDataType.Disconnected:
                    return "Disconnected";
                case TransDataType.TransDeviceInfo:
                    return "TransDeviceInfo";
                case TransDataType.TransFile:
                    return "TransFile";
                case TransDataType.TransDeviceSetting:
                    return "TransDeviceSetting";
                default:
                    return "";
            }
        }
    }
}
