/*
 * Converts between BroadcastServerInterval values and the labels from
 * WMDSSetting.GetBroadcastServerIntervalNameList. ToBroadcastServerInterval maps a label back to
 * the enum by its first two characters, and GetValue gives the enum's index in that label list.
 */
namespace WMDS.core.setting.type
{
    public class BroadcastServerIntervalHelper
    {
        /// <summary>
        /// Only the first two characters count. "20 sec" gives second_20, and " 2 min" gives
        /// minute_2 because of the leading space. Null, empty and unmatched labels fall back to
        /// second_30, and a one-character label makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static BroadcastServerInterval ToBroadcastServerInterval(string name)
        {

            if (!string.IsNullOrEmpty(name))
            {
                string name_2 = name.Substring(0, 2);
                if (name_2.Equals("10"))
                {
                    return BroadcastServerInterval.second_10;
                }
                if (name_2.Equals("20"))
                {
                    return BroadcastServerInterval.second_20;
                }
                if (name_2.Equals("30"))
                {
                    return BroadcastServerInterval.second_30;
                }
                if (name_2.Equals("40"))
                {
                    return BroadcastServerInterval.second_40;
                }
                if (name_2.Equals("50"))
                {
                    return BroadcastServerInterval.second_50;
                }
                if (name_2.Equals(" 1"))
                {
                    return BroadcastServerInterval.minute_1;
                }
                if (name_2.Equals(" 2"))
                {
                    return BroadcastServerInterval.minute_2;
                }
                if (name_2.Equals(" 3"))
                {
                    return BroadcastServerInterval.minute_3;
                }
            }
            return BroadcastServerInterval.second_30;
        }
        /// <summary>
        /// Returns 0 to 7 in the order the label list uses, from 10 seconds to 3 minutes, so the
        /// result can index that list. Values not listed give 3, the index of the 40-second label.
        /// </summary>
        public static int GetValue(BroadcastServerInterval broadcastServerInterval)
        {
            switch (broadcastServerInterval)
            {
                case BroadcastServerInterval.second_10:
                    return 0;
                case BroadcastServerInterval.second_20:
                    return 1;
                case BroadcastServerInterval.second_30:
                    return 2;
                case BroadcastServerInterval.second_40:
                    return 3;
                case BroadcastServerInterval.second_50:
                    return 4;
                case BroadcastServerInterval.minute_1:
                    return 5;
                case BroadcastServerInterval.minute_2:
                    return 6;
                case BroadcastServerInterval.minute_3:
                    return 7;
                default:
                    return 3;
            }
        }
    }
}
