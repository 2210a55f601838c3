/*
 * Converts TransProjectType to and from int codes, member names and labels. MDS is both code 0 and
 * the fallback, so any unlisted int or unparseable name reads as a plain MDS project.
 */
using System;

namespace WMDS.core.system.trans.type
{
    public class TransProjectTypeHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TransProjectTypeHelper));
        /// <summary>
        /// 1, 2 and 3 map to MDS_CheckAgent, ADC and ADC_CheckAgent. Every other int, including 0
        /// and negatives, maps to MDS.
        /// </summary>
        public static TransProjectType GetType(int value)
        {
            switch (value)
            {
                case 1:
                    return TransProjectType.MDS_CheckAgent;
                case 2:
                    return TransProjectType.ADC;
                case 3:
                    return TransProjectType.ADC_CheckAgent;
                default:
                    return TransProjectType.MDS;
            }
        }

        /// <summary>
        /// A parse failure, including a null name, is logged as a warning and yields MDS.
        /// </summary>
        public static TransProjectType GetType(string name)
        {
            try
            {
                return (TransProjectType)Enum.Parse(typeof(TransProjectType), name);
            }
            catch (Exception ex)
            {
                log.Warn("Set TransProjectType error", ex);
            }
            return TransProjectType.MDS;
        }

        public static string GetName(int value)
        {
            return GetName(GetType(value));
        }

        /// <summary>
        /// The two check-agent members get labels that differ from their member names
        /// ("UpdateMDSAgent", "UpdateADCAgent"); MDS and ADC use their member names.
        /// </summary>
        public static string GetName(TransProjectType type)
        {
         switch (type)
            {
                case TransProjectType.MDS:
                    return "MDS";
                case TransProjectType.MDS_CheckAgent:
                    return "UpdateMDSAgent";
                case TransProjectType.ADC:
                    return "ADC";
                case TransProjectType.ADC_CheckAgent:
                    return "UpdateADCAgent";
                default:
                    return "";
            }
        }
    }
}
