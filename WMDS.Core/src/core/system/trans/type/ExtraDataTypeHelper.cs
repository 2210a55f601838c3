/*
 * Converts ExtraDataType to and from int codes, member names and labels. 1, 2 and 3 map to Data,
 * OnceZip and MutiZip. Anything that cannot be mapped falls back to None, whose label is empty.
 */
using System;

namespace WMDS.core.system.trans.type
{
    public class ExtraDataTypeHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof (ExtraDataTypeHelper));
        public static ExtraDataType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return ExtraDataType.Data;
                case 2:
                    return ExtraDataType.OnceZip;
                case 3:
                    return ExtraDataType.MutiZip;
                default:
                    return ExtraDataType.None;
            }
        }

        /// <summary>
        /// Enum.Parse matches member names case-sensitively and also accepts numeric strings, which
        /// use the enum's own values rather than the codes in GetType(int). A null or unknown name
        /// throws, which is caught here, logged as a warning and turned into None.
        /// </summary>
        public static ExtraDataType GetType(string name)
        {
            try
            {
                return (ExtraDataType)Enum.Parse(typeof(ExtraDataType), name);
            }
            catch (Exception ex)
            {
                log.Warn("Set ExtraDataType error", ex);
            }
            return ExtraDataType.None;
        }

        /// <summary>
        /// For example, 2 gives OnceZip and then "OnceZip", while 9 gives None and then "".
        /// </summary>
        public static string GetName(int value)
        {
            return GetName(GetType(value));
        }

        public static string GetName(ExtraDataType type)
        {
            switch (type)
            {
                case ExtraDataType.Data:
                    return "Data";
                case ExtraDataType.OnceZip:
                    return "OnceZip";
                case ExtraDataType.MutiZip:
                    return "MutiZip";
                default:
                    return "";
            }
        }
    }
}
