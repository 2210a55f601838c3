/*
 * Turns a version string into one comparable number by giving each dot-separated part three
 * decimal digits of weight, after removing 'v', '-' and '_'.
 */
using System;

namespace DorriLor.commons.help
{
    public class VersionInfoHelper
    {
        public static long ToVersionInt(String versionStr)
        {
            if (String.IsNullOrEmpty(versionStr))
            {
                return 0;
            }
            versionStr = versionStr.Replace("v", "");
            versionStr = versionStr.Replace("-", "");
            versionStr = versionStr.Replace("_", "");
            String[] values = versionStr.Split('.');
            if (values == null)
            {
                return 0;
            }
            int count = values.Length;
            long v = 0;
            // Weights run 10^9, 10^6, 10^3 and 1, so "v1.2.3" becomes 1000000000 + 2000000 + 3000
            // = 1002003000. A fifth or later part gets weight 0.
            long x = 1000000000;
            for (int i = 0; i < count; i++)
            {
                int t = 0;
                try
                {
                    t = Convert.ToInt32(values[i]);
                }
                catch
                {
                    // A part that fails to parse is skipped without lowering x, so the next part
                    // takes over its weight.
                    continue;
                }
                v = v + (t * x);
                x = x / 1000;
            }
            return v;
        }
    }
}
