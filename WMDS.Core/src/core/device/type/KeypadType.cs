/*
 * Keypad layouts with explicit values. Entries 1–19 sit under CE, 5–19 under the VT user interface
 * subheading, and 20–23 under Android with an RK96 suffix.
 */
using System;

namespace WMDS.core.device.type
{
    [Serializable]
    public enum KeypadType
    {
        /// <summary>
        /// Zero default when no keypad is set.
        /// </summary>
        None = 0,

        //CE
        Keys29 = 1,
        Keys47 = 2,
        Keys30 = 3,
        Keys38 = 4,
        //CE - VT User Interface
        Keys53_VT = 5,
        Keys53_TN5250 = 6,
        Keys53_TN3270 = 7,
        Keys25_China = 8,
        Keys28_Eu = 9,
        Key28_Numeric = 10,
        Keys38_NumericFunction = 11,
        Keys52_VT = 12,
        Keys52_TN3270 = 13,
        Keys52_TN5250 = 14,
        Keys38_Numeric12Function = 15,
        Keys50 = 16,
        Keys41 = 17,
        Keys25_China_Crystal = 18,
        Keys28_Eu_Crystal = 19,

        //Android
        Keys47_RK96 = 20,
        Keys53_RK96 = 21,
        Keys38_RK96 = 22,
        Keys41_RK96 = 23,
    }
}
